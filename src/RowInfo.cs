using System.Xml.Serialization;

/// <summary>
/// Saves the current and minimum height of one splitter row.
/// </summary>
public class RowInfo
{
	[XmlElement("Current")]
	public int m_current;

	[XmlElement("Minimum")]
	public int m_minimum;
}
