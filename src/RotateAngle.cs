/// <summary>
/// Three angles A, B and C written as XML attributes. The pointer constructor copies dA, dB and dC
/// from a CSchwenkwinkel; XmlSerializer uses the empty constructor.
/// </summary>
public class RotateAngle
{

    [System.Xml.Serialization.XmlAttribute("Angle_A")]
    public double Angle_A;


    [System.Xml.Serialization.XmlAttribute("Angle_B")]
    public double Angle_B;


    [System.Xml.Serialization.XmlAttribute("Angle_C")]
    public double Angle_C;


    public unsafe RotateAngle(CSchwenkwinkel* rAngle)
    {
        this.Angle_A = rAngle->dA;
        this.Angle_B = rAngle->dB;
        this.Angle_C = rAngle->dC;
    }

    public RotateAngle()
    {
    }
}
