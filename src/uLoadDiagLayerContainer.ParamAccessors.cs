// Libraries
using System;
using System.Globalization;
using System.Linq;
using odxLib;
using odxLib.Enumerations;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace NormeRen
{
    public partial class uLoadDiagLayerContainer
    {
        /// <summary>
        /// Reads KEY_DOP_REF from a TABLE passed as object. Every accessor in this class follows
        /// the same pattern: it casts its argument to one library type and returns one member of
        /// it. A value of any other type makes the cast throw InvalidCastException. Each accessor
        /// carries NoInlining, so the JIT keeps it as its own call rather than folding its body
        /// into the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableKeyDopRef(object o) => ((TABLE)o).KEY_DOP_REF;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableChoiceTableRow(object o) => ((TABLE_ChoiceA)o).TABLE_ROW;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableRowId(object o) => ((TABLE_ROW)o).ID;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableRowShortName(object o) => ((TABLE_ROW)o).SHORT_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableRowLongName(object o) => ((TABLE_ROW)o).LONG_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableRowKey(object o) => ((TABLE_ROW)o).KEY;
        /// <summary>
        /// The start of a three-step chain that leads from a row to its structure reference. This
        /// call returns the TABLE_ROW_ChoiceA, which goes into GetTableRowInnerChoice. That result
        /// then goes into GetTableRowStructureRef or GetTableRowStructureSnRef. Passing an object
        /// from the wrong step throws InvalidCastException, because each step casts to a different
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableRowChoice(object o) => ((TABLE_ROW)o).TABLE_ROW_ChoiceA;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableRowInnerChoice(object o) => ((TABLE_ROW_ChoiceA)o).TABLE_ROW_ChoiceA_ChoiceA;
        /// <summary>
        /// STRUCTURE_REF and STRUCTURE_SNREF are sibling members of the same inner choice object.
        /// Reading both and checking which is set tells a by-id reference apart from a
        /// by-short-name one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableRowStructureRef(object o) => ((TABLE_ROW_ChoiceA_ChoiceA)o).STRUCTURE_REF;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableRowStructureSnRef(object o) => ((TABLE_ROW_ChoiceA_ChoiceA)o).STRUCTURE_SNREF;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableChoiceTableRowRef(object o) => ((TABLE_ChoiceA)o).TABLE_ROW_REF;


        /// <summary>
        /// Takes the DIAG_DATA_DICTIONARY_SPEC itself, not a base variant. A caller reaches it
        /// first through GetBaseVariantDiagDataDictionarySpec.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetEnvDataDescs(object o) => ((DIAG_DATA_DICTIONARY_SPEC)o).ENV_DATA_DESCS;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetEnvDataDescId(object o) => ((ENV_DATA_DESC)o).ID;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetEnvDataDescShortName(object o) => ((ENV_DATA_DESC)o).SHORT_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetEnvDataDescLongName(object o) => ((ENV_DATA_DESC)o).LONG_NAME;
        /// <summary>
        /// Returns the choice object of an ENV_DATA_DESC. Only that object can be handed to
        /// GetEnvDataDescParamSnRef, because the cast expects ENV_DATA_DESC_Type_Seq_Choice and not
        /// ENV_DATA_DESC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetEnvDataDescChoice(object o) => ((ENV_DATA_DESC)o).ENV_DATA_DESC_Type_Seq_Choice;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetEnvDataDescParamSnRef(object o) => ((ENV_DATA_DESC_Type_Seq_Choice)o).PARAM_SNREF;
        /// <summary>
        /// ENV_DATA_REFS is read from the ENV_DATA_DESC itself, not from its choice object. This
        /// differs from PARAM_SNREF, which sits one level down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetEnvDataDescEnvDataRefs(object o) => ((ENV_DATA_DESC)o).ENV_DATA_REFS;
        
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetEnvDatas(object o) => ((DIAG_DATA_DICTIONARY_SPEC)o).ENV_DATAS;
        /// <summary>
        /// Argument order matters: the first argument is the TEnvData model object to fill, and the
        /// second is the ENV_DATA source. Swapping them makes the first cast throw
        /// InvalidCastException before LoadEnvData runs. It returns nothing, so its only effect is
        /// whatever LoadEnvData does to the target.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void CallLoadEnvData(object o,object s) => LoadEnvData((TEnvData)o,(ENV_DATA)s);
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetEnvDataId(object o) => ((ENV_DATA)o).ID;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetEnvDataShortName(object o) => ((ENV_DATA)o).SHORT_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetEnvDataLongName(object o) => ((ENV_DATA)o).LONG_NAME;
        /// <summary>
        /// The member is spelled params_ with a trailing underscore, because params is a C#
        /// keyword.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetEnvDataParams(object o) => ((ENV_DATA)o).params_;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetBaseVariantId(object o) => ((BASE_VARIANT)o).ID;
        /// <summary>
        /// Returns the bool from checkExisting directly, with no boxing. A null s passes the string
        /// cast unchanged, so null handling is left to checkExisting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool CheckBaseVariantExisting(object o,object s) => ((TBaseVariants)o).checkExisting((string)s);
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetBaseVariantShortName(object o) => ((BASE_VARIANT)o).SHORT_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetBaseVariantLongName(object o) => ((BASE_VARIANT)o).LONG_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetBaseVariantDesc(object o) => ((BASE_VARIANT)o).DESC;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetBaseVariantAdminData(object o) => ((BASE_VARIANT)o).ADMIN_DATA;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetBaseVariantFunctClasses(object o) => ((BASE_VARIANT)o).FUNCT_CLASSS;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetBaseVariantCompanyDatas(object o) => ((BASE_VARIANT)o).COMPANY_DATAS;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetBaseVariantDiagDataDictionarySpec(object o) => ((BASE_VARIANT)o).DIAG_DATA_DICTIONARY_SPEC;
        
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetBaseVariantDiagComms(object o) => ((BASE_VARIANT)o).DIAG_COMMS;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetBaseVariantRequests(object o) => ((BASE_VARIANT)o).REQUESTS;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetBaseVariantPosResponses(object o) => ((BASE_VARIANT)o).POS_RESPONSES;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetBaseVariantNegResponses(object o) => ((BASE_VARIANT)o).NEG_RESPONSES;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetBaseVariantGlobalNegResponses(object o) => ((BASE_VARIANT)o).GLOBAL_NEG_RESPONSES;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetBaseVariantComparamRefs(object o) => ((BASE_VARIANT)o).COMPARAM_REFS;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetBaseVariantImportRefs(object o) => ((BASE_VARIANT)o).IMPORT_REFS;
        /// <summary>
        /// PARENT_REFS and IMPORT_REFS are the cross-document links of a variant. Their entries are
        /// read with the ODXLINK accessors below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetBaseVariantParentRefs(object o) => ((BASE_VARIANT)o).PARENT_REFS;
        /// <summary>
        /// DOCREF and ID_REF together locate a target: the document through DOCREF and the element
        /// inside it through ID_REF. A link whose target lies in the same document may carry only
        /// ID_REF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetOdxLinkDocRef(object o) => ((ODXLINK)o).DOCREF;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetOdxLinkIdRef(object o) => ((ODXLINK)o).ID_REF;

        /// <summary>
        /// Casts to the IPARAM interface instead of a concrete class. Any parameter kind that
        /// implements IPARAM is accepted here, and that includes types such as CODED_CONST or VALUE
        /// if they implement it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetParamSemantic(object o) => ((IPARAM)o).SEMANTIC;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetParamShortName(object o) => ((IPARAM)o).SHORT_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetParamLongName(object o) => ((IPARAM)o).LONG_NAME;
        
        /// <summary>
        /// Returns MemberInfo.Name through reflection. Any field, property, method or type object
        /// works, because all of them derive from MemberInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetMemberName(object o) => ((MemberInfo)o).Name;
        /// <summary>
        /// Passes the string on to HashHelper.ComputeStringHash and returns its uint result
        /// unboxed. A non-string argument throws InvalidCastException before the helper is reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static uint GetStringHash(object o) => HashHelper.ComputeStringHash((string)o);
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCodedConstShortName(object o) => ((CODED_CONST)o).SHORT_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCodedConstLongName(object o) => ((CODED_CONST)o).LONG_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCodedConstSemantic(object o) => ((CODED_CONST)o).SEMANTIC;
        /// <summary>
        /// CODED_VALUE comes back as an object, and ParseInt32 below casts its input to string. The
        /// chain only works while the library keeps this member as text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCodedConstCodedValue(object o) => ((CODED_CONST)o).CODED_VALUE;
        /// <summary>
        /// Convert.ToInt32(string) returns 0 for null and parses with the current culture. Text
        /// that is not a number throws FormatException, and values outside Int32 throw
        /// OverflowException. For example, "34" gives 34, "0x22" throws, and "3000000000"
        /// overflows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int ParseInt32(object o) => Convert.ToInt32((string)o);
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCodedConstDiagCodedType(object o) => ((CODED_CONST)o).DIAG_CODED_TYPE;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetValueShortName(object o) => ((VALUE)o).SHORT_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetValueLongName(object o) => ((VALUE)o).LONG_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetValueSemantic(object o) => ((VALUE)o).SEMANTIC;
        /// <summary>
        /// VALUE keeps DOP_REF and DOP_SNREF on its choice object. This result, not the VALUE
        /// itself, must be passed to the next two accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetValueChoice(object o) => ((VALUE)o).VALUE_Type_Seq_Choice;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetValueDopRef(object o) => ((VALUE_Type_Seq_Choice)o).DOP_REF;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetValueDopSnRef(object o) => ((VALUE_Type_Seq_Choice)o).DOP_SNREF;


        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetReservedShortName(object o) => ((RESERVED)o).SHORT_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetReservedLongName(object o) => ((RESERVED)o).LONG_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetReservedSemantic(object o) => ((RESERVED)o).SEMANTIC;
        /// <summary>
        /// Returns BIT_LENGTH as uint, so the caller gets a number rather than a boxed object to
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static uint GetReservedBitLength(object o) => ((RESERVED)o).BIT_LENGTH;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetPhysConstShortName(object o) => ((PHYS_CONST)o).SHORT_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetPhysConstLongName(object o) => ((PHYS_CONST)o).LONG_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetPhysConstSemantic(object o) => ((PHYS_CONST)o).SEMANTIC;
        /// <summary>
        /// PHYS_CONSTANT_VALUE is returned as an object. Its type, and whether it needs
        /// ParseDouble, depends on the library's model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetPhysConstValue(object o) => ((PHYS_CONST)o).PHYS_CONSTANT_VALUE;
        /// <summary>
        /// As with VALUE, the data object property reference lives one level down. It is read on
        /// the next lines from the PHYS_CONST_Type_Seq_Choice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetPhysConstChoice(object o) => ((PHYS_CONST)o).PHYS_CONST_Type_Seq_Choice;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetPhysConstDopRef(object o) => ((PHYS_CONST_Type_Seq_Choice)o).DOP_REF;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetPhysConstDopSnRef(object o) => ((PHYS_CONST_Type_Seq_Choice)o).DOP_SNREF;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetLengthKeyShortName(object o) => ((LENGTH_KEY)o).SHORT_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetLengthKeyLongName(object o) => ((LENGTH_KEY)o).LONG_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetLengthKeySemantic(object o) => ((LENGTH_KEY)o).SEMANTIC;
        /// <summary>
        /// LENGTH_KEYData is the inner object that holds ID, DOP_REF and DOP_SNREF. The three
        /// accessors below cast to LENGTH_KEY_Type, so they need this result and not the
        /// LENGTH_KEY.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetLengthKeyData(object o) => ((LENGTH_KEY)o).LENGTH_KEYData;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetLengthKeyTypeId(object o) => ((LENGTH_KEY_Type)o).ID;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetLengthKeyTypeDopRef(object o) => ((LENGTH_KEY_Type)o).DOP_REF;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetLengthKeyTypeDopSnRef(object o) => ((LENGTH_KEY_Type)o).DOP_SNREF;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetMatchingRequestParamShortName(object o) => ((MATCHING_REQUEST_PARAM)o).SHORT_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetMatchingRequestParamLongName(object o) => ((MATCHING_REQUEST_PARAM)o).LONG_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetMatchingRequestParamSemantic(object o) => ((MATCHING_REQUEST_PARAM)o).SEMANTIC;
        /// <summary>
        /// BYTE_LENGTH and REQUEST_BYTE_POS come back as uint and int respectively. A caller that
        /// combines them must convert one, because C# will not add uint and int without widening
        /// both to long.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static uint GetMatchingRequestParamByteLength(object o) => ((MATCHING_REQUEST_PARAM)o).BYTE_LENGTH;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetMatchingRequestParamRequestBytePos(object o) => ((MATCHING_REQUEST_PARAM)o).REQUEST_BYTE_POS;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableKeyShortName(object o) => ((TABLE_KEY)o).SHORT_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableKeyLongName(object o) => ((TABLE_KEY)o).LONG_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableKeySemantic(object o) => ((TABLE_KEY)o).SEMANTIC;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableKeyId(object o) => ((TABLE_KEY)o).ID;
        /// <summary>
        /// Two levels lie between a TABLE_KEY and its table references: this choice object, then
        /// TABLE_KEY_Type_Choice_Seq from GetTableKeyChoiceSeq. Only that second object carries
        /// TABLE_REF and TABLE_ROW_SNREF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableKeyChoice(object o) => ((TABLE_KEY)o).TABLE_KEY_Type_Choice;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableKeyChoiceSeq(object o) => ((TABLE_KEY_Type_Choice)o).TABLE_KEY_Type_Choice_Seq;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableKeyTableRef(object o) => ((TABLE_KEY_Type_Choice_Seq)o).TABLE_REF;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableKeyTableRowSnRef(object o) => ((TABLE_KEY_Type_Choice_Seq)o).TABLE_ROW_SNREF;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableStructShortName(object o) => ((TABLE_STRUCT)o).SHORT_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableStructLongName(object o) => ((TABLE_STRUCT)o).LONG_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableStructSemantic(object o) => ((TABLE_STRUCT)o).SEMANTIC;
        /// <summary>
        /// TABLE_STRUCTData is the TABLE_STRUCT_Type that the next two accessors expect. It carries
        /// both the by-id and the by-short-name link to the table key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableStructData(object o) => ((TABLE_STRUCT)o).TABLE_STRUCTData;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableStructTableKeyRef(object o) => ((TABLE_STRUCT_Type)o).TABLE_KEY_REF;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableStructTableKeySnRef(object o) => ((TABLE_STRUCT_Type)o).TABLE_KEY_SNREF;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetNrcConstShortName(object o) => ((NRC_CONST)o).SHORT_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetNrcConstLongName(object o) => ((NRC_CONST)o).LONG_NAME;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetNrcConstSemantic(object o) => ((NRC_CONST)o).SEMANTIC;
        /// <summary>
        /// string.Concat treats a null part as empty. For example, ("A", null, "B") gives "AB", and
        /// ("DOP", "_", "7") gives "DOP_7". A non-string argument throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ConcatStrings(object o,object s,object u) => string.Concat((string)o,(string)s,(string)u);
        /// <summary>
        /// The lower and upper limits are returned as objects. Where they hold text, ParseDouble
        /// turns them into numbers for a range check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetInternalConstrLowerLimit(object o) => ((INTERNAL_CONSTR)o).LOWER_LIMIT;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetInternalConstrUpperLimit(object o) => ((INTERNAL_CONSTR)o).UPPER_LIMIT;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static double ParseDouble(object o) => Convert.ToDouble((string)o, CultureInfo.InvariantCulture);
        /// <summary>
        /// Returns the COMPU_CATEGORY enum unboxed. Callers can switch on it to decide which
        /// conversion path below applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static COMPU_CATEGORY GetCompuMethodCategory(object o) => ((COMPU_METHOD)o).CATEGORY;
        /// <summary>
        /// Conversion data is reached through a chain of accessors. The COMPU_METHOD leads to
        /// COMPU_INTERNAL_TO_PHYS, then to its choice object, then to COMPU_SCALES. Each scale
        /// leads to its own choice object, then to COMPU_RATIONAL_COEFFS, then to COMPU_NUMERATOR.
        /// Each accessor casts to the type produced by the step before it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCompuInternalToPhys(object o) => ((COMPU_METHOD)o).COMPU_INTERNAL_TO_PHYS;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCompuInternalToPhysChoice(object o) => ((COMPU_INTERNAL_TO_PHYS)o).COMPU_INTERNAL_TO_PHYS_Choice;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCompuScales(object o) => ((COMPU_INTERNAL_TO_PHYS_Choice)o).COMPU_SCALES;
        /// <summary>
        /// Takes one COMPU_SCALE, so callers enumerate the COMPU_SCALES collection and call this
        /// accessor once per element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCompuScaleChoice(object o) => ((COMPU_SCALE)o).COMPU_SCALE_Choice;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCompuRationalCoeffs(object o) => ((COMPU_SCALE_Choice)o).COMPU_RATIONAL_COEFFS;
        /// <summary>
        /// Only the numerator is read here. A rational scale's denominator, if present, sits beside
        /// it on COMPU_RATIONAL_COEFFS and is not touched by this accessor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCompuNumerator(object o) => ((COMPU_RATIONAL_COEFFS)o).COMPU_NUMERATOR;
    
    }
}
