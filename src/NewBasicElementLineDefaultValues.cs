/// <summary>
/// Default values of a new line, written as XML attributes.
/// </summary>
public class NewBasicElementLineDefaultValues
{

    [System.Xml.Serialization.XmlAttribute("Length")]
    public double Length;


    [System.Xml.Serialization.XmlAttribute("Angle")]
    public double Angle;


    public unsafe void GetData(CNewBasicElement* rElement)
    {
        rElement->Length = this.Length;
        rElement->Angle = this.Angle;
    }

    public unsafe void SetData(CNewBasicElement* rElement)
    {
        this.Length = rElement->Length;
        this.Angle = rElement->Angle;
    }
}
