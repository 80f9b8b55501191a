/*
 * Tests Module1's native array routines on hand-built CArray headers: growing and setting
 * elements, bounds-checked access, removing ranges, and copying arrays and curve elements. Element
 * sizes show up in the offsets: 4 bytes for ints, 24 for the variable elements, 104 for da
 * elements and 8 for doubles.
 */
using System;
using Xunit;

public unsafe class NativeArrayTests
{
    /// <summary>
    /// A CArray header: +4 buffer, +8 size, +12 capacity, +16 grow-by.
    /// </summary>
    private static int* IntArray(params int[] values)
    {
        int* array = (int*)Native.Alloc(20);
        int* data = (int*)Native.Alloc(values.Length * 4);
        for (int i = 0; i < values.Length; i++)
        {
            data[i] = values[i];
        }
        array[1] = (int)data;
        // Size and capacity both equal the value count, so the array starts full.
        array[2] = array[3] = values.Length;
        return array;
    }

    private static int[] Ints(int* data, int count)
    {
        int[] values = new int[count];
        for (int i = 0; i < count; i++)
        {
            values[i] = data[i];
        }
        return values;
    }

    [Fact]
    public void GrowAndSetCopiesTextAndVariant()
    {
        byte* source = Native.Alloc(24);
        *(int*)(source + 4) = Native.Text("Kontur");
        *(ushort*)(source + 8) = 5;
        *(double*)(source + 16) = 2.5;
        int* array = (int*)Native.Alloc(20);

        // Setting index 2 on an empty array grows it to 3 elements of 24 bytes, so element 2
        // starts at +48.
        Module1.evp((co*)array, 2, (CStoerkonturVariable*)source);
        Module1.evp((co*)array, 0, (CStoerkonturVariable*)source);

        Assert.Equal(3, array[2]);
        byte* element = (byte*)array[1] + 48;
        // The text is copied into a new buffer instead of sharing the source pointer.
        Assert.NotEqual(*(int*)(source + 4), *(int*)(element + 4));
        Assert.Equal("Kontur", new string((sbyte*)*(int*)(element + 4)));
        Assert.Equal(5, *(ushort*)(element + 8));
        Assert.Equal(2.5, *(double*)(element + 16));
        Assert.Equal("Kontur", new string((sbyte*)*(int*)((byte*)array[1] + 4)));
        // Element 1 was never set, so its text pointer at +28 (24 + 4) stays 0.
        Assert.Equal(0, *(int*)((byte*)array[1] + 28));
        Assert.Throws<ArgumentException>(() => Module1.evp((co*)array, -1, (CStoerkonturVariable*)source));
    }

    [Fact]
    public void ElementAccessChecksBounds()
    {
        int* array = IntArray(7, 8, 9);
        Assert.Equal(8, *Module1.euc((cp*)array, 1));
        // Each accessor returns the element's address: int index 2 is buffer + 8, and eui index 1
        // is buffer + 104.
        Assert.Equal(array[1] + 8, (int)Module1.egv((CObArray*)array, 2));
        Assert.Equal(array[1] + 104, (int)Module1.eui((da*)array, 1));
        Assert.Throws<ArgumentException>(() => Module1.euc((cp*)array, 3));
        Assert.Throws<ArgumentException>(() => Module1.egv((CObArray*)array, -1));
        Assert.Throws<ArgumentException>(() => Module1.eui((da*)array, 3));
    }

    [Fact]
    public void RemoveRange()
    {
        int* array = IntArray(0, 1, 2, 3, 4, 5, 6, 7, 8, 9);
        // Removing 3 elements from index 2 drops 2, 3 and 4 and shifts the rest down, so size 10
        // becomes 7.
        Module1.eue((cp*)array, 2, 3);
        Assert.Equal(7, array[2]);
        Assert.Equal(new[] { 0, 1, 5, 6, 7, 8, 9 }, Ints((int*)array[1], 7));

        Module1.eue((cp*)array, 5, 2);
        Assert.Equal(5, array[2]);
        Assert.Throws<ArgumentException>(() => Module1.eue((cp*)array, 1, -1));
        // A count of int.MaxValue is rejected. So is (4, 2), because 4 + 2 exceeds the size 5.
        Assert.Throws<ArgumentException>(() => Module1.eue((cp*)array, 1, int.MaxValue));
        Assert.Throws<ArgumentException>(() => Module1.eue((cp*)array, 4, 2));
    }

    [Fact]
    public void CopiesArraysAndParts()
    {
        int* source = (int*)Native.Alloc(20);
        Module1.eqw((dd*)source, 3, -1);
        for (int i = 0; i < 3; i++)
        {
            ((double*)source[1])[i] = i + 0.5;
        }
        int* target = (int*)Native.Alloc(20);
        Module1.ejn((CClampPositionArray*)target, (CClampPositionArray*)source);
        Assert.Equal(3, target[2]);
        Assert.NotEqual(source[1], target[1]);
        Assert.Equal(2.5, ((double*)target[1])[2]);

        byte* curve = Native.Alloc(536);
        for (int i = 16; i < 536; i++)
        {
            // Values run from 1 to 251 and are never 0, so a copied byte can't be mistaken for an
            // untouched one.
            curve[i] = (byte)(i % 251 + 1);
        }
        foreach (int type in new[] { 1, 2, 3 })
        {
            *(int*)(curve + 8) = type;
            byte* copy = Native.Alloc(536);
            Module1.emn((CGeoCurveElement*)copy, (CGeoCurveElement*)curve);
            Assert.Equal(type, *(int*)(copy + 8));
            // For type 1 the copied ends are bytes 16 and 327, for type 2 they are 328 and 535,
            // and type 3 leaves all four at 0. The type itself is copied in every case.
            Assert.Equal(type == 1 ? curve[327] : 0, copy[327]);
            Assert.Equal(type == 1 ? curve[16] : 0, copy[16]);
            Assert.Equal(type == 2 ? curve[535] : 0, copy[535]);
            Assert.Equal(type == 2 ? curve[328] : 0, copy[328]);
        }

        // A huge count throws OutOfMemoryException, 0 gives null and 2 gives a real block.
        Assert.Throws<OutOfMemoryException>(() => Module1.epm(107374183u, null));
        Assert.Equal(0, (int)Module1.epm(0, null));
        Assert.NotEqual(0, (int)Module1.epm(2, null));
    }
}
