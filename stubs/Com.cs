// Stand-in for COM: VARIANT clear and copy, _com_issue_error and the _bstr_t data release. A
// VARIANT is 16 bytes: its type tag at +0, its value at +8.
using System;
using System.Runtime.InteropServices;

internal partial class Module1 {

    internal static unsafe int VariantClear(tagVARIANT* pvarg) {
        *(ushort*)pvarg = 0;
        return 0;
    }

    internal static unsafe int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc) {
        Buffer.MemoryCopy(pvargSrc, pvargDest, 16, 16);
        return 0;
    }

    internal static void _com_issue_error(int hr) { throw new COMException(null, hr); }

    /// <summary>
    /// Counts the reference count at +8 down and frees the data at 0.
    /// </summary>
    internal static unsafe void ewz(uint data) {
        if (--*(int*)(data + 8) == 0) {
            delete((void*)data);
        }
    }
}
