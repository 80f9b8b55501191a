/*
 * One bar under a profile entry, written as the child elements ElementName, ElementCount, UID,
 * Article and Position. Every constructor fills every string field, using empty strings where no
 * value is given, so none is null after construction.
 */
using System;
using System.Runtime.InteropServices;

public class CProduced_Bar_Entry : IDisposable
{

    [System.Xml.Serialization.XmlElement("ElementName")]
    public string m_ElementName;


    [System.Xml.Serialization.XmlElement("ElementCount")]
    public long m_nElementCount;


    [System.Xml.Serialization.XmlElement("UID")]
    public string m_strUID;


    [System.Xml.Serialization.XmlElement("Article")]
    public string m_strArtikelnummer;


    [System.Xml.Serialization.XmlElement("Position")]
    public string m_strPosition;


    /// <summary>
    /// The third argument is stored in m_strArtikelnummer; UID and position start empty.
    /// </summary>
    public CProduced_Bar_Entry(string ElementName, int nElementCount, string jobName)
    {
        this.m_ElementName = ElementName;
        this.m_nElementCount = nElementCount;
        this.m_strArtikelnummer = jobName;
        this.m_strUID = "";
        this.m_strPosition = "";
    }

    public CProduced_Bar_Entry(string ElementName, int nElementCount)
    {
        this.m_ElementName = ElementName;
        this.m_nElementCount = nElementCount;
        this.m_strArtikelnummer = "";
        this.m_strUID = "";
        this.m_strPosition = "";
    }

    /// <summary>
    /// XmlSerializer uses this constructor when reading a file, and CProduced uses it for a new bar
    /// before setting the bar's name.
    /// </summary>
    public CProduced_Bar_Entry()
    {
        this.m_ElementName = "";
        this.m_nElementCount = 0L;
        this.m_strArtikelnummer = "";
        this.m_strUID = "";
        this.m_strPosition = "";
    }

    /// <summary>
    /// Overwrites all five fields; the int count is widened to long.
    /// </summary>
    public void init(string ElementName, int nElementCount, string article, string position, string uid)
    {
        this.m_ElementName = ElementName;
        this.m_nElementCount = nElementCount;
        this.m_strArtikelnummer = article;
        this.m_strUID = uid;
        this.m_strPosition = position;
    }


    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
