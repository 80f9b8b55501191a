/*
 * Tests Module1's conversion helpers on native memory: error codes become exceptions, ANSI text is
 * widened into a caller buffer, a double is stored into a variant, and ints are written to an
 * archive buffer and read back. Each archive call gets a fresh header, so every read starts at the
 * buffer's start.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class ConversionTests
{
    [Fact]
    public void ErrorCodesBecomeExceptions()
    {
        // The hex codes exceed int.MaxValue, so unchecked casts produce the negative int values
        // that efo takes.
        Assert.Throws<OutOfMemoryException>(() => Module1.efo(unchecked((int)0x8007000E)));
        COMException error = Assert.Throws<COMException>(() => Module1.efo(unchecked((int)0x80004005)));
        Assert.Equal(unchecked((int)0x80004005), error.ErrorCode);
    }

    [Fact]
    public void AnsiToWideText()
    {
        sbyte* text = (sbyte*)Native.Text("ab");
        ushort* wide = (ushort*)Native.Alloc(8);
        // A non-zero sentinel in the third slot proves that ere really writes the terminator.
        wide[2] = 0xFFFF;
        Assert.Equal(3, Module1.ere(wide, text, 4));
        Assert.Equal(new ushort[] { 'a', 'b', 0 }, new[] { wide[0], wide[1], wide[2] });
        // With no buffer, ere returns the 3 slots needed, terminator included. With a buffer,
        // sizes 0 and 2 fall short of that and give 0.
        Assert.Equal(3, Module1.ere(null, text, 0));
        Assert.Equal(0, Module1.ere(wide, text, 0));
        Assert.Equal(0, Module1.ere(wide, text, 2));
    }

    [Fact]
    public void VariantKeepsOrRetagsDouble()
    {
        byte* variant = Native.Alloc(16);
        foreach (ushort tag in new ushort[] { 5, 7, 3 })
        {
            *(ushort*)variant = tag;
            Module1.euj((_variant_t*)variant, 1.25);
            // Tags 5 and 7 are kept and tag 3 becomes 5. In every case the double lands at byte 8.
            Assert.Equal(tag == 3 ? 5 : tag, *(ushort*)variant);
            Assert.Equal(1.25, *(double*)(variant + 8));
        }
        Module1.ehn((_variant_t*)variant);
        Assert.Equal(0, *(ushort*)variant);
    }

    /// <summary>
    /// The archive stand-in's buffer: mode at +24 (bit 0 when loading), current at +40, end at +44.
    /// </summary>
    private static CArchive* Archive(byte* buffer, int length, int mode)
    {
        int* archive = (int*)Native.Alloc(48);
        archive[6] = mode;
        archive[10] = (int)buffer;
        archive[11] = (int)buffer + length;
        return (CArchive*)archive;
    }

    [Fact]
    public void ArchiveWritesAndReadsInts()
    {
        int* values = (int*)Native.Alloc(12);
        values[0] = 1;
        values[1] = -2;
        values[2] = 300000;
        byte* buffer = Native.Alloc(12);
        Module1.eqs(Archive(buffer, 12, 0), values, 3);

        int* back = (int*)Native.Alloc(12);
        Module1.eqs(Archive(buffer, 12, 1), back, 3);
        Assert.Equal(new[] { 1, -2, 300000 }, new[] { back[0], back[1], back[2] });

        // Three ints need 12 bytes, so reading them from 8 throws IOException. A null target with
        // count 1 throws ArgumentException.
        Assert.Throws<IOException>(() => Module1.eqs(Archive(buffer, 8, 1), back, 3));
        Assert.Throws<ArgumentException>(() => Module1.eqs(Archive(buffer, 8, 1), null, 1));
    }
}
