/// <summary>
/// One position value, serialized as the Position XML attribute.
/// </summary>
public class PositionElement
{
    [System.Xml.Serialization.XmlAttribute("Position")]
    public double Position;
    public PositionElement()
    {
    }
}
