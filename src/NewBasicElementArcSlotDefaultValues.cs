/// <summary>
/// Default values of a new arc slot, written as XML attributes.
/// </summary>
public class NewBasicElementArcSlotDefaultValues
{

    [System.Xml.Serialization.XmlAttribute("Radius")]
    public double Radius;


    [System.Xml.Serialization.XmlAttribute("Width")]
    public double Width;


    [System.Xml.Serialization.XmlAttribute("Angle")]
    public double Angle;


    /// <summary>
    /// Copies the three stored defaults into the element and leaves its other fields, such as
    /// Diameter at offset 0 and Kind, as they were.
    /// </summary>
    public unsafe void GetData(CNewBasicElement* rElement)
    {
        rElement->Radius = this.Radius;
        rElement->Width = this.Width;
        rElement->Angle = this.Angle;
    }

    /// <summary>
    /// Does the reverse of GetData: reads the same three fields, at offsets 16, 24 and 32, back
    /// into this object.
    /// </summary>
    public unsafe void SetData(CNewBasicElement* rElement)
    {
        this.Radius = rElement->Radius;
        this.Width = rElement->Width;
        this.Angle = rElement->Angle;
    }
}
