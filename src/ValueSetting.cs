/*
 * A Setting subtype that serializes one integer as a Value element.
 */
using System.Xml.Serialization;

public class ValueSetting : Setting
{
	[XmlElement("Value")]
	public int m_value;
}
