// Stand-in for the MFC, Win32, COM and C++ library types the helpers reach by byte offset.
// They are opaque; the stand-ins that use a field read it by its offset too.

internal struct CObject { }
internal struct CObArray { }
internal struct CWnd { }
internal struct CDialog { }
internal struct CComboBoxEx { }
internal struct CScrollBar { }
internal struct CFont { }
internal struct CImageList { }
internal struct CDataExchange { }
internal struct CArchive { }
internal struct CRuntimeClass { }
internal struct AFX_MSGMAP { }
internal struct CPoint { public int x; public int y; }
internal struct tagMSG { }
internal struct tagNMHDR { }
internal struct tagCREATESTRUCTA { }
internal struct _IMAGELIST { }
internal struct tagVARIANT { }
internal struct _variant_t { }
internal struct _bstr_t { }
internal struct ax { }
internal struct ba { }
internal struct bb { }
internal struct bc { }
internal struct bj { }
internal struct cm { }
internal struct co { }
internal struct cp { }
internal struct cr { }
internal struct cs { }
internal struct da { }
internal struct dd { }
internal struct dn { }
internal struct dp { }
internal struct dq { }
internal struct dt { }
internal struct cw { internal struct CNode { } }

namespace std {
    internal struct ao { }
    internal struct bs { }
    internal struct bu { }
    internal struct bx { }
    internal struct bz { }
    internal struct ca { }
    internal struct cb { }
    internal struct cc { }
    internal struct cg { }
    internal struct ck { }
    internal struct ie { }
    internal struct ig { }
    internal struct ih { }
    internal struct ii { }
}
