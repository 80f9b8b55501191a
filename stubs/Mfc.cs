// Stand-in for MFC: its exceptions, the CArray instances' SetSize and destructors, the CPlex chain,
// CArchive's byte transfer, runtime classes, and the CWnd, CFont and CImageList calls, which work
// on the window table of the Win32 stand-in (stubs/Win32.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

internal partial class Module1 {

    internal static void AfxThrowMemoryException() { throw new OutOfMemoryException(); }

    internal static void AfxThrowInvalidArgException() { throw new ArgumentException(); }

    internal static void AfxThrowOleException(int hr) { throw new COMException(null, hr); }

    internal static void AfxThrowArchiveException(int cause, int name) {
        throw new IOException("archive exception, cause " + cause);
    }

    /// <summary>
    /// CArray::SetSize: +4 buffer address, +8 size, +12 capacity, +16 grow-by, as 32-bit ints. New
    /// elements are zeroed; growing past the capacity moves the elements to a new block and frees
    /// the old; 0 frees the buffer. growBy -1 keeps the grow-by.
    /// </summary>
    private static unsafe void SetArraySize(void* array, int newSize, int growBy, int elementSize) {
        int* a = (int*)array;
        if (growBy >= 0) {
            a[4] = growBy;
        }
        if (newSize == 0) {
            FreeArray(array);
            return;
        }
        if (newSize > a[3]) {
            int capacity = newSize;
            if (a[1] != 0) {
                int step = a[4] != 0 ? a[4] : Math.Min(1024, Math.Max(4, a[2] / 8));
                capacity = Math.Max(newSize, a[3] + step);
            }
            byte* block = (byte*)@new((uint)(capacity * elementSize));
            if (block == null) {
                AfxThrowMemoryException();
            }
            if (a[1] != 0) {
                Buffer.MemoryCopy((void*)a[1], block, (long)capacity * elementSize, (long)a[2] * elementSize);
                delete((void*)a[1]);
            }
            a[1] = (int)block;
            a[3] = capacity;
        }
        for (long i = (long)a[2] * elementSize; i < (long)newSize * elementSize; i++) {
            ((byte*)a[1])[i] = 0;
        }
        a[2] = newSize;
    }

    private static unsafe void FreeArray(void* array) {
        int* a = (int*)array;
        delete((void*)a[1]);
        a[1] = 0;
        a[2] = 0;
        a[3] = 0;
    }

    internal static unsafe void eqn(cm* e, int nNewSize, int nGrowBy) { SetArraySize(e, nNewSize, nGrowBy, 32); }

    internal static unsafe void eqw(dd* e, int nNewSize, int nGrowBy) { SetArraySize(e, nNewSize, nGrowBy, 8); }

    internal static unsafe void eqx(dn* e, int nNewSize, int nGrowBy) { SetArraySize(e, nNewSize, nGrowBy, 16); }

    internal static unsafe void eqz(dp* e, int nNewSize, int nGrowBy) { SetArraySize(e, nNewSize, nGrowBy, 96); }

    internal static unsafe void erc(dt* e, int nNewSize, int nGrowBy) { SetArraySize(e, nNewSize, nGrowBy, 136); }

    internal static unsafe void eug(co* e, int nNewSize, int nGrowBy) { SetArraySize(e, nNewSize, nGrowBy, 24); }

    internal static unsafe void eoi(cm* e) { FreeArray(e); }

    internal static unsafe void eom(cr* e) { FreeArray(e); }

    internal static unsafe void eon(cs* e) { FreeArray(e); }

    internal static unsafe void eot(da* e) { FreeArray(e); }

    internal static unsafe void eoy(dd* e) { FreeArray(e); }

    internal static unsafe void epe(dn* e) { FreeArray(e); }

    internal static unsafe void epg(dp* e) { FreeArray(e); }

    internal static unsafe void eph(dq* e) { FreeArray(e); }

    internal static unsafe void epj(dt* e) { FreeArray(e); }

    internal static unsafe void eub(co* e) { FreeArray(e); }

    internal static unsafe void hja(CObArray* e) { FreeArray(e); }

    /// <summary>
    /// CPlex::FreeDataChain: the first int of each block is the next block's address.
    /// </summary>
    internal static unsafe void hjj(int pPlex) {
        while (pPlex != 0) {
            int next = *(int*)pPlex;
            delete((void*)pPlex);
            pPlex = next;
        }
    }

