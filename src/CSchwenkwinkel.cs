using System.Runtime.InteropServices;

/// <summary>
/// Native record of the swivel angles A, B and C.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct CSchwenkwinkel
{
    public double dA;
    public double dB;
    public double dC;
}
