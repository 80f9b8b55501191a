using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Records a profile's start and end and a bar into a production log of its own and prints it,
/// writes a profile and a setting as XML, and keeps and gives back element default values.
/// </summary>
internal static unsafe class Program
{
    private static void Main()
    {
        string file = Path.Combine(Path.GetTempPath(), "example-produced.xml");
        File.Delete(file);
        using (CProduced produced = new CProduced())
        {
            List<CProduced_Bar_Entry> bars = new List<CProduced_Bar_Entry> { new CProduced_Bar_Entry("Bar-1", 1) };
            produced.InsertProfileEntry(false, "Frame-1", "A-100", 1, file, 2, 1, "Job-7", "A-100", "1", "House", "U-1", bars, null, false);
            produced.InsertProfileEntry(false, "Frame-1", "A-100", 1, file, 2, 2, "Job-7", "A-100", "1", "House", "U-1", null, null, false);
            produced.InsertBarEntry("Bar-2", "6000", "A-100", 1, file, 1, "Job-7", "Frame-1", "House", "White", true, false);
        }
        Console.WriteLine(File.ReadAllText(file));

        Profile profile = new Profile { Length = 6000, ProfileType = "Frame" };
        profile.pSegmentList = new List<SegmentElement> { new SegmentElement { Bar = "Bar-1" } };
        new XmlSerializer(typeof(Profile)).Serialize(Console.Out, profile);
        Console.WriteLine();
        new XmlSerializer(typeof(ValueSetting)).Serialize(Console.Out, new ValueSetting { m_value = 3 });
        Console.WriteLine();

        NewBasicElementDefaultValues defaults = new NewBasicElementDefaultValues();
        CNewBasicElement circle = new CNewBasicElement { Kind = 1, Diameter = 12 };
        defaults.SetDefaultValues(&circle);
        CNewBasicElement newCircle = new CNewBasicElement { Kind = 1 };
        defaults.GetDefaultValues(&newCircle);
        Console.WriteLine("New circle diameter: " + newCircle.Diameter);
    }
}
