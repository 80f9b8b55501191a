/// <summary>
/// Four strings for coating and colour, written as XML attributes. The pointer constructor builds
/// each string from the matching CCamSurface field through Module1.eup. The parameterless
/// constructor sets all four to empty strings, so a new Surface still writes every attribute.
/// </summary>
public class Surface
{
    [System.Xml.Serialization.XmlAttribute("CoatingID")]
    public string CoatingID;

    [System.Xml.Serialization.XmlAttribute("Coating")]
    public string Coating;

    [System.Xml.Serialization.XmlAttribute("ColourID")]
    public string ColourID;

    [System.Xml.Serialization.XmlAttribute("Colour")]
    public string Colour;

    public unsafe Surface(CCamSurface* rCamSurface)
    {
        this.CoatingID = new string(Module1.eup(&rCamSurface->CoatingID));
        this.Coating = new string(Module1.eup(&rCamSurface->Coating));
        this.ColourID = new string(Module1.eup(&rCamSurface->ColourID));
        this.Colour = new string(Module1.eup(&rCamSurface->Colour));
    }

    public Surface()
    {
        this.CoatingID = "";
        this.Coating = "";
        this.ColourID = "";
        this.Colour = "";
    }
}
