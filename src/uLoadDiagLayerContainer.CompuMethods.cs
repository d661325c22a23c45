/*
 * Copies objects from the odxLib model into the container's own types: internal constraint limits,
 * computation methods (scales that turn internal values into physical ones) and diagnostic coded
 * types. Each static method fills fields on a destination object that the caller has already
 * created and returns nothing. LoadCompuMethod takes the base data type from the caller, and that
 * type decides whether scale limits are read as hex whole numbers or as invariant-culture doubles.
 * LoadDiagCodedType picks its branch from the source's runtime type name and records the variant
 * it found in FXSIType.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using static NormeRen.uOdxGlobal;

namespace NormeRen
{
    public partial class uLoadDiagLayerContainer
    {
        //------------------------------------------------------------------
        #region LoadConstraint
        //------------------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadConstraint(TInternalConstr ADstConstr, odxLib.INTERNAL_CONSTR ASrcConstr)
        {
            // A null source returns at once and leaves the destination unchanged.
            if (ASrcConstr == null)
                return;

            // Both limits must be present. If only one is given, neither is written and the
            // destination keeps whatever limits it already had.
            if (ASrcConstr.LOWER_LIMIT == null || ASrcConstr.UPPER_LIMIT == null)
                return;

            // The invariant culture makes "0.5" parse the same way under any locale. Text that is
            // not a number makes the conversion throw out of this method.
            ADstConstr.FLowerLimit = Convert.ToDouble(ASrcConstr.LOWER_LIMIT.Value, CultureInfo.InvariantCulture);

            // The lower limit has already been stored by now, so a failure here leaves the
            // destination with a new lower limit and its old upper limit.
            ADstConstr.FUpperLimit = Convert.ToDouble(ASrcConstr.UPPER_LIMIT.Value, CultureInfo.InvariantCulture);
        }
        #endregion


        #region LoadCompuMethod
        /// <summary>
        /// FCategory is set by a numeric cast, so the source and destination category enums must
        /// agree value for value. Only LINEAR, SCALE_LINEAR and TEXT_TABLE append entries to
        /// FCompuInternlToPhys. The list is appended to and never cleared, so loading twice into
        /// the same destination duplicates the scales.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadCompuMethod(TCompuMethod ADstCompMethod, odxLib.COMPU_METHOD ASrcCompMethod, EBaseDataType ABaseDataType)
        {
            //----------------------------------------
            // Declaration
            //-----------------------------------------
            TCompuScale      vcpscale;
            TCompType        vCompMethodType;         // Computation method type (Linear, Scale_Linear, TextTable, COMPU_CODE)
            TCompuScale      vcpscalew;               
            odxLib.COMPU_RATIONAL_COEFFS      vRatCoef;
            TCompuScale      vLCompuScale;
            odxLib.COMPU_SCALE         CompuScale;
            int              vz;                         //Counter for Text Table
            //--------------------------------------------------   

            //--------------------------------------------------   
            // Implementation
            //--------------------------------------------------   

            //============================ Get Computation Method Type

            ADstCompMethod.FCategory = (TCompType)ASrcCompMethod.CATEGORY;
            vCompMethodType = ADstCompMethod.FCategory;

            switch (vCompMethodType)
            {
                // IDENTICAL adds no scale, so readers of this method see an empty scale list.
                case TCompType.IDENTICAL:
                    break;

                case TCompType.LINEAR:
                    #region Get Identical, Linear
                    // These defaults give an identity scale: offset 0, factor 1, denominator 1.
                    vcpscale = new TCompuScale();
                    vcpscale.FDenominator = 1;
                    vcpscale.FOffset = 0;
                    vcpscale.FFactor = 1;

                    // With no source scales, the identity scale built above is still added.
                    if (ASrcCompMethod.COMPU_INTERNAL_TO_PHYS.COMPU_SCALES.COMPU_SCALE != null)
                    {
                        // LINEAR reads only the first source scale. Any further scales are
                        // ignored.
                        vRatCoef = ASrcCompMethod.COMPU_INTERNAL_TO_PHYS.COMPU_SCALES.COMPU_SCALE[0].COMPU_RATIONAL_COEFFS;

                        // Numerator coefficient 0 becomes the offset and coefficient 1 the factor.
                        // Example: numerator [10, 0.5] with denominator [2] gives offset 10,
                        // factor 0.5 and denominator 2.
                        vcpscale.FOffset = Convert.ToDouble(vRatCoef.COMPU_NUMERATOR.V[0]);

                        // A single coefficient is treated as a constant term only. Example: [5]
                        // gives offset 5 and factor 1.
                        if (vRatCoef.COMPU_NUMERATOR.V.Count <= 1)
                            vcpscale.FFactor = 1;
                        else
                            vcpscale.FFactor = Convert.ToDouble(vRatCoef.COMPU_NUMERATOR.V[1]);

                        // A missing denominator becomes 1. Only the denominator's first
                        // coefficient is read.
                        if (vRatCoef.COMPU_DENOMINATOR != null)
                            vcpscale.FDenominator = Convert.ToDouble(vRatCoef.COMPU_DENOMINATOR.V[0]);
                        else
                            vcpscale.FDenominator = 1;
                    }

                    // LINEAR always adds exactly one scale, whether it holds defaults or source
                    // values.
                    ADstCompMethod.FCompuInternlToPhys.Add(vcpscale);
                    #endregion
                    break;

                case TCompType.SCALE_LINEAR:
                    #region Get scale Linear
                    // One destination scale is made per source scale, in the same order.
                    for (vz = 0; vz < ASrcCompMethod.COMPU_INTERNAL_TO_PHYS.COMPU_SCALES.COMPU_SCALE.Count; vz++)
                    {
                        vcpscalew = new TCompuScale();

                        CompuScale = ASrcCompMethod.COMPU_INTERNAL_TO_PHYS.COMPU_SCALES.COMPU_SCALE[vz];

                        // Byte field and string base types read their limits as hex text, down a
                        // separate path from numeric types, and land as whole numbers rather than
                        // doubles.
                        if (ABaseDataType == EBaseDataType.A_BYTEFIELD ||
                            ABaseDataType == EBaseDataType.A_ASCIISTRING ||
                            ABaseDataType == EBaseDataType.A_UNICODE2STRING ||
                            ABaseDataType == EBaseDataType.A_UTF8STRING)
                        {
                            // Convert.ToInt64 with base 16 accepts the "0x" prefix. Example: "FF"
                            // becomes "0xFF", which gives 255. The lower limit is required; the
                            // upper limit is optional.
                            vcpscalew.FLowerLimit = Convert.ToInt64(String.Concat("0x", CompuScale.LOWER_LIMIT.Value), 16);

                            if (CompuScale.UPPER_LIMIT != null)
                                vcpscalew.FUpperLimit = Convert.ToInt64(String.Concat("0x", CompuScale.UPPER_LIMIT.Value), 16);
                        }
                        else
                        {
                            // A numeric limit that cannot be parsed throws here and stops the
                            // whole load. TEXT_TABLE differs: it falls back to 0.
                            vcpscalew.FLowerLimit = Convert.ToDouble(CompuScale.LOWER_LIMIT.Value, CultureInfo.InvariantCulture);

                            if (CompuScale.UPPER_LIMIT != null)
                                vcpscalew.FUpperLimit = Convert.ToDouble(CompuScale.UPPER_LIMIT.Value, CultureInfo.InvariantCulture);
                        }

                        vRatCoef = CompuScale.COMPU_RATIONAL_COEFFS;

                        // This needs at least two numerator coefficients. With only one, V[1] is
                        // out of range and the exception leaves this method.
                        vcpscalew.FFactor = Convert.ToDouble(vRatCoef.COMPU_NUMERATOR.V[1]);
                        vcpscalew.FOffset = Convert.ToDouble(vRatCoef.COMPU_NUMERATOR.V[0]);

                        // As in LINEAR, a missing denominator defaults to 1.
                        if (vRatCoef.COMPU_DENOMINATOR != null)
                            vcpscalew.FDenominator = Convert.ToDouble(vRatCoef.COMPU_DENOMINATOR.V[0]);
                        else
                            vcpscalew.FDenominator = 1;

                        ADstCompMethod.FCompuInternlToPhys.Add(vcpscalew);
                    }
                    #endregion
                    break;

                case TCompType.TEXT_TABLE:
                    #region Get Computation scale Text
                    // Each TEXT_TABLE source scale becomes one destination scale. It pairs a limit
                    // range with a text constant.
                    for (vz = 0;
                         vz < ASrcCompMethod.COMPU_INTERNAL_TO_PHYS.COMPU_SCALES.COMPU_SCALE.Count;
                         vz++)
                    {
                        vLCompuScale = new TCompuScale();

                        CompuScale = ASrcCompMethod.COMPU_INTERNAL_TO_PHYS.COMPU_SCALES.COMPU_SCALE[vz];

                        // The same hex rule as in SCALE_LINEAR applies to byte field and string
                        // base types.
                        if (ABaseDataType == EBaseDataType.A_BYTEFIELD ||
                            ABaseDataType == EBaseDataType.A_ASCIISTRING ||
                            ABaseDataType == EBaseDataType.A_UNICODE2STRING ||
                            ABaseDataType == EBaseDataType.A_UTF8STRING)
                        {
                            vLCompuScale.FLowerLimit = Convert.ToInt64(String.Concat("0x", CompuScale.LOWER_LIMIT.Value), 16);

                            if (CompuScale.UPPER_LIMIT != null)
                                vLCompuScale.FUpperLimit = Convert.ToInt64(String.Concat("0x", CompuScale.UPPER_LIMIT.Value), 16);
                        }
                        else
                        {
                            // The bare catch turns any failure into 0. That includes text that is
                            // not a number and a null LOWER_LIMIT, because the property access
                            // sits inside the try. So "abc" gives a lower limit of 0 and the load
                            // continues.
                            try
                            {
                                vLCompuScale.FLowerLimit = Convert.ToDouble(CompuScale.LOWER_LIMIT.Value, CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                vLCompuScale.FLowerLimit = 0;
                            }

                            // A missing upper limit leaves FUpperLimit at whatever a new
                            // TCompuScale holds.
                            if (CompuScale.UPPER_LIMIT != null)
                            {
                                try
                                {
                                    vLCompuScale.FUpperLimit = Convert.ToDouble(CompuScale.UPPER_LIMIT.Value, CultureInfo.InvariantCulture);
                                }
                                catch
                                {
                                    vLCompuScale.FUpperLimit = 0;
                                }
                            }
                        }

                        // Every TEXT_TABLE scale must carry COMPU_CONST with a VT, because the
                        // text is read without a null check.
                        vLCompuScale.FCompuConst = CompuScale.COMPU_CONST.VT.Value;

                        ADstCompMethod.FCompuInternlToPhys.Add(vLCompuScale);
                    }
                    #endregion
                    break;

                // COMPU_CODE, TAB_INTP, RAT_FUNC, SCALE_RAT_FUNC and unknown categories record
                // only FCategory and add no scales.
                case TCompType.COMPU_CODE:
                    {
                        break;
                    }

                case TCompType.TAB_INTP:
                    {
                        break;
                    }
                case TCompType.RAT_FUNC:
                    {
                        break;
                    }
                case TCompType.SCALE_RAT_FUNC:
                    {
                        break;
                    }

                default:
                    break;

            }

            return;
        }
         #endregion


        //----------------------------------------------------------------------
        #region loadDiagCodedType
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadDiagCodedType(TDiagCodedType ADiagCodedTypeObject, odxLib.IDIAG_CODED_TYPE ADiagCodedType)
        {
            // The branch is chosen by comparing the source's runtime type name with
            // ERuntimeTypeStr ids through LikeString. The first match wins and returns at once.
            // Each branch sets FXSIType, the encoding, the base data type and the byte order, plus
            // the length fields of its own variant.
            string                              vTipeElemen;
            odxLib.STANDARD_LENGTH_TYPE         vSLT;
            odxLib.MIN_MAX_LENGTH_TYPE          vMMLT;
            odxLib.PARAM_LENGTH_INFO_TYPE       vPLIT;
            odxLib.LEADING_LENGTH_INFO_TYPE     vLLIT;

            // A null source leaves the destination untouched, FXSIType included.
            if (ADiagCodedType != null)
            {
                vTipeElemen = StringFormat(ADiagCodedType.GetType());

                if (LikeString(vTipeElemen, ERuntimeTypeStr.EDDS_CDA_STANDARD_LENGTH_TYPEId))
                {
                    // STANDARD_LENGTH is a fixed bit length, with an optional bit mask.
                    ADiagCodedTypeObject.FXSIType = EDIAGCODEDTYPE.diagCodedTypeSTANDARD_LENGTH;
                    vSLT = (odxLib.STANDARD_LENGTH_TYPE)ADiagCodedType;

                    // A missing byte order defaults to high-low, so FIsMotorola becomes true.
                    if (vSLT.IS_HIGHLOW_BYTE_ORDER != null)
                    {
                        ADiagCodedTypeObject.FIsMotorola = vSLT.IS_HIGHLOW_BYTE_ORDER.Value;
                    }
                    else
                        ADiagCodedTypeObject.FIsMotorola = true;

                    // A present encoding is cast by number into FENCODING. A missing one becomes
                    // NONE.
                    if (vSLT.BASE_TYPE_ENCODING != null)
                    {
                        ADiagCodedTypeObject.FBaseTypeEncoding = (FENCODING)vSLT.BASE_TYPE_ENCODING.Value;
                    }
                    else
                        ADiagCodedTypeObject.FBaseTypeEncoding = FENCODING.NONE;

                    ADiagCodedTypeObject.FBaseDataType = ToBaseDataType(vSLT.BASE_DATA_TYPE);
                    ADiagCodedTypeObject.FBitLength = vSLT.BIT_LENGTH;

                    // BitConverter.ToString writes the mask bytes as hyphen-separated hex pairs.
                    // Example: {0x0F, 0xF0} gives "0F-F0". A missing mask leaves FBitMask
                    // unchanged.
                    if (vSLT.BIT_MASK != null)
                        ADiagCodedTypeObject.FBitMask = BitConverter.ToString(vSLT.BIT_MASK);

                    return;

                }
                else
                    if (LikeString(vTipeElemen, ERuntimeTypeStr.EDDS_CDA_MIN_MAX_LENGTH_TYPEId))
                {
                    // MIN_MAX_LENGTH stores a length range in place of a bit length.
                    ADiagCodedTypeObject.FXSIType = EDIAGCODEDTYPE.diagCodedTypeMIN_MAX_LENGTH;
                    vMMLT = (odxLib.MIN_MAX_LENGTH_TYPE)ADiagCodedType;

                    if (vMMLT.BASE_TYPE_ENCODING != null)
                    {
                        ADiagCodedTypeObject.FBaseTypeEncoding = (FENCODING)vMMLT.BASE_TYPE_ENCODING.Value;
                    }
                    else
                        ADiagCodedTypeObject.FBaseTypeEncoding = FENCODING.NONE;

                    ADiagCodedTypeObject.FBaseDataType = ToBaseDataType(vMMLT.BASE_DATA_TYPE);
                    ADiagCodedTypeObject.FMinLength = vMMLT.MIN_LENGTH;

                    // A missing maximum is set equal to the minimum, which gives a fixed length.
                    // Example: minimum 4 with no maximum gives 4 to 4.
                    if (vMMLT.MAX_LENGTH != null)
                    {
                        ADiagCodedTypeObject.FMaxLength = vMMLT.MAX_LENGTH.Value;
                    }
                    else
                        ADiagCodedTypeObject.FMaxLength = ADiagCodedTypeObject.FMinLength;

                    if (vMMLT.IS_HIGHLOW_BYTE_ORDER != null)
                    {
                        ADiagCodedTypeObject.FIsMotorola = vMMLT.IS_HIGHLOW_BYTE_ORDER.Value;
                    }
                    else
                        ADiagCodedTypeObject.FIsMotorola = true;

                    return;
                }
                else
                    if (LikeString(vTipeElemen, ERuntimeTypeStr.EDDS_CDA_PARAM_LENGTH_INFO_TYPEId))
                {
                    // PARAM_LENGTH_INFO stores no bit length. What it records is a reference to a
                    // length key.
                    vPLIT = (odxLib.PARAM_LENGTH_INFO_TYPE)ADiagCodedType;
                    ADiagCodedTypeObject.FXSIType = EDIAGCODEDTYPE.diagCodedTypePARAM_LENGTH_INFO;

                    if (vPLIT.BASE_TYPE_ENCODING != null)
                    {
                        ADiagCodedTypeObject.FBaseTypeEncoding = (FENCODING)vPLIT.BASE_TYPE_ENCODING.Value;
                    }
                    else
                        ADiagCodedTypeObject.FBaseTypeEncoding = FENCODING.NONE;

                    ADiagCodedTypeObject.FBaseDataType = ToBaseDataType(vPLIT.BASE_DATA_TYPE);

                    if (vPLIT.IS_HIGHLOW_BYTE_ORDER != null)
                    {
                        ADiagCodedTypeObject.FIsMotorola = vPLIT.IS_HIGHLOW_BYTE_ORDER.Value;
                    }
                    else
                        ADiagCodedTypeObject.FIsMotorola = true;

                    // LoadDocRef fills the existing FLengthKeyRef object. When the source has no
                    // reference, that object is left as it was.
                    if (vPLIT.LENGTH_KEY_REF != null)
                        LoadDocRef(ADiagCodedTypeObject.FLengthKeyRef, vPLIT.LENGTH_KEY_REF);

                    return;
                }
                else
                    if (LikeString(vTipeElemen, ERuntimeTypeStr.EDDS_CDA_LEADING_LENGTH_INFO_TYPEId))
                {
                    // LEADING_LENGTH_INFO keeps the bit length of its length prefix in FBitLength.
                    ADiagCodedTypeObject.FXSIType = EDIAGCODEDTYPE.diagCodedTypeLEADING_LENGTH_INFO;
                    vLLIT = (odxLib.LEADING_LENGTH_INFO_TYPE)ADiagCodedType;

                    if (vLLIT.BASE_TYPE_ENCODING != null)
                    {
                        ADiagCodedTypeObject.FBaseTypeEncoding = (FENCODING)vLLIT.BASE_TYPE_ENCODING.Value;
                    }
                    else
                        ADiagCodedTypeObject.FBaseTypeEncoding = FENCODING.NONE;

                    ADiagCodedTypeObject.FBaseDataType = ToBaseDataType(vLLIT.BASE_DATA_TYPE);
                    ADiagCodedTypeObject.FBitLength = vLLIT.BIT_LENGTH;

                    if (vLLIT.IS_HIGHLOW_BYTE_ORDER != null)
                    {
                        ADiagCodedTypeObject.FIsMotorola = vLLIT.IS_HIGHLOW_BYTE_ORDER.Value;
                    }
                    else
                        ADiagCodedTypeObject.FIsMotorola = true;

                    return;
                }
                else
                    //Additional
                    ADiagCodedTypeObject.FXSIType = EDIAGCODEDTYPE.diagCodedTypeUNKNOWN;
                // An unmatched type name marks the destination UNKNOWN and sets none of its other
                // fields.
                return;
            }
        }
        #endregion
        //----------------------------------------------------------------------

    }
}
