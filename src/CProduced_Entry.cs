/*
 * One production record for a profile or a flat bar, serialized as XML attributes plus a list of
 * nested bars. Start and end times are strings that stay empty until stamped; CProduced treats an
 * entry with a start and no end as still open. Every constructor goes through init, which resets
 * the bar list and both times.
 */
using System;
using System.Runtime.InteropServices;

public class CProduced_Entry : IDisposable
{

    [System.Xml.Serialization.XmlAttribute("Job")]
    public string m_Jobname;


    [System.Xml.Serialization.XmlAttribute("ElementName")]
    public string m_ElementName;


    [System.Xml.Serialization.XmlAttribute("Laenge")]
    public string m_Profillaenge;


    [System.Xml.Serialization.XmlAttribute("ArtikelNr")]
    public string m_Artikel;


    [System.Xml.Serialization.XmlAttribute("Objekt")]
    public string m_ObjektName;


    [System.Xml.Serialization.XmlAttribute("Color")]
    public string m_strColor;


    [System.Xml.Serialization.XmlAttribute("BG_Count")]
    public int m_bgCount;


    /// <summary>
    /// Set by SetStartTime; an empty value means no start signal has been recorded yet.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute("TimeOfStartSignal")]
    public string m_TimeOfStartSignal;


    [System.Xml.Serialization.XmlAttribute("TimeOfEndSignal")]
    public string m_TimeOfEndSignal;


    [System.Xml.Serialization.XmlAttribute("ElementCount")]
    public long m_nElementCount;


    [System.Xml.Serialization.XmlAttribute("ManualReadyMessage")]
    public bool m_bManReadyMessage;


    [System.Xml.Serialization.XmlArrayItem("ProducedBar")]
    public System.Collections.Generic.List<CProduced_Bar_Entry> m_ProducedBarList;


    /// <summary>
    /// This overload sets the job name; the one below leaves it empty.
    /// </summary>
    public CProduced_Entry(string ElementName, string ArtikelNr, int bgCount, int nElementCount, string jobName, bool bManReadyMessage)
    {
        this.init(ElementName, ArtikelNr, bgCount, nElementCount, jobName, "", "", "", bManReadyMessage);
    }

    public CProduced_Entry(string ElementName, string ArtikelNr, int bgCount, int nElementCount, bool bManReadyMessage)
    {
        this.init(ElementName, ArtikelNr, bgCount, nElementCount, "", "", "", "", bManReadyMessage);
    }

    /// <summary>
    /// XmlSerializer uses this constructor, and values from the file then overwrite these defaults.
    /// </summary>
    public CProduced_Entry()
    {
        this.init("", "", 0, 0, "", "", "", "", false);
    }

    /// <summary>
    /// m_Profillaenge and m_ObjektName are not set here and stay null until assigned; XmlSerializer
    /// writes no attribute for a null string. The bar list is always replaced by a new empty one,
    /// so calling init again drops any existing bars.
    /// </summary>
    public void init(string ElementName, string ArtikelNr, int bgCount, int nElementCount, string jobName, string timeOfStartSignal, string timeOfEndSignal, string color, bool bManReadyMessage)
    {
        this.m_Artikel = ArtikelNr;
        this.m_ProducedBarList = new System.Collections.Generic.List<CProduced_Bar_Entry>();
        this.m_ElementName = ElementName;
        this.m_nElementCount = nElementCount;
        this.m_Jobname = jobName;
        this.m_TimeOfStartSignal = timeOfStartSignal;
        this.m_TimeOfEndSignal = timeOfEndSignal;
        this.m_bgCount = bgCount;
        this.m_bManReadyMessage = bManReadyMessage;
        this.m_strColor = color;
    }

    /// <summary>
    /// Start time = now, in the sortable "s" format.
    /// </summary>
    public void SetStartTime()
    {
        this.m_TimeOfStartSignal = DateTime.Now.ToString("s");
    }

    /// <summary>
    /// End time = the machine's suspend time when one is given, else now, in the sortable "s" format.
    /// </summary>
    public void SetEndTime(ValueType machineSuspendTime)
    {
        // machineSuspendTime must be null or a boxed DateTime; any other boxed type makes the
        // unboxing cast throw InvalidCastException. DateTime.Now is local time, and the "s" format
        // carries no offset and no fractional seconds.
        DateTime endTime = machineSuspendTime != null ? (DateTime)machineSuspendTime : DateTime.Now;
        this.m_TimeOfEndSignal = endTime.ToString("s");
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
