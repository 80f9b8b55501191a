/*
 * A Setting subtype that serializes column and row info lists, each as a wrapper element of Item
 * children, plus a MainframeSize element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

public class SplitterSetting : Setting
{

	[XmlArray("ColumnInfo")]
	[XmlArrayItem("Item")]
	public List<ColumnInfo> m_columnInfoList;

	[XmlArray("RowInfo")]
	[XmlArrayItem("Item")]
	public List<RowInfo> m_rowInfoList;

	[XmlElement("MainframeSize")]
	public WindowResolution m_wndResolution;
}
