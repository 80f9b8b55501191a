/*
 * Checks the production log that InsertProfileEntry and InsertBarEntry keep in an XML file and
 * Load reads back. Each test has its own temporary file, deleted in Dispose. Every call uses a new
 * CProduced, so the tests see only what reached the file. As the start and end times show, nType 1
 * marks a start signal and 2 an end signal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class ProducedTests : IDisposable
{
    /// <summary>
    /// The GUID name keeps each test's file apart, since xUnit creates the class anew for every
    /// test.
    /// </summary>
    private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

    public void Dispose()
    {
        File.Delete(file);
    }

    private void Profile(bool add, int nType, string name = "P1", List<CProduced_Bar_Entry> bars = null, ValueType suspend = null)
    {
        using (CProduced produced = new CProduced())
        {
            produced.InsertProfileEntry(add, name, "A1", 2, file, 3, nType, "Job", "A1", "Pos", "Obj", "U1", bars, suspend, false);
        }
    }

    private CProduced_Data Read()
    {
        // Load returns null when the file is missing or not XML, so this assertion also proves the
        // file was written.
        CProduced_Data data = new CProduced().Load(file);
        Assert.NotNull(data);
        return data;
    }

    [Fact]
    public void ProfileStartThenEndIsOneEntry()
    {
        DateTime suspend = new DateTime(2026, 1, 2, 3, 4, 5);
        Profile(false, 1);
        CProduced_Entry started = Read().m_ProducedProfileList.Single();
        Assert.NotEqual("", started.m_TimeOfStartSignal);
        Assert.Equal("", started.m_TimeOfEndSignal);

        // The end signal sets the running entry's end time from suspend, formatted to the second,
        // and keeps its start time.
        Profile(false, 2, suspend: suspend);
        CProduced_Data data = Read();
        CProduced_Entry ended = data.m_ProducedProfileList.Single();
        Assert.Equal(started.m_TimeOfStartSignal, ended.m_TimeOfStartSignal);
        Assert.Equal("2026-01-02T03:04:05", ended.m_TimeOfEndSignal);
        Assert.Equal("Job", ended.m_Jobname);
        Assert.Equal("Obj", ended.m_ObjektName);
        Assert.Equal(1, data.m_nProducedProfile_Count);

        // With no running entry left, a second end adds a new entry stamped with the current time,
        // and the count becomes 2.
        Profile(false, 2);
        Assert.Equal(2, Read().m_nProducedProfile_Count);
        Assert.True(DateTime.Now - DateTime.Parse(Read().m_ProducedProfileList[1].m_TimeOfEndSignal) < TimeSpan.FromMinutes(1));
    }

    [Fact]
    public void MissingOrUnreadableFileStartsEmpty()
    {
        Assert.Null(new CProduced().Load(file));
        File.WriteAllText(file, "not xml");
        Assert.Null(new CProduced().Load(file));

        Profile(false, 1);
        Assert.Single(Read().m_ProducedProfileList);
    }

    [Fact]
    public void FinishedEntryIsNotReusedAndAddReplacesRunning()
    {
        Profile(false, 1);
        Profile(false, 2);
        // A finished entry is not reopened, so the new start appends a second, open entry.
        Profile(false, 1);
        List<CProduced_Entry> list = Read().m_ProducedProfileList;
        Assert.Equal(2, list.Count);
        Assert.Equal("", list[1].m_TimeOfEndSignal);

        Profile(false, 1, "P2");
        // add true drops the running P1 entry and appends a fresh one after P2, leaving the
        // finished P1 first.
        Profile(true, 1);
        list = Read().m_ProducedProfileList;
        Assert.Equal(new[] { "P1", "P2", "P1" }, list.Select(e => e.m_ElementName));
        Assert.NotEqual("", list[0].m_TimeOfEndSignal);
        Assert.Equal(3, Read().m_nProducedProfile_Count);
    }

    [Fact]
    public void BarListTakenOverOrMerged()
    {
        List<CProduced_Bar_Entry> first = new List<CProduced_Bar_Entry> { new CProduced_Bar_Entry("B1", 1), new CProduced_Bar_Entry("B2", 1) };
        Profile(false, 1, bars: first);
        Assert.Equal(new[] { "B1", "B2" }, Read().m_ProducedProfileList[0].m_ProducedBarList.Select(b => b.m_ElementName));

        List<CProduced_Bar_Entry> second = new List<CProduced_Bar_Entry> { new CProduced_Bar_Entry("B2", 1), new CProduced_Bar_Entry("B3", 1) };
        // Bars already stored are removed from the passed list itself and the rest are appended:
        // B2 is dropped and B3 added.
        Profile(false, 2, bars: second);
        Assert.Equal(new[] { "B3" }, second.Select(b => b.m_ElementName));
        Assert.Equal(new[] { "B1", "B2", "B3" }, Read().m_ProducedProfileList[0].m_ProducedBarList.Select(b => b.m_ElementName));
    }

    [Fact]
    public void BarOldFormatStartsAndEndsOneEntry()
    {
        CProduced produced = new CProduced();
        produced.InsertBarEntry("Bar1", "6000", "Art", 4, file, 1, "Job", "", "Obj", "Red", false, false);
        // The end signal finishes the same bar entry and overwrites its job and length. The next
        // start opens a second entry.
        produced.InsertBarEntry("Bar1", "6500", "Art", 4, file, 2, "Job2", "", "Obj", "Red", false, false);
        produced.InsertBarEntry("Bar1", "6000", "Art", 5, file, 1, "Job", "", "Obj", "Red", false, false);
        CProduced_Data data = Read();
        Assert.Equal(2, data.m_nProducedBar_Count);
        CProduced_Entry bar = data.m_ProducedBarList[0];
        Assert.NotEqual("", bar.m_TimeOfStartSignal);
        Assert.NotEqual("", bar.m_TimeOfEndSignal);
        Assert.Equal(new[] { "Job2", "Obj", "Art", "6500", "Red" }, new[] { bar.m_Jobname, bar.m_ObjektName, bar.m_Artikel, bar.m_Profillaenge, bar.m_strColor });
        Assert.Equal("", data.m_ProducedBarList[1].m_TimeOfEndSignal);
    }

    [Fact]
    public void BarWithBarNameIsStoredUnderEveryMatchingProfile()
    {
        Profile(false, 1, "Stab");
        // add true with STAB leaves the Stab entry in place. Bar name stab still matches both,
        // ignoring case, and each gets one bar from the start and end pair.
        Profile(true, 1, "STAB");
        Profile(false, 1, "Other");
        CProduced produced = new CProduced();
        produced.InsertBarEntry("Bar1", "", "", 0, file, 1, "", "stab", "", "", true, false);
        produced.InsertBarEntry("Bar1", "", "", 0, file, 2, "", "stab", "", "", true, false);
        List<CProduced_Entry> list = Read().m_ProducedProfileList;
        Assert.Equal("Bar1", list[0].m_ProducedBarList.Single().m_ElementName);
        Assert.Equal("Bar1", list[1].m_ProducedBarList.Single().m_ElementName);
        Assert.Empty(list[2].m_ProducedBarList);
    }
}
