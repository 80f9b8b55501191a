using System.Runtime.InteropServices;

/// <summary>
/// Native record of the coating and colour of one profile side, each held as a CString.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct CCamSurface
{
    public ATL.at CoatingID;
    public ATL.at Coating;
    public ATL.at ColourID;
    public ATL.at Colour;
}
