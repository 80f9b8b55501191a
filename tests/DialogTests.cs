/*
 * Runs dialog and control handlers on zeroed native window objects registered in Module1's window
 * table. The checks cover focus, fields read at fixed offsets and which key messages reach a
 * window's Messages list. KeyDown builds a message whose first three ints are handle, 256 and key
 * code. Each Messages entry holds message, key and a third value.
 */
using Xunit;

/// <summary>
/// The dialog handlers against the window table of the Win32 stand-in. A CWnd's handle is at +32.
/// </summary>
public unsafe class DialogTests
{
    /// <summary>
    /// Allocates size zeroed bytes and registers them under parent with the control id. Returns the
    /// memory and hands out the new handle.
    /// </summary>
    private static byte* Window(int parent, int id, out int handle, int size = 400)
    {
        byte* wnd = Native.Alloc(size);
        handle = Module1.CreateWindow((CWnd*)wnd, parent, id);
        return wnd;
    }

    private static tagMSG* KeyDown(int hWnd, int key)
    {
        int* msg = (int*)Native.Alloc(28);
        msg[0] = hWnd;
        msg[1] = 256;
        msg[2] = key;
        return (tagMSG*)msg;
    }

    [Fact]
    public void ComboBoxEscAndEnterGiveParentFocus()
    {
        int parent, combo;
        Window(0, 0, out parent);
        CAufspannCComboBox* box = (CAufspannCComboBox*)Window(parent, 1, out combo);

        Module1.Focus = combo;
        Module1.esu(box, 13, 1, 0);
        Assert.Equal(parent, Module1.Focus);
        // Enter moves focus to the parent and leaves the flag at +140 at 0. Esc, below, also sets
        // it to 1.
        Assert.Equal(0, *(int*)((byte*)box + 140));

        Module1.Focus = combo;
        Module1.esu(box, 27, 1, 0);
        Assert.Equal(parent, Module1.Focus);
        Assert.Equal(1, *(int*)((byte*)box + 140));

        *(int*)((byte*)box + 140) = 0;
        // ess returns 0 for key 65 and leaves the flag alone. For Esc it returns 1, sets the flag
        // and sends the key to the combo. That Esc is the combo's first recorded message, so
        // neither esu call nor key 65 reached the window.
        Assert.Equal(0, Module1.ess(box, KeyDown(combo, 65)));
        Assert.Equal(0, *(int*)((byte*)box + 140));
        Assert.Equal(1, Module1.ess(box, KeyDown(combo, 27)));
        Assert.Equal(1, *(int*)((byte*)box + 140));
        Assert.Equal(new[] { 256, 27, 0 }, Module1.Windows[combo].Messages[0]);
    }

    [Fact]
    public void EditKeysAndCreate()
    {
        int parent, edit;
        Window(0, 0, out parent);
        // Message 48 gives the parent the value 0x77, which etf later applies to the edit as its
        // font.
        Module1.SendMessageA(parent, 48, 0x77, 0);
        CAufspannEdit* box = (CAufspannEdit*)Window(parent, 2, out edit);

        foreach (int key in new[] { 13, 46, 27 })
        {
            Assert.Equal(1, Module1.etb(box, KeyDown(edit, key)));
        }
        Assert.Equal(0, Module1.etb(box, KeyDown(edit, 65)));
        Module1.ToggledKeys.Add(17);
        // Key 65 is handled only while 17 is pressed, not when it is merely toggled.
        Assert.Equal(0, Module1.etb(box, KeyDown(edit, 65)));
        Module1.ToggledKeys.Remove(17);
        Module1.PressedKeys.Add(17);
        Assert.Equal(1, Module1.etb(box, KeyDown(edit, 65)));
        Module1.PressedKeys.Remove(17);
        // The recorded keys match exactly the four calls that returned 1.
        Assert.Equal(new[] { 13, 46, 27, 65 }, Module1.Windows[edit].Messages.ConvertAll(m => m[1]));

        *(int*)((byte*)box + 124) = Native.Text("12.5");
        Assert.Equal(0, Module1.etf(box, null));
        Module1.Window window = Module1.Windows[edit];
        Assert.Equal(new object[] { 0x77, "12.5", 0, -1, edit }, new object[] { window.Font, window.Text, window.SelectionStart, window.SelectionEnd, Module1.Focus });
    }

