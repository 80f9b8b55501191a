/// <summary>
/// Pairs an Inside and an Outside surface; the constructor creates both, so neither is null unless
/// replaced.
/// </summary>
public class SurfacesData
{

    [System.Xml.Serialization.XmlElement("Inside", typeof(Surface))]
    public Surface Inside;


    [System.Xml.Serialization.XmlElement("Outside", typeof(Surface))]
    public Surface Outside;


    public SurfacesData()
    {
        this.Inside = new Surface();
        this.Outside = new Surface();
    }
}
