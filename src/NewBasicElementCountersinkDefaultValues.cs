/// <summary>
/// Default values of a new countersink, written as XML attributes.
/// </summary>
public class NewBasicElementCountersinkDefaultValues
{

    [System.Xml.Serialization.XmlAttribute("Diameter")]
    public double Diameter;


    [System.Xml.Serialization.XmlAttribute("Angle")]
    public double Angle;


    public unsafe void GetData(CNewBasicElement* rElement)
    {
        rElement->Diameter = this.Diameter;
        rElement->Angle = this.Angle;
    }

    public unsafe void SetData(CNewBasicElement* rElement)
    {
        this.Diameter = rElement->Diameter;
        this.Angle = rElement->Angle;
    }
}
