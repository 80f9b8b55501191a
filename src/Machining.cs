/// <summary>
/// One machining step. ID, tool, work unit, direction and evaluate level are written as XML
/// attributes, and the angle as a child element.
/// </summary>
public class Machining
{

    [System.Xml.Serialization.XmlAttribute("ID")]
    public string ID;


    [System.Xml.Serialization.XmlAttribute("Tool")]
    public long Tool;


    [System.Xml.Serialization.XmlAttribute("Workunit")]
    public long Workunit;


    [System.Xml.Serialization.XmlAttribute("Direction")]
    public long Direction;


    [System.Xml.Serialization.XmlAttribute("EvaluateLevel")]
    public long EvaluateLevel;


    public RotateAngle Angle;


    public Machining()
    {
    }
}
