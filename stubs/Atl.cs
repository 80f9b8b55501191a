// Stand-in for ATL's CString (ATL.at and ATL.av): each holds the 32-bit address of its
// 0-terminated ANSI text on the native heap, 0 for empty.
using System;
using System.Runtime.InteropServices;

namespace ATL {

    [StructLayout(LayoutKind.Sequential)]
    internal struct av {
        public int m_pszData;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct at {
        public int m_pszData;
    }
}

internal partial class Module1 {

    internal static unsafe sbyte* eup(ATL.at* s) { return (sbyte*)(*(int*)(s)); }

    internal static unsafe sbyte* hgz(ATL.av* s) { return (sbyte*)(*(int*)(s)); }

    /// <summary>
    /// Gives the first its own copy of the second's text.
    /// </summary>
    internal static unsafe void hhc(ATL.at* e, ATL.at* src) {
        if (e == src) {
            return;
        }
        sbyte* text = eup(src);
        hhb(e);
        if (text != null) {
            int length = 0;
            while (text[length] != 0) {
                length++;
            }
            byte* copy = (byte*)@new((uint)length + 1);
            Buffer.MemoryCopy(text, copy, length + 1, length + 1);
            *(int*)e = (int)copy;
        }
    }

    internal static unsafe void hhb(ATL.at* e) {
        delete((void*)(*(int*)e));
        *(int*)e = 0;
    }
}
