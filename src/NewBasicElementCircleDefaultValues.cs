/// <summary>
/// Default values of a new circle, written as XML attributes.
/// </summary>
public class NewBasicElementCircleDefaultValues
{

    [System.Xml.Serialization.XmlAttribute("Diameter")]
    public double Diameter;


    public unsafe void GetData(CNewBasicElement* rElement)
    {
        rElement->Diameter = this.Diameter;
    }

    public unsafe void SetData(CNewBasicElement* rElement)
    {
        this.Diameter = rElement->Diameter;
    }
}