    [Fact]
    public void ClampingPositionDialog()
    {
        int dialogHandle, list, other;
        byte* dialog = Window(0, 0, out dialogHandle);
        // Controls 1677 and 1675 exist only as handles. etj attaches them to the CWnd objects at
        // dialog +160 and +284, and the checks read those handles at +32.
        Module1.CreateWindow(null, dialogHandle, 1677);
        Module1.CreateWindow(null, dialogHandle, 1675);
        int* exchange = (int*)Native.Alloc(8);
        exchange[1] = (int)dialog;

        Module1.etj((CAufspannpositionDialog*)dialog, (CDataExchange*)exchange);
        list = *(int*)(dialog + 160 + 32);
        other = *(int*)(dialog + 284 + 32);
        Assert.Equal(1677, Module1.Windows[list].Id);
        Assert.Equal(1675, Module1.Windows[other].Id);
        Assert.Equal((int)(dialog + 160), (int)Module1.hlh(list));

        Module1.etv((CAufspannpositionDialog*)dialog);
        // etv, etw, etx and ety store 1, 2, 3 and 4 at +156.
        Assert.Equal(1, *(int*)(dialog + 156));
        Module1.etw((CAufspannpositionDialog*)dialog);
        Assert.Equal(2, *(int*)(dialog + 156));
        Module1.etx((CAufspannpositionDialog*)dialog);
        Assert.Equal(3, *(int*)(dialog + 156));
        Module1.ety((CAufspannpositionDialog*)dialog);
        Assert.Equal(4, *(int*)(dialog + 156));
    }

    [Fact]
    public void AdsDialogReleasesOpenHandles()
    {
        int dialogHandle, ocxHandle;
        byte* dialog = Window(0, 0, out dialogHandle, 244);
        CAdsOcx* ocx = (CAdsOcx*)Window(dialogHandle, 1822, out ocxHandle);
        // Offset 200 is skipped. Each listed slot gets its own open handle, and one more handle is
        // kept outside the dialog.
        int[] offsets = { 156, 160, 164, 168, 172, 176, 180, 184, 188, 192, 196, 204, 208, 212, 216, 220, 224, 228, 232, 236, 240 };
        foreach (int offset in offsets)
        {
            *(int*)(dialog + offset) = Module1.AdsCreateVarHandle(ocx);
        }
        int kept = Module1.AdsCreateVarHandle(ocx);
        *(int*)(dialog + 152) = 5;

        Module1.enp((CAdsOcxDialog_Pbx*)dialog);

        // Only the outside handle stays open, so enp released all 21. Eight handle slots and +152
        // are reset to 0, while six keep their old values.
        Assert.Equal(new[] { kept }, Module1.AdsOpenHandles[(int)ocx]);
        foreach (int offset in new[] { 152, 164, 188, 192, 196, 204, 208, 228, 240 })
        {
            Assert.Equal(0, *(int*)(dialog + offset));
        }
        foreach (int offset in new[] { 156, 160, 212, 216, 220, 224 })
        {
            Assert.NotEqual(0, *(int*)(dialog + offset));
        }
    }

    [Fact]
    public void ComboBoxImageList()
    {
        int combo;
        CComboBoxEx* box = (CComboBoxEx*)Window(0, 0, out combo);
        int* images = (int*)Native.Alloc(8);
        images[1] = 0x55;
        // erj returns the list that was set before the call: null the first time, then the list
        // marked 0x55 at +4.
        Assert.True(Module1.erj(box, (CImageList*)images) == null);
        int* previous = (int*)Module1.erj(box, null);
        Assert.Equal(0x55, previous[1]);
    }
}
