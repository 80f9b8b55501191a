/// <summary>
/// Default values of a new keyhole, written as XML attributes.
/// </summary>
public class NewBasicElementKeyholeDefaultValues
{

    [System.Xml.Serialization.XmlAttribute("Diameter")]
    public double Diameter;


    [System.Xml.Serialization.XmlAttribute("Length")]
    public double Length;


    [System.Xml.Serialization.XmlAttribute("Width")]
    public double Width;


    /// <summary>
    /// Writes the stored Diameter, Length and Width into the element's offsets 0, 8 and 16; Radius,
    /// Angle and Kind are left untouched.
    /// </summary>
    public unsafe void GetData(CNewBasicElement* rElement)
    {
        rElement->Diameter = this.Diameter;
        rElement->Length = this.Length;
        rElement->Width = this.Width;
    }

    /// <summary>
    /// Takes the same three values from the element, so a later GetData on another element gives
    /// them back.
    /// </summary>
    public unsafe void SetData(CNewBasicElement* rElement)
    {
        this.Diameter = rElement->Diameter;
        this.Length = rElement->Length;
        this.Width = rElement->Width;
    }
}
