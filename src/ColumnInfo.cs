using System.Xml.Serialization;

/// <summary>
/// Saves the current and minimum width of one splitter column.
/// </summary>
public class ColumnInfo
{
	[XmlElement("Current")]
	public int m_current;

	[XmlElement("Minimum")]
	public int m_minimum;
}
