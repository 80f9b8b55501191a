using System.Runtime.InteropServices;

/// <summary>
/// Native record of a basic element. Its kind is the int at byte 1072.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 1076)]
public struct CNewBasicElement
{
    [FieldOffset(0)]
    public double Diameter;

    [FieldOffset(8)]
    public double Length;

    [FieldOffset(16)]
    public double Width;

    [FieldOffset(24)]
    public double Radius;

    [FieldOffset(32)]
    public double Angle;

    [FieldOffset(1072)]
    public int Kind;
}
