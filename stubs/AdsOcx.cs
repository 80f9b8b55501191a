// Stand-in for the ADS ActiveX control (CAdsOcx): the variable handles its PLC has open.
// AdsCreateVarHandle, the stand-in's own setup call, opens one.
using System.Collections.Generic;

internal struct CAdsOcx { }

internal partial class Module1 {

    internal static readonly Dictionary<int, List<int>> AdsOpenHandles = new Dictionary<int, List<int>>();

    private static int lastAdsHandle;

    internal static unsafe int AdsCreateVarHandle(CAdsOcx* e) {
        List<int> open;
        if (!AdsOpenHandles.TryGetValue((int)e, out open)) {
            AdsOpenHandles[(int)e] = open = new List<int>();
        }
        open.Add(++lastAdsHandle);
        return lastAdsHandle;
    }

    /// <summary>
    /// Deletes the variable handle: 0, or 1808 (symbol not found) when it is not open.
    /// </summary>
    internal static unsafe int hhu(CAdsOcx* e, int hVar) {
        List<int> open;
        return AdsOpenHandles.TryGetValue((int)e, out open) && open.Remove(hVar) ? 0 : 1808;
    }
}
