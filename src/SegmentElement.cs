/// <summary>
/// Holds one bar name, written as the Bar attribute.
/// </summary>
public class SegmentElement
{
    [System.Xml.Serialization.XmlAttribute("Bar")]
    public string Bar;
    public SegmentElement()
    {
    }
}
