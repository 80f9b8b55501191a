// Stand-in for Win32: a table of windows, each with its handle, attached CWnd, parent, control id,
// text, font, selection, image list and the messages delivered to it; one focus; a set of pressed
// keys; and MultiByteToWideChar. The code that opens the dialogs is not in this part of the
// program, so CreateWindow, the stand-in's own setup call, makes the windows.
using System.Collections.Generic;
using System.Text;

internal partial class Module1 {

    internal class Window {
        public int Handle;
        public int Wnd;
        public int Parent;
        public int Id;
        public string Text = "";
        public int Font;
        public int SelectionStart;
        public int SelectionEnd;
        public int ImageList;
        public readonly List<int[]> Messages = new List<int[]>();
    }

    internal static readonly Dictionary<int, Window> Windows = new Dictionary<int, Window>();

    internal static int Focus;

    internal static readonly HashSet<int> PressedKeys = new HashSet<int>();

    /// <summary>Keys whose toggle bit (the low bit of GetKeyState) is set.</summary>
    internal static readonly HashSet<int> ToggledKeys = new HashSet<int>();

    private static int lastHandle = 0x100;

    /// <summary>
    /// Makes a window, a child of hWndParent (0 for none) with the control id, attaches the CWnd
    /// (null for none) by writing the handle at its +32, and returns the handle.
    /// </summary>
    internal static unsafe int CreateWindow(CWnd* pWnd, int hWndParent, int nID) {
        Window window = new Window { Handle = lastHandle += 4, Wnd = (int)pWnd, Parent = hWndParent, Id = nID };
        Windows[window.Handle] = window;
        if (pWnd != null) {
            *(int*)((byte*)pWnd + 32) = window.Handle;
        }
        return window.Handle;
    }

    internal static int GetFocus() { return Focus; }

    internal static int GetParent(int hWnd) { return Windows[hWnd].Parent; }

    /// <summary>
    /// WM_SETFONT (48) keeps the font, WM_GETFONT (49) returns it, EM_SETSEL (177) keeps the
    /// selection, EM_SCROLLCARET (183) returns 1, CBEM_SETIMAGELIST (1026) keeps the list and
    /// returns the one before.
    /// </summary>
    internal static int SendMessageA(int hWnd, uint Msg, uint wParam, int lParam) {
        Window window = Windows[hWnd];
        switch (Msg) {
            case 48:
                window.Font = (int)wParam;
                return 0;
            case 49:
                return window.Font;
            case 177:
                window.SelectionStart = (int)wParam;
                window.SelectionEnd = lParam;
                return 0;
            case 183:
                return 1;
            case 1026:
                int previous = window.ImageList;
                window.ImageList = lParam;
                return previous;
        }
        return 0;
    }

    internal static unsafe int SendMessageA(int hWnd, uint Msg, uint wParam, _IMAGELIST* lParam) {
        return SendMessageA(hWnd, Msg, wParam, (int)lParam);
    }

    internal static unsafe int TranslateMessage(tagMSG* lpMsg) { return 0; }

    /// <summary>
    /// Delivers the message (+0 hWnd, +4 message, +8 wParam, +12 lParam) to its window.
    /// </summary>
    internal static unsafe int DispatchMessageA(tagMSG* lpMsg) {
        int* msg = (int*)lpMsg;
        Windows[msg[0]].Messages.Add(new[] { msg[1], msg[2], msg[3] });
        return 0;
    }

    internal static short GetKeyState(int nVirtKey) {
        return (short)((PressedKeys.Contains(nVirtKey) ? unchecked((short)0x8000) : 0) | (ToggledKeys.Contains(nVirtKey) ? 1 : 0));
    }

    /// <summary>
    /// cbMultiByte -1 counts the text up to and with its terminator; cchWideChar 0 asks for the
    /// size; a short buffer gives 0. Code page 3 is the machine's default encoding.
    /// </summary>
    internal static unsafe int MultiByteToWideChar(uint CodePage, uint dwFlags, sbyte* lpMultiByteStr, int cbMultiByte, ushort* lpWideCharStr, int cchWideChar) {
        if (lpMultiByteStr == null || cbMultiByte == 0 || cchWideChar < 0) {
            return 0;
        }
        if (cbMultiByte == -1) {
            cbMultiByte = 1;
            while (lpMultiByteStr[cbMultiByte - 1] != 0) {
                cbMultiByte++;
            }
        }
        Encoding encoding = CodePage == 3 ? Encoding.Default : Encoding.GetEncoding((int)CodePage);
        int count = encoding.GetCharCount((byte*)lpMultiByteStr, cbMultiByte);
        if (cchWideChar == 0) {
            return count;
        }
        if (cchWideChar < count) {
            return 0;
        }
        return encoding.GetChars((byte*)lpMultiByteStr, cbMultiByte, (char*)lpWideCharStr, cchWideChar);
    }
}
