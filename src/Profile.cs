/// <summary>
/// Serializable profile description. Scalar settings are XML attributes, surfaces form a Surfaces
/// element, segments are repeated inline Segment elements, and Presettings is a list of Group
/// items. The constructor sets ProfileVersion to 4.0, sets DxfRotation and both
/// BarSequenze_Optimized indices to -1, clears the optimized flag and creates Surfaces;
/// pSegmentList and Presettings stay null. XmlSerializer runs this constructor before applying file
/// values, so an attribute missing from the file keeps its default. For example, a file without
/// DxfRotation loads it as -1.
/// </summary>
public class Profile
{
    [System.Xml.Serialization.XmlAttribute("ProfileVersion")]
    public double ProfileVersion;

    [System.Xml.Serialization.XmlAttribute("Is_Number")]
    public long Is_Number;

    [System.Xml.Serialization.XmlAttribute("ReferenceValue")]
    public long ReferenceValue;

    [System.Xml.Serialization.XmlAttribute("Length")]
    public double Length;

    [System.Xml.Serialization.XmlAttribute("OffsetStart")]
    public double OffsetStart;

    [System.Xml.Serialization.XmlAttribute("OffsetEnd")]
    public double OffsetEnd;

    [System.Xml.Serialization.XmlAttribute("ProfileType")]
    public string ProfileType;

    [System.Xml.Serialization.XmlAttribute("DxfRotation")]
    public long DxfRotation;

    [System.Xml.Serialization.XmlAttribute("DxfMirrow")]
    public bool DxfMirrow;

    [System.Xml.Serialization.XmlAttribute("Information")]
    public string Information;

    [System.Xml.Serialization.XmlAttribute("ClampInEmptySpace")]
    public bool ClampInEmptySpace;

    [System.Xml.Serialization.XmlAttribute("Use_Presettings")]
    public bool Use_Presettings;

    [System.Xml.Serialization.XmlAttribute("RemainingAtStart")]
    public bool RemainingAtStart;

    [System.Xml.Serialization.XmlAttribute("BarSequenze_Optimized")]
    public bool BarSequenze_Optimized;

    [System.Xml.Serialization.XmlAttribute("BarSequenze_Optimized_IndexStart")]
    public long BarSequenze_Optimized_IndexStart;

    [System.Xml.Serialization.XmlAttribute("BarSequenze_Optimized_IndexEnd")]
    public long BarSequenze_Optimized_IndexEnd;

    [System.Xml.Serialization.XmlElement("Surfaces", typeof(SurfacesData))]
    public SurfacesData Surfaces;

    [System.Xml.Serialization.XmlElement("Segment", typeof(SegmentElement))]
    public System.Collections.Generic.List<SegmentElement> pSegmentList;

    public System.Collections.Generic.List<Group> Presettings;

    public Profile()
    {
        this.ProfileVersion = 4.0;
        this.DxfRotation = -1;
        this.DxfMirrow = false;
        this.BarSequenze_Optimized = false;
        this.BarSequenze_Optimized_IndexStart = -1;
        this.BarSequenze_Optimized_IndexEnd = -1;
        this.Surfaces = new SurfacesData();
    }
}
