/// <summary>
/// Default values of a new rectangle, written as XML attributes.
/// </summary>
public class NewBasicElementRectangleDefaultValues
{

    [System.Xml.Serialization.XmlAttribute("Length")]
    public double Length;


    [System.Xml.Serialization.XmlAttribute("Width")]
    public double Width;


    public unsafe void GetData(CNewBasicElement* rElement)
    {
        rElement->Length = this.Length;
        rElement->Width = this.Width;
    }

    public unsafe void SetData(CNewBasicElement* rElement)
    {
        this.Length = rElement->Length;
        this.Width = rElement->Width;
    }
}
