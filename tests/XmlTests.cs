/*
 * Round-trips settings and profile classes through XmlSerializer and checks the element and
 * attribute names they produce. Some profile data is built from native records, with CCamSurface
 * and CSchwenkwinkel values passed to the Surface and RotateAngle constructors.
 * NewBasicElementDefaultValues stores per-kind defaults from one element and applies them to
 * another, and the stored defaults survive serialization.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Xunit;

public unsafe class XmlTests
{
    private static string Write<T>(T value)
    {
        StringWriter writer = new StringWriter();
        new XmlSerializer(typeof(T)).Serialize(writer, value);
        return writer.ToString();
    }

    private static T Read<T>(string xml)
    {
        return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
    }

    [Fact]
    public void ProfileFromNativeRecordsRoundTrips()
    {
        // Only CoatingID and Colour are set. The record's other text fields stay zeroed and come
        // out as empty attributes.
        CCamSurface* surface = (CCamSurface*)Native.Alloc(sizeof(CCamSurface));
        surface->CoatingID = new ATL.at { m_pszData = Native.Text("C7") };
        surface->Colour = new ATL.at { m_pszData = Native.Text("White") };
        CSchwenkwinkel angle = new CSchwenkwinkel { dA = 1.5, dB = -2, dC = 90 };

        Profile profile = new Profile { Length = 6000, ProfileType = "Frame" };
        profile.Surfaces.Outside = new Surface(surface);
        profile.pSegmentList = new List<SegmentElement> { new SegmentElement { Bar = "B1" } };
        Group group = new Group
        {
            Bar = new PositionElement { Position = 10 },
            BgPositionList = new List<PositionElement> { new PositionElement { Position = 1 }, new PositionElement { Position = 2 } },
            ClampPositionList = new List<PositionElement> { new PositionElement { Position = 3 } },
            MachiningList = new MachiningList { MachiningArray = new List<Machining> { new Machining { ID = "M1", Tool = 4, Angle = new RotateAngle(&angle) } } }
        };
        profile.Presettings = new List<Group> { group };

        string xml = Write(profile);
        // List items are written as Bg and Clamp elements, the clamp list keeps its
        // ClampPositionList wrapper, and the angle becomes Angle_A, Angle_B and Angle_C
        // attributes.
        Assert.Contains("<Outside CoatingID=\"C7\" Coating=\"\" ColourID=\"\" Colour=\"White\" />", xml);
        Assert.Contains("<Bg Position=\"1\" />", xml);
        Assert.Contains("<ClampPositionList>", xml);
        Assert.Contains("<Clamp Position=\"3\" />", xml);
        Assert.Contains("<Segment Bar=\"B1\" />", xml);
        Assert.Contains("<Angle Angle_A=\"1.5\" Angle_B=\"-2\" Angle_C=\"90\" />", xml);

        Profile back = Read<Profile>(xml);
        // Writing the read object again must give the same text, so nothing is lost or reordered
        // in the round trip.
        Assert.Equal(xml, Write(back));
        Assert.Equal(2, back.Presettings[0].BgPositionList.Count);
        Assert.Equal(90, back.Presettings[0].MachiningList.MachiningArray[0].Angle.Angle_C);
    }

    [Fact]
    public void WindowSettingsRoundTrip()
    {
        SplitterSetting splitter = new SplitterSetting
        {
            m_columnInfoList = new List<ColumnInfo> { new ColumnInfo { m_current = 200, m_minimum = 20 } },
            m_rowInfoList = new List<RowInfo> { new RowInfo { m_current = 300, m_minimum = 30 } },
            m_wndResolution = new WindowResolution { m_width = 1920, m_height = 1080 }
        };
        string xml = Write(splitter);
        Assert.Contains("<MainframeSize>", xml);
        Assert.Equal(xml, Write(Read<SplitterSetting>(xml)));
        Assert.Equal(30, Read<SplitterSetting>(xml).m_rowInfoList[0].m_minimum);

        WindowTableSetting table = new WindowTableSetting { m_columnWidthList = new List<int> { 50, 80 } };
        // Each remaining setting class keeps its single value or int list through a write and a
        // read.
        Assert.Equal(new List<int> { 50, 80 }, Read<WindowTableSetting>(Write(table)).m_columnWidthList);
        Assert.Equal(3, Read<ComboBoxSetting>(Write(new ComboBoxSetting { m_index = 3 })).m_index);
        Assert.Equal(0.25, Read<OpenGLSetting>(Write(new OpenGLSetting { m_transparency = 0.25 })).m_transparency);
        Assert.Equal(7, Read<ValueSetting>(Write(new ValueSetting { m_value = 7 })).m_value);
    }

    private static CNewBasicElement Element(int kind, double value)
    {
        // The five fields get value through value + 4, so the source of each field can be told
        // apart in the checks.
        return new CNewBasicElement { Kind = kind, Diameter = value, Length = value + 1, Width = value + 2, Radius = value + 3, Angle = value + 4 };
    }

    [Fact]
    public void DefaultValuesByKind()
    {
        NewBasicElementDefaultValues defaults = new NewBasicElementDefaultValues();
        CNewBasicElement keyhole = Element(6, 10);
        defaults.SetDefaultValues(&keyhole);
        CNewBasicElement line = Element(8, 20);
        defaults.SetDefaultValues(&line);
        CNewBasicElement ignored = Element(9, 30);
        defaults.SetDefaultValues(&ignored);

        // The defaults are read back from their XML, so the checks below use only what
        // serialization kept.
        defaults = Read<NewBasicElementDefaultValues>(Write(defaults));

        CNewBasicElement target = Element(6, 0);
        defaults.GetDefaultValues(&target);
        // Kind 6 takes diameter, length and width (10, 11, 12) from the kind 6 element and keeps
        // its own radius 3 and angle 4.
        Assert.Equal(new[] { 10.0, 11, 12, 3, 4 }, new[] { target.Diameter, target.Length, target.Width, target.Radius, target.Angle });
        target = Element(10, 0);
        defaults.GetDefaultValues(&target);
        // Kind 10 takes length 21 and angle 24 from the kind 8 element and keeps its other fields.
        Assert.Equal(new[] { 0.0, 21, 2, 3, 24 }, new[] { target.Diameter, target.Length, target.Width, target.Radius, target.Angle });
        foreach (int kind in new[] { 9, 0, 11 })
        {
            target = Element(kind, 0);
            defaults.GetDefaultValues(&target);
            // Kinds 9, 0 and 11 get nothing, even though a kind 9 element was passed to
            // SetDefaultValues.
            Assert.Equal(Element(kind, 0), target);
        }
    }
}
