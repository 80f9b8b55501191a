// Stand-in for ATL's CString (ATL.at and ATL.av): each holds the 32-bit address of its
// 0-terminated ANSI text on the native heap, 0 for empty.
using System.Runtime.InteropServices;

namespace ATL {

    [StructLayout(LayoutKind.Sequential)]
    public struct at {
        public int m_pszData;
    }
}

internal partial class Module1 {

    internal static unsafe sbyte* eup(ATL.at* s) { return (sbyte*)(*(int*)(s)); }
}
