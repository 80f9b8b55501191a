/// <summary>
/// Serializable group of positions: one Bar position, Bg positions written as repeated inline Bg
/// elements, Clamp items inside a wrapper element, and a machining list.
/// </summary>
public class Group
{

    public PositionElement Bar;


    [System.Xml.Serialization.XmlElement("Bg", typeof(PositionElement))]
    public System.Collections.Generic.List<PositionElement> BgPositionList;


    [System.Xml.Serialization.XmlArrayItem("Clamp")]
    public System.Collections.Generic.List<PositionElement> ClampPositionList;


    public MachiningList MachiningList;


    public Group()
    {
    }
}
