/// <summary>
/// Holds one default-values object per basic element kind, each written as its own XML element; the
/// constructor creates all eight, so none is null. GetDefaultValues and SetDefaultValues both
/// switch on Kind minus one and pass the raw pointer to GetData or SetData: 0 circle, 1
/// countersink, 2 arc slot, 3 slot, 4 rectangle, 5 keyhole, 6 EementTapedHoleDefaultValues, 7 and 9
/// line. A result of 8, or anything outside 0 to 9, leaves the element untouched. For example, Kind
/// 3 gives case 2, which is the arc slot. The pointer is dereferenced without a null check.
/// </summary>
public class NewBasicElementDefaultValues
{

    [System.Xml.Serialization.XmlElement("ElementCircleDefaultValues", typeof(NewBasicElementCircleDefaultValues))]
    public NewBasicElementCircleDefaultValues ElementCircleDefaultValues;


    [System.Xml.Serialization.XmlElement("ElementCountersinkDefaultValues", typeof(NewBasicElementCountersinkDefaultValues))]
    public NewBasicElementCountersinkDefaultValues ElementCountersinkDefaultValues;


    [System.Xml.Serialization.XmlElement("ElementSlotDefaultValues", typeof(NewBasicElementSlotDefaultValues))]
    public NewBasicElementSlotDefaultValues ElementSlotDefaultValues;


    [System.Xml.Serialization.XmlElement("ElementArcSlotDefaultValues", typeof(NewBasicElementArcSlotDefaultValues))]
    public NewBasicElementArcSlotDefaultValues ElementArcSlotDefaultValues;


    [System.Xml.Serialization.XmlElement("ElementRectangleDefaultValues", typeof(NewBasicElementRectangleDefaultValues))]
    public NewBasicElementRectangleDefaultValues ElementRectangleDefaultValues;


    [System.Xml.Serialization.XmlElement("ElementKeyholeDefaultValues", typeof(NewBasicElementKeyholeDefaultValues))]
    public NewBasicElementKeyholeDefaultValues ElementKeyholeDefaultValues;


    [System.Xml.Serialization.XmlElement("EementTapedHoleDefaultValues", typeof(NewBasicElementTapedHoleDefaultValues))]
    public NewBasicElementTapedHoleDefaultValues EementTapedHoleDefaultValues;


    [System.Xml.Serialization.XmlElement("ElementLineDefaultValues", typeof(NewBasicElementLineDefaultValues))]
    public NewBasicElementLineDefaultValues ElementLineDefaultValues;


    public NewBasicElementDefaultValues()
    {
        this.ElementCircleDefaultValues = new NewBasicElementCircleDefaultValues();
        this.ElementCountersinkDefaultValues = new NewBasicElementCountersinkDefaultValues();
        this.ElementSlotDefaultValues = new NewBasicElementSlotDefaultValues();
        this.ElementArcSlotDefaultValues = new NewBasicElementArcSlotDefaultValues();
        this.ElementRectangleDefaultValues = new NewBasicElementRectangleDefaultValues();
        this.ElementKeyholeDefaultValues = new NewBasicElementKeyholeDefaultValues();
        this.EementTapedHoleDefaultValues = new NewBasicElementTapedHoleDefaultValues();
        this.ElementLineDefaultValues = new NewBasicElementLineDefaultValues();
    }
    public unsafe void GetDefaultValues(CNewBasicElement* rElement)
    {
        switch (rElement->Kind - 1)
        {
            case 0:
                {
                    this.ElementCircleDefaultValues.GetData(rElement);
                    break;
                }

            case 1:
                {
                    this.ElementCountersinkDefaultValues.GetData(rElement);
                    break;
                }

            case 2:
                {
                    this.ElementArcSlotDefaultValues.GetData(rElement);
                    break;
                }

            case 3:
                {
                    this.ElementSlotDefaultValues.GetData(rElement);
                    break;
                }

            case 4:
                {
                    this.ElementRectangleDefaultValues.GetData(rElement);
                    break;
                }

            case 5:
                {
                    this.ElementKeyholeDefaultValues.GetData(rElement);
                    break;
                }

            case 6:
                {
                    this.EementTapedHoleDefaultValues.GetData(rElement);
                    break;
                }

            case 7:
            case 9:
                {
                    this.ElementLineDefaultValues.GetData(rElement);
                    break;
                }

            case 8:
                {
                    break;
                }
        }
    }
    public unsafe void SetDefaultValues(CNewBasicElement* rElement)
    {
        switch (rElement->Kind - 1)
        {
            case 0:
                {
                    this.ElementCircleDefaultValues.SetData(rElement);
                    break;
                }

            case 1:
                {
                    this.ElementCountersinkDefaultValues.SetData(rElement);
                    break;
                }

            case 2:
                {
                    this.ElementArcSlotDefaultValues.SetData(rElement);
                    break;
                }

            case 3:
                {
                    this.ElementSlotDefaultValues.SetData(rElement);
                    break;
                }

            case 4:
                {
                    this.ElementRectangleDefaultValues.SetData(rElement);
                    break;
                }

            case 5:
                {
                    this.ElementKeyholeDefaultValues.SetData(rElement);
                    break;
                }

            case 6:
                {
                    this.EementTapedHoleDefaultValues.SetData(rElement);
                    break;
                }

            case 7:
            case 9:
                {
                    this.ElementLineDefaultValues.SetData(rElement);
                    break;
                }

            case 8:
                {
                    break;
                }
        }
    }
}
