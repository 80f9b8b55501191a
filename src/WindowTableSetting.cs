/*
 * A Setting subtype that lists table column widths as TableColumnWidthItem elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

public class WindowTableSetting : Setting
{

	[XmlArray("TableColumnWidthList")]
	[XmlArrayItem("TableColumnWidthItem")]
	public List<int> m_columnWidthList;
}
