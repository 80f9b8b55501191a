/*
 * Static helpers that work on native object layouts through raw byte offsets, with pointers stored
 * as 32-bit ints and cast back. The arrays handled here share one layout: a data pointer at offset
 * 4 and an element count at offset 8. Accessors check the index against that count and throw
 * through AfxThrowInvalidArgException. Assignment routines first resize the destination to the
 * source count and then copy element by element with a fixed stride. Other helpers copy composite
 * records field by field, move int arrays through a CArchive in chunks, manage VARIANT and string
 * handles, and handle keys, scrolling, focus and creation for list, combo box, edit and dialog
 * windows whose message maps are backed by the four static ints at the end.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1 {


    internal static unsafe void delete(void* A_0, void* A_1) { }


    /// <summary>
    /// Turns a failing HRESULT into an MFC exception. The out-of-memory code goes to
    /// AfxThrowMemoryException and any other value goes to AfxThrowOleException, so callers must
    /// pass only failure codes: the method throws for every code it receives.
    /// </summary>
    internal static unsafe void efo(int hr) {
        if (hr == unchecked((int)0x8007000E)) {
            // out of memory
            AfxThrowMemoryException();
        }

        // OLE error
        AfxThrowOleException(hr);
    }

    /// <summary>
    /// Returns the address of slot nIndex in a CObArray whose element pointers are 4 bytes wide.
    /// Valid indexes run from 0 to count-1. For example, with count 5, index 3 yields data+12,
    /// while index 5 or -1 throws. The null return after the throw is not reached in normal flow.
    /// </summary>
    internal static unsafe CObject** egv(CObArray* e, int nIndex) {//Arrays


        if (nIndex >= 0 && nIndex < (*(int*)((byte*)(e) + 8)))
            return (CObject**)(&((((byte*)(*(int*)((byte*)(e) + 4)))))[nIndex * 4]);
        AfxThrowInvalidArgException();

        return null;//Ergebnis
    }

    internal static unsafe void egw(CObject* e) { }

    internal static unsafe void egx(void* p) { Module1.delete(p); }

    internal static unsafe void* egy(uint nSize) { return Module1.@new(nSize); }

    /// <summary>
    /// Registers the empty ehc with _atexit_m so it runs at module exit.
    /// </summary>
    internal static unsafe void ehb() { _atexit_m(&ehc); }

    /// <summary>
    /// Clears the wrapped VARIANT; the HRESULT that VariantClear returns is not checked here.
    /// </summary>
    internal static unsafe void ehn(_variant_t* e) {
        VariantClear((tagVARIANT*)(e));
    }

    /// <summary>
    /// Forwards to eoi; eil below does the same for CVectorArrayWithType, so both types are handled
    /// with one memory layout.
    /// </summary>
    internal static unsafe void ehr(CVektorArray* e) { Module1.eoi((cm*)(e)); }

    internal static unsafe void ehx(ax* e) { Module1.hja((CObArray*)(e)); }
    /// <summary>
    /// Assignment for a 24-byte record. The field at +4 is assigned through hhc and the VARIANT at
    /// +8 through VariantCopy. A negative HRESULT is raised with _com_issue_error after the first
    /// field has already changed. Returns e so that evp and evq can use it per element.
    /// </summary>
    internal static unsafe CStoerkonturVariable* eia(CStoerkonturVariable* e, CStoerkonturVariable* StoerkonturVariable) {
        Module1.hhc((ATL.at*)((byte*)(e) + 4), (ATL.at*)((byte*)(StoerkonturVariable) + 4));

        int hr = VariantCopy((tagVARIANT*)(((byte*)(e) + 8)), (tagVARIANT*)(((byte*)(StoerkonturVariable) + 8)));

        if (hr < 0)
            _com_issue_error(hr);
        return e;
    }

    internal static unsafe void eif(CToolPlaceArray* e) { Module1.eom((cr*)(e)); }

    internal static unsafe void eih(CTringleArray* e) { Module1.eon((cs*)(e)); }

    internal static unsafe void eij(CToolPlace* e) { }

    internal static unsafe void eil(CVectorArrayWithType* e) { Module1.eoi((cm*)(e)); }

    internal static unsafe void eje(CMagazinePlaceMainDataArray* e) { Module1.eot((da*)(e)); }

    internal static unsafe void eji(ba* e) { Module1.hja((CObArray*)(e)); }

    internal static unsafe void ejl(bb* e) { Module1.hja((CObArray*)(e)); }

    /// <summary>
    /// Assigns a whole array by forwarding to eox, which resizes the destination and copies the
    /// doubles.
    /// </summary>
    internal static unsafe CClampPositionArray* ejn(CClampPositionArray* e, CClampPositionArray* rClampPositionArray) {
        Module1.eox((dd*)(e), (dd*)(rClampPositionArray));
        return e;
    }

    internal static unsafe void ejp(CClampPositionArray* e) { Module1.eoy((dd*)(e)); }

    /// <summary>
    /// ejr, ejt, ejv and ejx all forward to hky, which is empty, so these four calls do nothing
    /// here.
    /// </summary>
    internal static unsafe void ejr(CProfileDataPbx* e) { Module1.hky((CProfilDaten*)(e)); }

    internal static unsafe void ejt(CProfileDataPbs* e) { Module1.hky((CProfilDaten*)(e)); }

    internal static unsafe void ejv(CProfileDataPbz* e) { Module1.hky((CProfilDaten*)(e)); }

    internal static unsafe void ejx(CProfileDataAF500* e) { Module1.hky((CProfilDaten*)(e)); }

    /// <summary>
    /// Copies the three fields at +4, +8 and +12 through hhc, then the doubles at +16, +24 and +32
    /// as plain values. The first four bytes of e are left unchanged.
    /// </summary>
    internal static unsafe CCamArticle* ekr(CCamArticle* e, CCamArticle* CamArticle) {
        Module1.hhc((ATL.at*)((byte*)(e) + 4), (ATL.at*)((byte*)(CamArticle) + 4));
        Module1.hhc((ATL.at*)((byte*)(e) + 8), (ATL.at*)((byte*)(CamArticle) + 8));
        Module1.hhc((ATL.at*)((byte*)(e) + 12), (ATL.at*)((byte*)(CamArticle) + 12));
        (*(double*)((byte*)(e) + 16)) = (*(double*)((byte*)(CamArticle) + 16));
        (*(double*)((byte*)(e) + 24)) = (*(double*)((byte*)(CamArticle) + 24));
        (*(double*)((byte*)(e) + 32)) = (*(double*)((byte*)(CamArticle) + 32));
        return e;
    }

    internal static unsafe void ekx(CCamElementPointer* e) { }

    /// <summary>
    /// Only the field at +8 is passed to hhb; the rest of the object is untouched.
    /// </summary>
    internal static unsafe void ela(CCoordinateSystemIdentifer* e) { Module1.hhb((ATL.at*)((byte*)(e) + 8)); }

    /// <summary>
    /// Assigns two embedded arrays: the one at +4 with CClampPresetting elements and the one at +24
    /// with CMachiningSetting elements. Each block is skipped when source and destination are the
    /// same array. The source count drives both the resize (eqx or eqz, with -1 as the third
    /// argument) and the element copy that follows.
    /// </summary>
    internal static unsafe CPresetting* ell(CPresetting* e, CPresetting* Presetting) {
        dn* pSrcClamps = (dn*)((byte*)(Presetting) + 4);
        dn* pDestClamps = (dn*)((byte*)(e) + 4);
        if ((nint)(pDestClamps) != (nint)(pSrcClamps)) {
            Module1.eqx(pDestClamps, (*(int*)((byte*)(pSrcClamps) + 8)), -1);
            Module1.eqy((CClampPresetting*)(*(int*)((byte*)(pDestClamps) + 4)), (CClampPresetting*)(*(int*)((byte*)(pSrcClamps) + 4)), (*(int*)((byte*)(pSrcClamps) + 8)));
        }
        dp* pSrcMachinings = (dp*)((byte*)(Presetting) + 24);
        dp* pDestMachinings = (dp*)((byte*)(e) + 24);
        if ((nint)(pDestMachinings) != (nint)(pSrcMachinings)) {
            Module1.eqz(pDestMachinings, (*(int*)((byte*)(pSrcMachinings) + 8)), -1);
            Module1.era((CMachiningSetting*)(*(int*)((byte*)(pDestMachinings) + 4)), (CMachiningSetting*)(*(int*)((byte*)(pSrcMachinings) + 4)), (*(int*)((byte*)(pSrcMachinings) + 8)));
        }
        return e;
    }

    internal static unsafe void eln(CClampPresetting_Array* e) { Module1.epe((dn*)(e)); }

    internal static unsafe void elo(CMachining_Array* e) { Module1.epg((dp*)(e)); }

    /// <summary>
    /// Runs the CPresetting assignment for the shared part first. It then copies the double at +48
    /// and the vector array at +56 in the same resize-then-copy order.
    /// </summary>
    internal static unsafe CProfilePresetting* els(CProfilePresetting* e, CProfilePresetting* Presetting) {
        //Assignment operator
        Module1.ell((CPresetting*)(e), (CPresetting*)(Presetting));
        (*(double*)((byte*)(e) + 48)) = (*(double*)((byte*)(Presetting) + 48));
        cm* pSrcVectors = (cm*)((byte*)(Presetting) + 56);
        cm* pDestVectors = (cm*)((byte*)(e) + 56);
        if ((nint)(pDestVectors) != (nint)(pSrcVectors)) {
            Module1.eqn(pDestVectors, (*(int*)((byte*)(pSrcVectors) + 8)), -1);
            Module1.eqo((CVektor*)(*(int*)((byte*)(pDestVectors) + 4)), (CVektor*)(*(int*)((byte*)(pSrcVectors) + 4)), (*(int*)((byte*)(pSrcVectors) + 8)));
        }
        return e;
    }

    internal static unsafe void elx(CCurve* e) { Module1.epj((dt*)(e)); }

    /// <summary>
    /// Copies three 104-byte CCamVector blocks at offsets 0, 104 and 208 through hkq; eml copies
    /// only the first two.
    /// </summary>
    internal static unsafe CGeoArcElement* emi(CGeoArcElement* e, CGeoArcElement* GeoArcElement) {
        Module1.hkq((CCamVector*)(e), (CCamVector*)(GeoArcElement));
        Module1.hkq((CCamVector*)((byte*)(e) + 104), (CCamVector*)((byte*)(GeoArcElement) + 104));
        Module1.hkq((CCamVector*)((byte*)(e) + 208), (CCamVector*)((byte*)(GeoArcElement) + 208));
        return e;
    }

    internal static unsafe CGeoLineElement* eml(CGeoLineElement* e, CGeoLineElement* GeoLineElement) {
        Module1.hkq((CCamVector*)(e), (CCamVector*)(GeoLineElement));
        Module1.hkq((CCamVector*)((byte*)(e) + 104), (CCamVector*)((byte*)(GeoLineElement) + 104));
        return e;
    }

    /// <summary>
    /// Copies the type at +8 and then only the payload that type selects. Type 1 copies the arc
    /// element at +16, type 2 copies the line element at +328, and any other value copies no
    /// geometry. For example, a source of type 2 leaves the arc bytes of e as they were.
    /// </summary>
    internal static unsafe CGeoCurveElement* emn(CGeoCurveElement* e, CGeoCurveElement* GeoCurveElement) {
        int nType = (*(int*)((byte*)(GeoCurveElement) + 8));
        (*(int*)((byte*)(e) + 8)) = (nType);
        if (nType != 1) {
            if (nType == 2) {
                CGeoLineElement* pSrcLine = (CGeoLineElement*)((byte*)(GeoCurveElement) + 328);
                CGeoLineElement* pDestLine = (CGeoLineElement*)((byte*)(e) + 328);
                Module1.hkq((CCamVector*)(pDestLine), (CCamVector*)(pSrcLine));
                Module1.hkq((CCamVector*)((byte*)(pDestLine) + 104), (CCamVector*)((byte*)(pSrcLine) + 104));
            }
        }
        else {
            Module1.emi((CGeoArcElement*)((byte*)(e) + 16), (CGeoArcElement*)((byte*)(GeoCurveElement) + 16));
        }
        return e;
    }

    /// <summary>
    /// Copies the fields at 0 and +4 through hhc, then the int at +8 and the bool at +12 directly.
    /// </summary>
    internal static unsafe COldMacroData* ems(COldMacroData* e, COldMacroData* OldMacroData) {
        Module1.hhc((ATL.at*)(e), (ATL.at*)(OldMacroData));
        Module1.hhc((ATL.at*)((byte*)(e) + 4), (ATL.at*)((byte*)(OldMacroData) + 4));
        (*(int*)((byte*)(e) + 8)) = (*(int*)((byte*)(OldMacroData) + 8));
        (*(bool*)((byte*)(e) + 12)) = (*(bool*)((byte*)(OldMacroData) + 12));
        return e;
    }

    /// <summary>
    /// The int at +24 and the vector at +32 are copied first. The element array that starts at
    /// offset 0 of the curve is then resized to the source count and filled with 136-byte elements,
    /// unless both pointers are the same object.
    /// </summary>
    internal static unsafe CNotchCurve* emu(CNotchCurve* e, CNotchCurve* NotchCurve) {
        (*(int*)((byte*)(e) + 24)) = (*(int*)((byte*)(NotchCurve) + 24));
        Module1.hjy((CVektor*)((byte*)(e) + 32), (CVektor*)((byte*)(NotchCurve) + 32));
        if ((nint)(e) != (nint)(NotchCurve)) {
            Module1.erc((dt*)(e), (*(int*)((byte*)(NotchCurve) + 8)), -1);
            Module1.erd((CCurveElement*)(*(int*)((byte*)(e) + 4)), (CCurveElement*)(*(int*)((byte*)(NotchCurve) + 4)), (*(int*)((byte*)(NotchCurve) + 8)));
        }
        return e;
    }

    internal static unsafe void ena(CShiftCut* e) { }

    internal static unsafe void ene(CPresetting_Array* e) { Module1.eph((dq*)(e)); }

    /// <summary>
    /// Zeroes both words, then stores the value returned by eob in the first. enr initializes
    /// std.bs the same way and ignores its extra arguments.
    /// </summary>
    internal static unsafe CCamSurfaces* eng(CCamSurfaces* e) {
        (*(int*)(e)) = (0);
        (*(int*)((byte*)(e) + 4)) = (0);
        *(int*)e = (int)(Module1.eob((std.ca*)(e)));
        return e;
    }

    /// <summary>
    /// Asks hhn for an object using 1822 and does nothing when it returns null. Otherwise each
    /// nonzero int at twenty-one fixed offsets between 156 and 240 is passed to hhu together with
    /// that object. Afterwards a subset of those slots and the int at 152 are set to 0.
    /// </summary>
    internal static unsafe void enp(CAdsOcxDialog_Pbx* e) {
        CAdsOcx* pAdsOcx = (CAdsOcx*)(Module1.hhn((CWnd*)(e), 1822));
        if (pAdsOcx != null) {
            int nControl;
            nControl = (*(int*)((byte*)(e) + 160));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 156));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 192));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 196));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 204));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 164));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 168));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 172));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 176));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 180));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 184));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 188));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 208));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 212));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 216));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 220));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 224));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 228));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 232));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 236));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            nControl = (*(int*)((byte*)(e) + 240));
            if (nControl != 0) {
                hhu(pAdsOcx, nControl);
            }
            (*(int*)((byte*)(e) + 192)) = (0);
            (*(int*)((byte*)(e) + 196)) = (0);
            (*(int*)((byte*)(e) + 204)) = (0);
            (*(int*)((byte*)(e) + 164)) = (0);
            (*(int*)((byte*)(e) + 168)) = (0);
            (*(int*)((byte*)(e) + 172)) = (0);
            (*(int*)((byte*)(e) + 176)) = (0);
            (*(int*)((byte*)(e) + 180)) = (0);
            (*(int*)((byte*)(e) + 184)) = (0);
            (*(int*)((byte*)(e) + 188)) = (0);
            (*(int*)((byte*)(e) + 208)) = (0);
            (*(int*)((byte*)(e) + 228)) = (0);
            (*(int*)((byte*)(e) + 232)) = (0);
            (*(int*)((byte*)(e) + 236)) = (0);
            (*(int*)((byte*)(e) + 240)) = (0);
            (*(int*)((byte*)(e) + 152)) = (0);
        }
    }

    /// <summary>
    /// Deletes the pointer held in the first word; env below deletes the given node.
    /// </summary>
    internal static unsafe void enq(std.bu* e) { Module1.delete((void*)(*(int*)(e))); }

    internal static unsafe std.bs* enr(std.bs* e, std.bx* _Parg, std.bz* _Al) {
        (*(int*)(e)) = (0);
        (*(int*)((byte*)(e) + 4)) = (0);
        *(int*)e = (int)(Module1.eob((std.ca*)(e)));
        return e;
    }

    /// <summary>
    /// Copies the node pointer from the first word of e into the iterator i and returns i.
    /// </summary>
    internal static unsafe std.cb* ent(std.bs* e, std.cb* i) { (*(int*)(i)) = (*(int*)(e)); return i; }

    internal static unsafe void env(std.ca* e, std.cc* _Pnode) { Module1.delete((void*)_Pnode); }

    /// <summary>
    /// Two iterators are equal when their first words match; evm does the same for std.ie.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool enx(std.ao* e, std.ao* _Right) { return (*(int*)(e)) == (*(int*)(_Right)); }

    /// <summary>
    /// Stores the node in the iterator and ignores the list argument; evo works the same way.
    /// </summary>
    internal static unsafe std.ck* eoc(std.ck* e, std.cc* _Pnode, std.cg* _Plist) { (*(int*)(e)) = (int)(_Pnode); return e; }

    /// <summary>
    /// Zeroes the words at 4, 8, 12 and 16, then hands the value at 20 to hjj before clearing it,
    /// so a second call passes 0 to hjj.
    /// </summary>
    internal static unsafe void eor(cw* e) {
        cw.CNode* pNode = (cw.CNode*)(*(int*)((byte*)(e) + 4));
        if (pNode != null) {
            do {
                pNode = (cw.CNode*)(*(int*)(pNode));
            } while (pNode != null);
        }
        (*(int*)((byte*)(e) + 12)) = (0);
        (*(int*)((byte*)(e) + 16)) = (0);
        (*(int*)((byte*)(e) + 8)) = (0);
        (*(int*)((byte*)(e) + 4)) = (0);
        Module1.hjj((*(int*)((byte*)(e) + 20)));
        (*(int*)((byte*)(e) + 20)) = (0);
    }

    /// <summary>
    /// Assigns a double array by resizing the destination to the source count through eqw and then
    /// copying the doubles one at a time. A nonzero count with either buffer null throws, and
    /// self-assignment does nothing. For example, a 3-element source leaves the destination at size
    /// 3 with 24 bytes copied.
    /// </summary>
    internal static unsafe void eox(dd* e, dd* src) {
        int nCount;
        double* pData;
        double* pSrcData;

        if ((nint)(e) != (nint)(src))
        {
            Module1.eqw(e, (*(int*)((byte*)(src) + 8)), -1);
            nCount = (*(int*)((byte*)(src) + 8));
            pSrcData = (double*)(*(int*)((byte*)(src) + 4));
            pData = (double*)(*(int*)((byte*)(e) + 4));
            if (nCount != 0)
            {
                if (pData == null || pSrcData == null)
                    AfxThrowInvalidArgException();
                do
                {
                    nCount--;
                    *pData = *pSrcData;
                    pData = (double*)(((byte*)(pData)) + (sizeof(double)));
                    pSrcData = (double*)(((byte*)(pSrcData)) + (sizeof(double)));
                } while (nCount != 0);
            }
        }
    }

    /// <summary>
    /// epd and epf run the same resize-then-copy steps as the two array blocks inside ell, as
    /// separate calls.
    /// </summary>
    internal static unsafe void epd(dn* e, dn* src) {
        if ((nint)(e) != (nint)(src))
        {
            Module1.eqx(e, (*(int*)((byte*)(src) + 8)), -1);
            Module1.eqy((CClampPresetting*)(*(int*)((byte*)(e) + 4)), (CClampPresetting*)(*(int*)((byte*)(src) + 4)), (*(int*)((byte*)(src) + 8)));
        }
    }

    internal static unsafe void epf(dp* e, dp* src) {
        if ((nint)(e) != (nint)(src))
        {
            Module1.eqz(e, (*(int*)((byte*)(src) + 8)), -1);
            Module1.era((CMachiningSetting*)(*(int*)((byte*)(e) + 4)), (CMachiningSetting*)(*(int*)((byte*)(src) + 4)), (*(int*)((byte*)(src) + 8)));
        }
    }

    /// <summary>
    /// Allocates raw storage for _Count nodes of 40 bytes each; a zero count returns null without
    /// allocating. The cap of 107374182 keeps _Count*40 within 32 bits: 107374182*40 is 4294967280,
    /// while one more node would wrap past 4294967295. On an oversized count or a failed
    /// allocation, hkv is called and null is returned.
    /// </summary>
    internal static unsafe std.cc* epm(uint _Count, std.cc* __unnamed001) {
        void* pNodes = null;
        if (_Count != 0)
        {
            if (_Count > 107374182u || (pNodes = Module1.@new(_Count * 40)) == null)
            {
                Module1.hkv();
                return null;
            }
        }
        return (std.cc*)(pNodes);
    }

    /// <summary>
    /// Copies nCount 32-byte CVektor values through hjy. The byte distance nDiff between the
    /// buffers stays fixed, so only pSrc advances and each destination is found at pSrc+nDiff. For
    /// example, dest at 1000 and src at 600 give nDiff 400, so the third element goes from 664 to
    /// 1064. era, erd and evq use the same pattern with strides 96, 136 and 24.
    /// </summary>
    internal static unsafe void eqo(CVektor* pDest, CVektor* pSrc, int nCount) {
        if (nCount != 0)
        {
            if (pDest == null || pSrc == null)
            {
                AfxThrowInvalidArgException();
            }
            int nDiff = (int)((byte*)(pDest) - (byte*)(pSrc));
            do
            {
                --nCount;
                Module1.hjy((CVektor*)(((byte*)(nDiff + ((byte*)(pSrc))))), pSrc);
                pSrc = (CVektor*)(((byte*)(pSrc)) + 32);
            }
            while (nCount != 0);
        }
    }

    /// <summary>
    /// Moves nCount ints to or from the archive, and bit 0 of the int at +24 picks the branch. When
    /// the bit is clear, chunks are passed to hhi; when it is set, chunks are filled from hhh. A
    /// chunk holds at most 536870911 elements, so its byte size of 2147483644 fits in a signed
    /// 32-bit length.
    /// </summary>
    internal static unsafe void eqs(CArchive* ar, int* pElements, int nCount) {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint nRead;
        uint nLeft;
        uint nWrite;

        if (((*(int*)((byte*)(ar) + 24)) & 1) == 0)
        {
            nLeft = (uint)nCount;
            for (int* p = pElements; nLeft > 0; )
            {
                uint nMaxCount = 536870911u;
                nWrite = nLeft < nMaxCount ? nLeft : nMaxCount;
                Module1.hhi(ar, (void*)p, (nWrite * 4));
                nLeft -= nWrite;
                p = (int*)(((byte*)(p)) + (int)(nWrite * 4));
            }
        }
        else
        {
            nLeft = (uint)nCount;
            for (int* p = pElements; nLeft > 0; )
            {
                uint nMaxCount = 536870911u;
                nRead = nLeft < nMaxCount ? nLeft : nMaxCount;
                // A chunk that returns fewer bytes than requested raises AfxThrowArchiveException.
                if (Module1.hhh(ar, (void*)p, (nRead * 4)) != (nRead * 4))
                {
                    AfxThrowArchiveException(3, 0);
                    break;
                }
                nLeft -= nRead;
                p = (int*)(((byte*)(p)) + (int)(nRead * 4));
            }
        }
    }

    /// <summary>
    /// Copies only the double at +8 of each 16-byte CClampPresetting, so the first 8 bytes of every
    /// destination element keep their old value. For nCount 2, the doubles at +8 and +24 are
    /// copied.
    /// </summary>
    internal static unsafe void eqy(CClampPresetting* pDest, CClampPresetting* pSrc, int nCount) {
        if (nCount != 0)
        {
            if (pDest == null || pSrc == null)
            {
                AfxThrowInvalidArgException();
            }
            double* pSrcValue = (double*)((byte*)(pSrc) + 8);
            double* pDestValue = (double*)((byte*)(pDest) + 8);
            do
            {
                --nCount;
                (*pDestValue) = (*pSrcValue);
                pDestValue = (double*)(((byte*)(pDestValue)) + 16);
                pSrcValue = (double*)(((byte*)(pSrcValue)) + 16);
            }
            while (nCount != 0);
        }
    }

    internal static unsafe void era(CMachiningSetting* pDest, CMachiningSetting* pSrc, int nCount) {
        if (nCount != 0)
        {
            if (pDest == null || pSrc == null)
            {
                AfxThrowInvalidArgException();
            }
            int nDiff = (int)((byte*)(pDest) - (byte*)(pSrc));
            do
            {
                --nCount;
                Module1.hhz((CMachiningSetting*)(((byte*)(nDiff + ((byte*)(pSrc))))), pSrc);
                pSrc = (CMachiningSetting*)(((byte*)(pSrc)) + 96);
            }
            while (nCount != 0);
        }
    }

    internal static unsafe void erd(CCurveElement* pDest, CCurveElement* pSrc, int nCount) {
        if (nCount != 0)
        {
            if (pDest == null || pSrc == null)
            {
                AfxThrowInvalidArgException();
            }
            int nDiff = (int)((byte*)(pDest) - (byte*)(pSrc));
            do
            {
                --nCount;
                Module1.hjt((CCurveElement*)(((byte*)(nDiff + ((byte*)(pSrc))))), pSrc);
                pSrc = (CCurveElement*)(((byte*)(pSrc)) + 136);
            }
            while (nCount != 0);
        }
    }

    /// <summary>
    /// Converts a null-terminated multibyte string into wcstr. A count of 0 with a buffer returns 0
    /// at once, and with no buffer the API result is returned as is. A converted length beyond
    /// count is reported through efo with a failure HRESULT; otherwise the last written char is
    /// forced to 0.
    /// </summary>
    internal static unsafe int ere(ushort* wcstr, sbyte* mbstr, uint count) {
        if (count == 0 && wcstr != null)
            return 0;
        int nu = MultiByteToWideChar(3u, 0u, mbstr, -1, wcstr, (int)count);
        if (wcstr != null && nu > (int)count) { efo(-2147467259); }
        if (nu > 0 && wcstr != null) wcstr[nu - 1] = 0;
        return nu;
    }

    /// <summary>
    /// Reads the image-list handle from +4 of pImageList, or uses null when none is given. It sends
    /// that handle with message 1024+2 to the window handle stored at +32 and wraps the returned
    /// handle through hna.
    /// </summary>
    internal static unsafe CImageList* erj(CComboBoxEx* e, CImageList* pImageList) {
        _IMAGELIST* hImageList = null;
        if (pImageList != null)
        {
            hImageList = (_IMAGELIST*)(*(int*)((byte*)(pImageList) + 4));
        }

        return hna(SendMessageA((*(int*)((byte*)(e) + 32)), 1024 + 2, 0u, hImageList));	// convert to CImageList*
    }

    /// <summary>
    /// erx, esp, esz and etk return the message maps from ery, esq, eta and etl for the list
    /// control, combo box, edit and dialog.
    /// </summary>
    internal static unsafe AFX_MSGMAP* erx(CAufspannPosListCtrl* e) {
        return Module1.ery();
    }

    /// <summary>
    /// Marks the notification as handled by writing 0 to the result.
    /// </summary>
    internal static unsafe void esc(CAufspannPosListCtrl* e, tagNMHDR* pNMHDR, int* pResult) { (*pResult) = (0); }

    /// <summary>
    /// Calls hlq first when another window has focus, then forwards the scroll to hlu; esf does the
    /// same through hlv.
    /// </summary>
    internal static unsafe void ese(CAufspannPosListCtrl* e, uint nSBCode, uint nPos, CScrollBar* pScrollBar) {
        if (hlh(GetFocus()) != ((CWnd*)(e))) { hlq((CWnd*)(e)); }
        hlu((CWnd*)(e), nSBCode, nPos, pScrollBar);
    }

    internal static unsafe void esf(CAufspannPosListCtrl* e, uint nSBCode, uint nPos, CScrollBar* pScrollBar) {
        if (hlh(GetFocus()) != ((CWnd*)(e))) { hlq((CWnd*)(e)); }
        hlv((CWnd*)(e), nSBCode, nPos, pScrollBar);
    }

    /// <summary>
    /// esg ignores flags and point and only calls hlx; esi calls hli and then hlp with 1.
    /// </summary>
    internal static unsafe void esg(CAufspannPosListCtrl* e, uint nFlags, CPoint point) { hlx((CWnd*)(e)); }

    internal static unsafe void esi(CAufspannPosListCtrl* e) { hli((CWnd*)(e)); hlp((CWnd*)(e), 1); }

    internal static unsafe AFX_MSGMAP* esp(CAufspannCComboBox* e) {
        return Module1.esq();
    }

    /// <summary>
    /// A keydown of ENTER or ESC is translated and dispatched right here and answered with 1, so
    /// hlw is skipped for these keys. ESC also sets the flag at +140, which esu sets too.
    /// </summary>
    internal static unsafe int ess(CAufspannCComboBox* e, tagMSG* pMsg) {
        if ((*(int*)((byte*)(pMsg) + 4)) == 256)	// WM_KEYDOWN
        {
            uint nChar = ((uint)(*(int*)((byte*)(pMsg) + 8)));

            if ((nChar == 13) ||	// ENTER
                (nChar == 27))	// ESC
            {
                if (nChar == 27)
                {
                    (*(int*)((byte*)(e) + 140)) = (1);
                }
                TranslateMessage(pMsg);
                DispatchMessageA(pMsg);
                return 1;
            }
        }
        return Module1.hlw((CWnd*)e, pMsg);
    }

    /// <summary>
    /// ESC sets the flag at +140 and, like ENTER, calls hlq on the parent window found from the
    /// handle at +32; every other key goes to hlx.
    /// </summary>
    internal static unsafe void esu(CAufspannCComboBox* e, uint nChar, uint nRepCnt, uint nFlags) {
        switch (nChar)
        {
            // erkennen, dass die ESC Taste gedrückt wurde
            case 27:
                {	// ESC pressed
                    (*(int*)((byte*)(e) + 140)) = (1);
                    hlq(hlh(GetParent((*(int*)((byte*)(e) + 32))))); // inform parent
                    break;
                }

            // erkennen, dass die ENTER Taste gedrückt wurde
            case 13:
                {	// return pressed
                    hlq(hlh(GetParent((*(int*)((byte*)(e) + 32))))); // inform parent
                    break;
                }

            default:
                hlx((CWnd*)e);
                break;
        }
    }

    /// <summary>
    /// Calls hlq on the parent in the same way each time this handler runs.
    /// </summary>
    internal static unsafe void esw(CAufspannCComboBox* e) {
        hlq(hlh(GetParent((*(int*)((byte*)(e) + 32))))); // inform parent
    }

    internal static unsafe AFX_MSGMAP* esz(CAufspannEdit* e) {
        return Module1.eta();
    }

    /// <summary>
    /// ENTER, ENTF and ESC, and any key pressed while Strg is held (negative GetKeyState), are
    /// dispatched directly and answered with 1; everything else goes to hlw.
    /// </summary>
    internal static unsafe int etb(CAufspannEdit* e, tagMSG* pMsg) {
        // ENTER abfangen, wenn das Edit Control noch den Focus hat
        if ((*(int*)((byte*)(pMsg) + 4)) == 256)	// WM_KEYDOWN
        {
            uint nChar = ((uint)(*(int*)((byte*)(pMsg) + 8)));

            if ((nChar == 13) ||	// ENTER
                (nChar == 46) ||	// ENTF
                (nChar == 27) || 	// ESC
                (GetKeyState(17) < 0)) 	// Strg
            {
                TranslateMessage(pMsg);
                DispatchMessageA(pMsg);
                return 1;
            }
        }
        return Module1.hlw((CWnd*)e, pMsg);
    }

    /// <summary>
    /// Creation stops with -1 when hlx returns -1. Otherwise the font returned by the parent for
    /// message 49 is applied to this edit with message 48, and the value hgz reads from +124 goes
    /// to hlk. hlq is then called, followed by messages 177 and 183, and the method returns 0.
    /// </summary>
    internal static unsafe int etf(CAufspannEdit* e, tagCREATESTRUCTA* lpCreateStruct) {
        if (hlx((CWnd*)e) == -1) {
            return -1;
        }
        void* lParam = null;
        CFont* pFont = (CFont*)hma(SendMessageA((*(int*)((byte*)(hlh(GetParent((*(int*)((byte*)(e) + 32))))) + 32)), 49u, 0u, 0));
        if (pFont != null) {
            lParam = (void*)(*(int*)((byte*)(pFont) + 4));
        }

        // lParam stays null when the parent returned no font.
        SendMessageA((*(int*)((byte*)(e) + 32)), 48u, ((uint)(lParam)), 1);

        hlk((CWnd*)e, hgz((ATL.av*)((byte*)(e) + 124)));

        hlq((CWnd*)e);

        SendMessageA((*(int*)((byte*)(e) + 32)), 177u, 0u, -1);

        SendMessageA((*(int*)((byte*)(e) + 32)), 183u, 0u, 0);
        return 0;
    }

    /// <summary>
    /// Binds control 1677 to the member at +160 and control 1675 to the member at +284; these
    /// offsets must match the dialog's layout.
    /// </summary>
    internal static unsafe void etj(CAufspannpositionDialog* e, CDataExchange* pDX) {
        DDX_Control(pDX, 1677, (CWnd*)(((byte*)(e) + 160)));
        DDX_Control(pDX, 1675, (CWnd*)(((byte*)(e) + 284)));
    }

    internal static unsafe AFX_MSGMAP* etk(CAufspannpositionDialog* e) {
        return Module1.etl();
    }

    internal static unsafe void etr(CStoerkonturVariableArray* e) { Module1.eub((co*)(e)); }

    /// <summary>
    /// On a TAB or ENTER keydown, the focused window is passed to hlq and then to hlj, which is
    /// called a second time when its first result is not 1. The message is then always passed on to
    /// hmg.
    /// </summary>
    internal static unsafe int etu(CAufspannpositionDialog* e, tagMSG* pMsg) {
        // RETURN-Key abfangen
        if ((*(int*)((byte*)(pMsg) + 4)) == 256)	// WM_KEYDOWN
        {
            uint nChar = (uint)(*(int*)((byte*)(pMsg) + 8));

            if ((nChar == 9) || (nChar == 13))	// TAB bzw. ENTER
            {	// Focus-Kontrolle des acitven Views durchführen
                CWnd* pWnd;
                pWnd = hlh(GetFocus());
                hlq(pWnd);
                if (1 != hlj(pWnd))
                {
                    hlj(pWnd);
                }
            }
        }
        return hmg((CDialog*)e, pMsg);
    }

    /// <summary>
    /// etv through ety each store a fixed position from 1 to 4 via etq.
    /// </summary>
    internal static unsafe void etv(CAufspannpositionDialog* e) { Module1.etq(e, 1); }

    internal static unsafe void etw(CAufspannpositionDialog* e) { Module1.etq(e, 2); }

    internal static unsafe void etx(CAufspannpositionDialog* e) { Module1.etq(e, 3); }

    internal static unsafe void ety(CAufspannpositionDialog* e) { Module1.etq(e, 4); }

    /// <summary>
    /// Applies the same bounds rule as egv to an int array: an index from 0 to count-1 yields
    /// data+index*4, and anything else throws.
    /// </summary>
    internal static unsafe int* euc(cp* e, int nIndex) {
        if (nIndex >= 0 && nIndex < (*(int*)((byte*)(e) + 8)))
            return (int*)(&((((byte*)(*(int*)((byte*)(e) + 4)))))[nIndex * 4]);
        AfxThrowInvalidArgException();

        return null;
    }

    /// <summary>
    /// Removes nCount ints starting at nIndex by moving the tail down, then lowers the count. The
    /// checks nTail &lt; nIndex and nTail &lt; nCount catch int overflow of nIndex+nCount. For
    /// example, count 10, nIndex 2 and nCount 3 give nTail 5 and nMoveCount 5, so 20 bytes move
    /// from offset 20 to offset 8 and the count becomes 7. Removing up to the end moves nothing.
    /// </summary>
    internal static unsafe void eue(cp* e, int nIndex, int nCount) {
        int nTail = nIndex + nCount;

        if (nIndex < 0 || nCount < 0 || nTail > (*(int*)((byte*)(e) + 8)) || nTail < nIndex || nTail < nCount)
        {
            AfxThrowInvalidArgException();
            return;
        }
        int nMoveCount = (*(int*)((byte*)(e) + 8)) - nTail;
        if (nMoveCount != 0)
        {
            /* move down data being removed */
            byte* pData = (byte*)(*(int*)((byte*)(e) + 4));
            uint nBytes = (uint)(nMoveCount * 4);
            // The ranges overlap, which memmove_s allows. ENOMEM becomes a memory exception, and
            // any error other than STRUNCATE becomes an invalid-argument exception.
            int nError = memmove_s((void*)(pData + nIndex * 4), nBytes, (void*)(pData + nTail * 4), nBytes);
            if (nError == 12)	// ENOMEM
            {
                AfxThrowMemoryException();
            }
            else if (nError != 0 && nError != 80)	// STRUNCATE
            {
                AfxThrowInvalidArgException();
            }
        }
        /* update size of data left after the copy operation */
        (*(int*)((byte*)(e) + 8)) = ((*(int*)((byte*)(e) + 8)) - nCount);
    }

    /// <summary>
    /// Bounds-checked access to 104-byte elements; for example, index 2 is at data+208.
    /// </summary>
    internal static unsafe CMagazinePlaceMainData* eui(da* e, int nIndex) {
        if (nIndex >= 0 && nIndex < (*(int*)((byte*)(e) + 8)))
            return (CMagazinePlaceMainData*)(&((((byte*)(*(int*)((byte*)(e) + 4)))))[nIndex * 104]);
        AfxThrowInvalidArgException();

        return null;
    }

    /// <summary>
    /// Assigns a double to a _variant_t. If the type is already 5 or 7, only the value at +8 is
    /// replaced and the type is kept. Otherwise the variant is cleared first, a failing clear
    /// raising through _com_issue_error, and the type is set to 5.
    /// </summary>
    internal static unsafe _variant_t* euj(_variant_t* e, double dblSrc) {
        int hr;
        ushort vt = (*(ushort*)(e));
        if (vt == 5) { (*(double*)((byte*)(e) + 8)) = (dblSrc); } else if (vt == 7) { (*(double*)((byte*)(e) + 8)) = (dblSrc); } else
        {
            hr = VariantClear((tagVARIANT*)(e));
            if (hr < 0) { _com_issue_error(hr); }
            (*(short*)(e)) = (5);
            (*(double*)((byte*)(e) + 8)) = (dblSrc);
        }
        return e;
    }

    /// <summary>
    /// Allocates 304 bytes and runs eva on them, which resets every field to its default. If eva
    /// throws, bNotLastUse is still false, so the finally block frees the block via egx. After
    /// success the block stays allocated and is returned, and a failed allocation returns null.
    /// </summary>
    internal static unsafe CObject* euw() {
        CContourClamp_Pbx* d = (CContourClamp_Pbx*)(Module1.@new(304));
        bool bNotLastUse = false;
        CContourClamp_Pbx* pContourClamp = null;
        try
        {
            if (d != null)
            {
                pContourClamp = Module1.eva(d);
            }
            bNotLastUse = true;
        }
        finally
        {
            if (!bNotLastUse)
            {
                Module1.___CxxCallUnwindDelDtor(&Module1.egx, (void*)d);
            }
        }
        return (CObject*)(pContourClamp);
    }


    /// <summary>
    /// eux and ewc return the runtime-class records from hno and hoc.
    /// </summary>
    internal static unsafe CRuntimeClass* eux() {
        return Module1.hno();
    }

    internal static unsafe void evf(CProfilDaten_pArray* e) { Module1.hja((CObArray*)(e)); }

    internal static unsafe void evg(CMagazinePlaceIdent* e) { }

    internal static unsafe void evj(bj* e) { Module1.hja((CObArray*)(e)); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool evm(std.ie* e, std.ie* _Right) {
        return (*(int*)(e)) == (*(int*)(_Right));
    }

    internal static unsafe std.ii* evo(std.ii* e, std.ig* _Pnode, std.ih* _Plist) {
        (*(int*)(e)) = (int)(_Pnode);
        return e;
    }

    /// <summary>
    /// Sets element nIndex, growing the array when needed. A negative index throws, and an index at
    /// or past the count first grows the size to nIndex+1 through eug. For example, count 2 and
    /// nIndex 5 grow the array to 6 and assign element 5 at byte offset 120 via eia.
    /// </summary>
    internal static unsafe void evp(co* e, int nIndex, CStoerkonturVariable* newElement) {
        if (nIndex < 0)
        {
            AfxThrowInvalidArgException();
        }
        if (nIndex >= (*(int*)((byte*)(e) + 8)))
        {
            Module1.eug(e, (nIndex + 1), -1);
        }
        Module1.eia((CStoerkonturVariable*)(nIndex * 24 + ((byte*)((*(int*)((byte*)(e) + 4))))), newElement);
    }

    internal static unsafe void evq(CStoerkonturVariable* pDest, CStoerkonturVariable* pSrc, int nCount) {
        if (nCount != 0)
        {
            if (pDest == null || pSrc == null)
                AfxThrowInvalidArgException();
            int nDiff = (int)((byte*)(pDest) - (byte*)(pSrc));
            do
            {
                --nCount;
                Module1.eia((CStoerkonturVariable*)(((byte*)(nDiff + ((byte*)(pSrc))))), pSrc);
                pSrc = (CStoerkonturVariable*)(((byte*)(pSrc)) + 24);
            }
            while (nCount != 0);
        }
    }

    internal static unsafe CRuntimeClass* ewc() {
        return Module1.hoc();
    }

    internal static unsafe void ewp(bc* e) { Module1.hja((CObArray*)(e)); }

    /// <summary>
    /// Passes a nonzero handle from the first word to ewz and then zeroes it, so a second call does
    /// nothing.
    /// </summary>
    internal static unsafe void ewx(_bstr_t* e) {
        uint data = (uint)(*(int*)(e));
        if (data != 0) {
            Module1.ewz(data);
            (*(int*)(e)) = (0);
        }
    }

    /// <summary>
    /// hjy, hkq, hjt and hhz assign a whole struct by value and return the destination, which the
    /// copy loops above rely on.
    /// </summary>
    internal static unsafe CVektor* hjy(CVektor* e, CVektor* src) { *e = *src; return e; }

    internal static unsafe CCamVector* hkq(CCamVector* e, CCamVector* src) { *e = *src; return e; }

    internal static unsafe CCurveElement* hjt(CCurveElement* e, CCurveElement* src) { *e = *src; return e; }

    internal static unsafe CMachiningSetting* hhz(CMachiningSetting* e, CMachiningSetting* src) { *e = *src; return e; }

    internal static unsafe void hky(CProfilDaten* e) { }

    /// <summary>
    /// Overwrites every field with its default value and returns the same pointer.
    /// </summary>
    internal static unsafe CContourClamp_Pbx* eva(CContourClamp_Pbx* e) { *e = default(CContourClamp_Pbx); return e; }

    /// <summary>
    /// Keeps the chosen clamping position in the int at 156, just before the list control at 160.
    /// </summary>
    internal static unsafe void etq(CAufspannpositionDialog* e, int nPosition) { (*(int*)((byte*)(e) + 156)) = (nPosition); }

    /// <summary>
    /// Empty exit callback registered by ehb.
    /// </summary>
    internal static unsafe void ehc() { }

    /// <summary>
    /// Each of these four ints is passed by ref to StaticObject by one getter below, so each
    /// message map has its own backing value.
    /// </summary>
    private static int eryMap;

    private static int esqMap;

    private static int etaMap;

    private static int etlMap;

    internal static unsafe AFX_MSGMAP* ery() { return (AFX_MSGMAP*)StaticObject(ref eryMap, 8); }

    internal static unsafe AFX_MSGMAP* esq() { return (AFX_MSGMAP*)StaticObject(ref esqMap, 8); }

    internal static unsafe AFX_MSGMAP* eta() { return (AFX_MSGMAP*)StaticObject(ref etaMap, 8); }

    internal static unsafe AFX_MSGMAP* etl() { return (AFX_MSGMAP*)StaticObject(ref etlMap, 8); }
}