    /// <summary>
    /// The archive's buffer: the current address at +40 and the end at +44.
    /// </summary>
    internal static unsafe void hhi(CArchive* ar, void* lpBuf, uint nMax) {
        int* cur = (int*)((byte*)ar + 40);
        if (nMax > (uint)(*(int*)((byte*)ar + 44) - *cur)) {
            AfxThrowArchiveException(1, 0);
        }
        Buffer.MemoryCopy(lpBuf, (void*)*cur, nMax, nMax);
        *cur += (int)nMax;
    }

    internal static unsafe uint hhh(CArchive* ar, void* lpBuf, uint nMax) {
        int* cur = (int*)((byte*)ar + 40);
        uint n = Math.Min(nMax, (uint)(*(int*)((byte*)ar + 44) - *cur));
        Buffer.MemoryCopy((void*)*cur, lpBuf, nMax, n);
        *cur += (int)n;
        return n;
    }

    private static int hnoClass;

    private static int hocClass;

    internal static unsafe CRuntimeClass* hno() { return (CRuntimeClass*)StaticObject(ref hnoClass, 24); }

    internal static unsafe CRuntimeClass* hoc() { return (CRuntimeClass*)StaticObject(ref hocClass, 24); }

    /// <summary>
    /// CWnd::FromHandle: the CWnd attached to the window, null when there is none.
    /// </summary>
    internal static unsafe CWnd* hlh(int hWnd) {
        Window window;
        return Windows.TryGetValue(hWnd, out window) ? (CWnd*)window.Wnd : null;
    }

    internal static unsafe void hlq(CWnd* e) { Focus = *(int*)((byte*)e + 32); }

    internal static unsafe void hlk(CWnd* e, sbyte* lpszString) {
        Windows[*(int*)((byte*)e + 32)].Text = new string(lpszString);
    }

    internal static unsafe CWnd* hhn(CWnd* e, int nID) {
        foreach (Window window in Windows.Values) {
            if (window.Parent == *(int*)((byte*)e + 32) && window.Id == nID) {
                return (CWnd*)window.Wnd;
            }
        }
        return null;
    }

    /// <summary>
    /// Attaches the child of the dialog at pDX+4 that has the id to the control, once.
    /// </summary>
    internal static unsafe void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl) {
        int* hWnd = (int*)((byte*)rControl + 32);
        if (*hWnd != 0) {
            return;
        }
        int dialog = *(int*)(*(int*)((byte*)pDX + 4) + 32);
        foreach (Window window in Windows.Values) {
            if (window.Parent == dialog && window.Id == nIDC) {
                *hWnd = window.Handle;
                window.Wnd = (int)rControl;
                return;
            }
        }
        AfxThrowInvalidArgException();
    }

    private static readonly Dictionary<int, int> fonts = new Dictionary<int, int>();

    private static readonly Dictionary<int, int> imageLists = new Dictionary<int, int>();

    /// <summary>
    /// The object holding the handle at +4, made on first use; null for handle 0.
    /// </summary>
    private static unsafe void* FromHandle(Dictionary<int, int> objects, int handle) {
        if (handle == 0) {
            return null;
        }
        int address;
        if (!objects.TryGetValue(handle, out address)) {
            address = (int)@new(8);
            *(int*)address = 0;
            *(int*)(address + 4) = handle;
            objects[handle] = address;
        }
        return (void*)address;
    }

    internal static unsafe CFont* hma(int hFont) { return (CFont*)FromHandle(fonts, hFont); }

    internal static unsafe CImageList* hna(int hImageList) { return (CImageList*)FromHandle(imageLists, hImageList); }

    internal static unsafe int hlx(CWnd* e) { return 0; }

    internal static unsafe void hlu(CWnd* e, uint nSBCode, uint nPos, CScrollBar* pScrollBar) { }

    internal static unsafe void hlv(CWnd* e, uint nSBCode, uint nPos, CScrollBar* pScrollBar) { }

    internal static unsafe int hlw(CWnd* e, tagMSG* pMsg) { return 0; }

    internal static unsafe int hmg(CDialog* e, tagMSG* pMsg) { return 0; }

    internal static unsafe void hli(CWnd* e) { }

    internal static unsafe void hlp(CWnd* e, int nID) { }

    internal static unsafe int hlj(CWnd* e) { return 1; }
}
