/*
 * Gives each native record a C# type name with no fields, so code can hold typed pointers to it
 * while reading its contents by byte offset. A struct without an explicit Size has sizeof 1, so
 * pointer arithmetic on it steps one byte; the ones given a Size step by that native size instead.
 */
using System.Runtime.InteropServices;

// The program's own native types. The helpers in Module1 reach their fields by byte offset, so they
// are opaque here; a size is given where a stride or an offset in Module1 fixes it.

internal struct CAdsOcxDialog_Pbx { }
internal struct CAufspannCComboBox { }
internal struct CAufspannEdit { }
internal struct CAufspannPosListCtrl { }
internal struct CAufspannpositionDialog { }
internal struct CCamArticle { }
internal struct CCamElementPointer { }
internal struct CCamSurfaces { }
/// <summary>
/// With Size = 104, indexing a CCamVector* steps 104 bytes, so element 3 starts 312 bytes past
/// element 0.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 104)] internal struct CCamVector { }
internal struct CClampPositionArray { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct CClampPresetting { }
internal struct CClampPresetting_Array { }
[StructLayout(LayoutKind.Sequential, Size = 304)] internal struct CContourClamp_Pbx { }
internal struct CCoordinateSystemIdentifer { }
internal struct CCurve { }
/// <summary>
/// sizeof(CCurveElement) is 136, so p + 2 lies 272 bytes past p.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 136)] internal struct CCurveElement { }
internal struct CGeoArcElement { }
internal struct CGeoCurveElement { }
internal struct CGeoLineElement { }
[StructLayout(LayoutKind.Sequential, Size = 96)] internal struct CMachiningSetting { }
internal struct CMachining_Array { }
internal struct CMagazinePlaceIdent { }
[StructLayout(LayoutKind.Sequential, Size = 104)] internal struct CMagazinePlaceMainData { }
internal struct CMagazinePlaceMainDataArray { }
internal struct CNotchCurve { }
internal struct COldMacroData { }
internal struct CPresetting { }
internal struct CPresetting_Array { }
internal struct CProfilDaten { }
internal struct CProfilDaten_pArray { }
internal struct CProfileDataAF500 { }
internal struct CProfileDataPbs { }
internal struct CProfileDataPbx { }
internal struct CProfileDataPbz { }
internal struct CProfilePresetting { }
internal struct CShiftCut { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CStoerkonturVariable { }
internal struct CStoerkonturVariableArray { }
internal struct CToolPlace { }
internal struct CToolPlaceArray { }
internal struct CTringleArray { }
internal struct CVectorArrayWithType { }
/// <summary>
/// With Size = 32, a CVektor* advances 32 bytes per element.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct CVektor { }
internal struct CVektorArray { }
