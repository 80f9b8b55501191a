/*
 * Root object of the production XML file. It holds two lists of CProduced_Entry, written with the
 * item names ProducedBar and ProducedProfile, and it carries their sizes as attributes on the
 * root. The counts are not kept up to date automatically; CProduced sets them from the lists
 * before each store.
 */
using System;
using System.Runtime.InteropServices;

public class CProduced_Data : IDisposable
{

    [System.Xml.Serialization.XmlArrayItem("ProducedBar")]
    public System.Collections.Generic.List<CProduced_Entry> m_ProducedBarList;


    [System.Xml.Serialization.XmlArrayItem("ProducedProfile")]
    public System.Collections.Generic.List<CProduced_Entry> m_ProducedProfileList;


    [System.Xml.Serialization.XmlAttribute("ProducedProfile_Count")]
    public long m_nProducedProfile_Count;


    [System.Xml.Serialization.XmlAttribute("ProducedBar_Count")]
    public long m_nProducedBar_Count;


    /// <summary>
    /// Both lists start empty, so when no file could be loaded a new instance can be appended to
    /// directly.
    /// </summary>
    public CProduced_Data()
    {
        this.m_ProducedBarList = new System.Collections.Generic.List<CProduced_Entry>();
        this.m_ProducedProfileList = new System.Collections.Generic.List<CProduced_Entry>();
        this.m_nProducedBar_Count = 0;
        this.m_nProducedProfile_Count = 0;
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
