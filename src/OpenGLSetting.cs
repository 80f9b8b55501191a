/*
 * A Setting subtype that serializes one double as a Transparency element.
 */
using System.Xml.Serialization;

public class OpenGLSetting : Setting
{
	[XmlElement("Transparency")]
	public double m_transparency;
}
