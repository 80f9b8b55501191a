/*
 * Records production progress in an XML file. Each insert loads the whole file into a
 * CProduced_Data, finds or creates an entry, stamps a start or end time, and rewrites the file
 * through Store. InsertProfileEntry keeps the profile list, where a run counts as open while it
 * has a start time and no end time. InsertBarEntry either keeps a flat bar list or, given a parent
 * name, attaches the bar to each profile whose name matches. nType 1 stamps the start time and any
 * other value stamps the end time; the file on disk carries everything from one call to the next.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public partial class CProduced : IDisposable
{
    public CProduced()
    {
    }

    /// <summary>
    /// The U1 marshalling passes each bool as a single byte to native callers. stabName is read
    /// through Length, so it must not be null. With newFormat true and an empty stabName, neither
    /// branch runs and nothing is written.
    /// </summary>
    public void InsertBarEntry(string ElementName, string profillaenge, string ArtikelNr, int nElementCount, string filename, int nType, string jobName, string stabName, string objektName, string color, [MarshalAs(UnmanagedType.U1)] bool newFormat, [MarshalAs(UnmanagedType.U1)] bool bManReadyMessage)
    {
        CProduced_Data producedData = this.Load(filename);
        // Load gives null for a missing or unreadable file. Because of that, the next Store
        // overwrites such a file with data that holds only what this call adds.
        if (producedData == null)
        {
            producedData = new CProduced_Data();
        }
        // Flat format: bars live directly in m_ProducedBarList and are keyed by element name and
        // count, compared exactly and case-sensitively.
        if (!newFormat && stabName.Length == 0)
        {
            CProduced_Entry cProduced_Entry = null;
            foreach (CProduced_Entry entry in producedData.m_ProducedBarList)
            {
                if (entry.m_ElementName == ElementName && entry.m_nElementCount == nElementCount)
                {
                    cProduced_Entry = entry;
                    break;
                }
            }
            if (cProduced_Entry == null)
            {
                // A new flat entry starts with an empty article and a BG count of 0; the article
                // is filled in a few lines below.
                cProduced_Entry = new CProduced_Entry(ElementName, "", 0, nElementCount, bManReadyMessage);
                producedData.m_ProducedBarList.Add(cProduced_Entry);
            }
            // Any value other than 1 sets the end time to now, because null is passed as the
            // suspend time.
            if (nType != 1)
            {
                cProduced_Entry.SetEndTime(null);
            }
            else
            {
                cProduced_Entry.SetStartTime();
            }
            // These fields are overwritten on every call, even for an entry that already existed.
            cProduced_Entry.m_Jobname = jobName;
            cProduced_Entry.m_ObjektName = objektName;
            cProduced_Entry.m_Artikel = ArtikelNr;
            cProduced_Entry.m_Profillaenge = profillaenge;
            cProduced_Entry.m_strColor = color;
            // Keeps the ProducedBar_Count attribute equal to the list size before the file is
            // written.
            producedData.m_nProducedBar_Count = producedData.m_ProducedBarList.Count;
            this.Store(producedData, filename);
        }
        else if (stabName.Length > 0)
        {
            // The profile name is compared case-insensitively through ToLower, and the loop does
            // not stop at the first hit, so every matching profile gets the bar. The bar name
            // itself is compared case-sensitively.
            foreach (CProduced_Entry profileEntry in producedData.m_ProducedProfileList)
            {
                if (string.Compare(profileEntry.m_ElementName.ToLower(), stabName.ToLower()) == 0)
                {
                    CProduced_Bar_Entry cProduced_Bar_Entry = null;
                    foreach (CProduced_Bar_Entry barEntry in profileEntry.m_ProducedBarList)
                    {
                        if (string.Compare(ElementName, barEntry.m_ElementName) == 0)
                        {
                            cProduced_Bar_Entry = barEntry;
                            break;
                        }
                    }
                    if (cProduced_Bar_Entry == null)
                    {
                        // A new bar gets only its name; count, UID, article and position keep the
                        // empty or zero values from its constructor.
                        cProduced_Bar_Entry = new CProduced_Bar_Entry();
                        profileEntry.m_ProducedBarList.Add(cProduced_Bar_Entry);
                    }
                    cProduced_Bar_Entry.m_ElementName = ElementName;
                }
            }
            // The file is written even when no profile matched.
            this.Store(producedData, filename);
        }
    }

    /// <summary>
    /// Profiles are matched on name, element count and job, and only while open (start time set,
    /// end time empty). With add false, an open match is reused and only its manual-ready flag is
    /// refreshed; otherwise a new entry is appended. With add true, every open match is dropped and
    /// a fresh entry is always appended, so the unfinished run is replaced.
    /// </summary>
    public void InsertProfileEntry([MarshalAs(UnmanagedType.U1)] bool add, string ElementName, string ArtikelNr, int nElementCount, string filename, int nAnzahlBgs, int nType, string jobName, string artikelNummer, string position, string objektName, string uid, System.Collections.Generic.List<CProduced_Bar_Entry> barList, ValueType machineSuspendTime, [MarshalAs(UnmanagedType.U1)] bool bManReadyMessage)
    {
        CProduced_Entry cProduced_Entry = null;
        CProduced_Data producedData = this.Load(filename);
        if (producedData == null)
        {
            producedData = new CProduced_Data();
        }
        if (!add)
        {
            foreach (CProduced_Entry entry in producedData.m_ProducedProfileList)
            {
                if (entry.m_ElementName.CompareTo(ElementName) == 0 && entry.m_nElementCount == nElementCount && entry.m_Jobname.CompareTo(jobName) == 0 && entry.m_TimeOfStartSignal.Length > 0 && entry.m_TimeOfEndSignal.Length == 0)
                {
                    cProduced_Entry = entry;
                    break;
                }
            }
            if (cProduced_Entry != null)
            {
                cProduced_Entry.m_bManReadyMessage = bManReadyMessage;
            }
            else
            {
                // The new entry starts with an empty job name; the job is filled in below, before
                // storing.
                cProduced_Entry = new CProduced_Entry(ElementName, ArtikelNr, nAnzahlBgs, nElementCount, bManReadyMessage);
                producedData.m_ProducedProfileList.Add(cProduced_Entry);
            }
        }
        else
        {
            for (int i = 0; i < producedData.m_ProducedProfileList.Count; i++)
            {
                cProduced_Entry = producedData.m_ProducedProfileList[i];
                if (cProduced_Entry.m_ElementName.CompareTo(ElementName) == 0 && cProduced_Entry.m_nElementCount == nElementCount && cProduced_Entry.m_Jobname.CompareTo(jobName) == 0 && cProduced_Entry.m_TimeOfStartSignal.Length > 0 && cProduced_Entry.m_TimeOfEndSignal.Length == 0)
                {
                    producedData.m_ProducedProfileList.Remove(cProduced_Entry);
                    // Removing an item shifts the later items down one place, so the index steps
                    // back to test the item that moved into slot i. Example: with [A, B] and A
                    // matching at i = 0, A is removed and i becomes -1; the loop increment then
                    // rechecks index 0, which now holds B.
                    i--;
                }
            }
            // After the loop the variable holds the last item it visited, so it is replaced here
            // by the new entry.
            cProduced_Entry = new CProduced_Entry(ElementName, ArtikelNr, nAnzahlBgs, nElementCount, bManReadyMessage);
            producedData.m_ProducedProfileList.Add(cProduced_Entry);
        }
        // machineSuspendTime is used only for the end stamp; null means now.
        if (nType != 1)
        {
            cProduced_Entry.SetEndTime(machineSuspendTime);
        }
        else
        {
            cProduced_Entry.SetStartTime();
        }
        // When the entry already has bars, matching bars are removed from the caller's list and the
        // rest are added to the entry. An empty entry takes over barList, and it keeps the caller's
        // list instance itself.
        if (barList != null)
        {
            if (cProduced_Entry.m_ProducedBarList.Count != 0)
            {
                // Names are compared with ==, which is ordinal and case-sensitive. For each
                // existing bar, only the first matching new bar is removed from barList.
                foreach (CProduced_Bar_Entry producedBar in cProduced_Entry.m_ProducedBarList)
                {
                    CProduced_Bar_Entry matchingBar = null;
                    foreach (CProduced_Bar_Entry newBar in barList)
                    {
                        if (producedBar.m_ElementName == newBar.m_ElementName)
                        {
                            matchingBar = newBar;
                            break;
                        }
                    }
                    if (matchingBar != null)
                    {
                        barList.Remove(matchingBar);
                    }
                }
                cProduced_Entry.m_ProducedBarList.AddRange(barList);
            }
            else
            {
                cProduced_Entry.m_ProducedBarList = barList;
            }
        }
        // Setting the job here is what lets the job comparison in a later call find this entry as
        // open.
        cProduced_Entry.m_Jobname = jobName;
        cProduced_Entry.m_ObjektName = objektName;
        // Keeps the ProducedProfile_Count attribute in step with the list before the file is
        // written.
        producedData.m_nProducedProfile_Count = producedData.m_ProducedProfileList.Count;
        this.Store(producedData, filename);
    }

    /// <summary>
    /// FileMode.Create replaces any existing file. Any exception is shown to the user in a message
    /// box and turned into false. True means the data was serialized and the stream closed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Store(CProduced_Data Produced_Data, string filename)
    {
        System.IO.FileStream fileStream = null;
        System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(CProduced_Data));
        try
        {
            fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Create);
            xmlSerializer.Serialize(fileStream, Produced_Data);
            fileStream.Close();
        }
        catch (System.IO.IOException eOE)
        {
            if (fileStream != null)
            {
                fileStream.Close();
            }
            System.Windows.Forms.MessageBox.Show(eOE.Message);
            return false;
        }
        catch (System.Exception e)
        {
            if (fileStream != null)
            {
                fileStream.Close();
            }
            System.Windows.Forms.MessageBox.Show(e.Message);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns null when the file is missing or cannot be read.
    /// </summary>
    public CProduced_Data Load(string filename)
    {
        System.IO.FileStream fileStream = null;
        System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(CProduced_Data));
        try
        {
            fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            // The cast runs before finally closes the stream, so the object is fully read by the
            // time the file is released.
            return (CProduced_Data)xmlSerializer.Deserialize(fileStream);
        }
        catch (System.Exception)
        {
            return null;
        }
        finally
        {
            if (fileStream != null)
            {
                fileStream.Close();
            }
        }
    }

    /// <summary>
    /// The overload shown here has nothing to release; Dispose() calls it with true and then
    /// suppresses finalization.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
