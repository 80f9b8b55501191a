using System.Text;

/// <summary>
/// Native memory for the tests, taken from the heap stand-in and cleared.
/// </summary>
internal static unsafe class Native
{
    public static byte* Alloc(int size)
    {
        byte* p = (byte*)Module1.@new((uint)size);
        for (int i = 0; i < size; i++)
        {
            p[i] = 0;
        }
        return p;
    }

    /// <summary>
    /// Returns the 32-bit address of a new 0-terminated ANSI copy of text.
    /// </summary>
    public static int Text(string text)
    {
        byte[] bytes = Encoding.Default.GetBytes(text);
        byte* p = Alloc(bytes.Length + 1);
        for (int i = 0; i < bytes.Length; i++)
        {
            p[i] = bytes[i];
        }
        return (int)p;
    }
}
