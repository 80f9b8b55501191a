/// <summary>
/// Wraps machinings, which are written inline as repeated Machining elements.
/// </summary>
public class MachiningList
{

    [System.Xml.Serialization.XmlElement("Machining", typeof(Machining))]
    public System.Collections.Generic.List<Machining> MachiningArray;


    public MachiningList()
    {
    }
}
