/*
 * A Setting subtype that serializes one integer as an Index element.
 */
using System.Xml.Serialization;

public class ComboBoxSetting : Setting
{

    [XmlElement("Index")]
    public int m_index;
}
