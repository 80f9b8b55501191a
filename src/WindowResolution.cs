using System.Xml.Serialization;

/// <summary>
/// Saves the width and height of the main frame.
/// </summary>
public class WindowResolution
{
	[XmlElement("Width")]
	public int m_width;

	[XmlElement("Height")]
	public int m_height;
}
