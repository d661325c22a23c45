/*
 * Thin static accessors for the elements of a parsed diagnostic file and for the tool's own model.
 * Each one takes an untyped object, casts it to one concrete element or model type, and returns
 * one property, a count or a boolean, or passes its arguments on to a typed Load method. Callers
 * keep the parsed elements as object, so these casts are where the real types are checked. A
 * source of the wrong type throws InvalidCastException, and a null source throws
 * NullReferenceException at the member access. No helper keeps state, so call order between them
 * does not matter.
 */
using NormeRen;

using System;
using System.Collections.Generic;


using odxLib;
using odxLib.Enumerations;

using LiquidTechnologies.Runtime;

namespace NormeRen
{
    public partial class uLoadDiagLayerContainer
    {
        /// <summary>
        /// The functional-group getters read the same REQUESTS, response, COMPARAM_REFS,
        /// IMPORT_REFS and PARENT_REFS properties that the ECU_VARIANT getters below read, one per
        /// call, each returned as object without conversion.
        /// </summary>
        internal static object GetFunctionalGroupRequests(object source) { return (((FUNCTIONAL_GROUP)source).REQUESTS); }
        internal static object GetFunctionalGroupPosResponses(object source) { return (((FUNCTIONAL_GROUP)source).POS_RESPONSES); }
        internal static object GetFunctionalGroupNegResponses(object source) { return (((FUNCTIONAL_GROUP)source).NEG_RESPONSES); }
        internal static object GetFunctionalGroupGlobalNegResponses(object source) { return (((FUNCTIONAL_GROUP)source).GLOBAL_NEG_RESPONSES); }
        internal static object GetFunctionalGroupComparamRefs(object source) { return (((FUNCTIONAL_GROUP)source).COMPARAM_REFS); }
        internal static object GetFunctionalGroupImportRefs(object source) { return (((FUNCTIONAL_GROUP)source).IMPORT_REFS); }
        internal static object GetFunctionalGroupParentRefs(object source) { return (((FUNCTIONAL_GROUP)source).PARENT_REFS); }
        /// <summary>
        /// Passes all seventeen arguments in their original order to CreateDiagServicePackage and
        /// returns its result unchanged. Every parameter is object, so the compiler does not catch
        /// two arguments swapped at a call site.
        /// </summary>
        internal static object ForwardCall(object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, object arg7, object arg8, object arg9, object arg10, object arg11, object arg12, object arg13, object arg14, object arg15, object arg16, object arg17) { return CreateDiagServicePackage(arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17); }
        /// <summary>
        /// Accepts any element list that derives from XmlCollectionBase and returns 0 for an empty
        /// one. The model lists counted further down are List&lt;T&gt;, not XmlCollectionBase, so
        /// they cannot be passed here.
        /// </summary>
        internal static int GetCollectionCount(object source) { return ((XmlCollectionBase)source).Count; }
        internal static bool ReturnTrue() { return true; }
        internal static bool ReturnFalse() { return false; }
        internal static object GetEcuVariantId(object source) { return (((ECU_VARIANT)source).ID); }
        /// <summary>
        /// Asks the TECUVariants model through checkExisting whether this ID is already present.
        /// The id must be a string or null; any other type throws InvalidCastException before the
        /// lookup runs.
        /// </summary>
        internal static bool EcuVariantExists(object variants, object id) { return (((TECUVariants)variants).checkExisting((System.String)id)); }
        internal static object GetEcuVariantShortName(object source) { return (((ECU_VARIANT)source).SHORT_NAME); }
        internal static object GetEcuVariantLongName(object source) { return (((ECU_VARIANT)source).LONG_NAME); }
        internal static object GetEcuVariantDesc(object source) { return (((ECU_VARIANT)source).DESC); }
        internal static object GetEcuVariantAdminData(object source) { return (((ECU_VARIANT)source).ADMIN_DATA); }
        internal static object GetEcuVariantFunctClasses(object source) { return (((ECU_VARIANT)source).FUNCT_CLASSS); }
        internal static object GetEcuVariantCompanyDatas(object source) { return (((ECU_VARIANT)source).COMPANY_DATAS); }
        /// <summary>
        /// The DIAG_DATA_DICTIONARY_SPEC returned here is the source type that all the GetSpec
        /// getters below take.
        /// </summary>
        internal static object GetEcuVariantDiagDataDictionarySpec(object source) { return (((ECU_VARIANT)source).DIAG_DATA_DICTIONARY_SPEC); }
        internal static object GetEcuVariantDiagComms(object source) { return (((ECU_VARIANT)source).DIAG_COMMS); }
        internal static object GetEcuVariantRequests(object source) { return (((ECU_VARIANT)source).REQUESTS); }
        internal static object GetEcuVariantPosResponses(object source) { return (((ECU_VARIANT)source).POS_RESPONSES); }
        internal static object GetEcuVariantNegResponses(object source) { return (((ECU_VARIANT)source).NEG_RESPONSES); }
        internal static object GetEcuVariantGlobalNegResponses(object source) { return (((ECU_VARIANT)source).GLOBAL_NEG_RESPONSES); }
        internal static object GetEcuVariantComparamRefs(object source) { return (((ECU_VARIANT)source).COMPARAM_REFS); }
        internal static object GetEcuVariantImportRefs(object source) { return (((ECU_VARIANT)source).IMPORT_REFS); }
        internal static object GetEcuVariantParentRefs(object source) { return (((ECU_VARIANT)source).PARENT_REFS); }
        /// <summary>
        /// Each Call wrapper takes the model object to fill first and the parsed element second.
        /// Both are object, so swapping them compiles and then fails with InvalidCastException at
        /// run time.
        /// </summary>
        internal static void CallLoadAdminData(object target, object data) { LoadAdminData(((TAdminDatas)target), ((ADMIN_DATA)data)); }
        internal static void CallLoadCompanyData(object target, object data) { LoadCompanyData(((TCompanyDatas)target), ((COMPANY_DATAS)data)); }
        /// <summary>
        /// This wrapper takes the name string before the target and the data, unlike the
        /// two-argument wrappers around it.
        /// </summary>
        internal static void CallLoadDiagDataDictionarySpec(object name, object target, object data) { LoadDiagDataDictionarySpec(((System.String)name), ((TDiag_Data_Dictionary_Spec)target), ((DIAG_DATA_DICTIONARY_SPEC)data)); }
        internal static void CallLoadDocRef(object target, object data) { LoadDocRef(((TDocRefDef)target), ((ODXLINK)data)); }
        /// <summary>
        /// The == operator on two strings compares their contents ordinally and case-sensitively,
        /// not their references. For example, "A" and "a" differ, two nulls compare equal, and a
        /// null against any string is false. An argument that is not a string throws
        /// InvalidCastException.
        /// </summary>
        internal static bool StringEquals(object left, object right) { return (((System.String)left) == ((System.String)right)); }
        /// <summary>
        /// Counts a model List&lt;TDataObjectProp&gt; rather than an XML element list; an
        /// XmlCollectionBase passed here throws InvalidCastException.
        /// </summary>
        internal static int GetDataObjectPropCount(object source) { return ((System.Collections.Generic.List<TDataObjectProp>)source).Count; }
        internal static object GetDataObjectPropId(object source) { return (((DATA_OBJECT_PROP)source).ID); }
        /// <summary>
        /// Routes the duplicate-ID question to CheckExisting on the TDataObjectProps model, with
        /// the same string-or-null rule as EcuVariantExists.
        /// </summary>
        internal static bool CallCheckExistingDataObjectProp(object props, object id) { return CheckExisting(((TDataObjectProps)props), ((System.String)id)); }
        internal static object GetDataObjectPropShortName(object source) { return (((DATA_OBJECT_PROP)source).SHORT_NAME); }
        internal static object GetDataObjectPropLongName(object source) { return (((DATA_OBJECT_PROP)source).LONG_NAME); }
        internal static object GetDataObjectPropDiagCodedType(object source) { return (((DATA_OBJECT_PROP)source).DIAG_CODED_TYPE); }
        internal static void CallLoadDiagCodedType(object target, object data) { LoadDiagCodedType(((TDiagCodedType)target), ((IDIAG_CODED_TYPE)data)); }
        internal static object GetDataObjectPropCompuMethod(object source) { return (((DATA_OBJECT_PROP)source).COMPU_METHOD); }
        /// <summary>
        /// ABaseDataType is already a typed EBaseDataType rather than object. The
        /// PHYSICAL_DATA_TYPE returned by GetPhysicalTypeBaseDataType is a different enum type, so
        /// it cannot be passed straight through.
        /// </summary>
        internal static void CallLoadCompuMethod(object target, object data, EBaseDataType ABaseDataType) { LoadCompuMethod(((TCompuMethod)target), ((COMPU_METHOD)data), ABaseDataType); }
        internal static object GetDataObjectPropInternalConstr(object source) { return (((DATA_OBJECT_PROP)source).INTERNAL_CONSTR); }
        internal static void CallLoadConstraint(object target, object data) { LoadConstraint(((TInternalConstr)target), ((INTERNAL_CONSTR)data)); }
        internal static object GetDataObjectPropPhysicalType(object source) { return (((DATA_OBJECT_PROP)source).PHYSICAL_TYPE); }
        /// <summary>
        /// Returns the enum value itself rather than boxing it into object like the other getters.
        /// </summary>
        internal static odxLib.Enumerations.PHYSICAL_DATA_TYPE GetPhysicalTypeBaseDataType(object source) { return (((PHYSICAL_TYPE)source).BASE_DATA_TYPE); }
        /// <summary>
        /// Like GetDataObjectPropCount, this counts a model list, here of TUnitSpec, and not the
        /// XML UNITS element.
        /// </summary>
        internal static int GetUnitSpecCount(object source) { return ((System.Collections.Generic.List<TUnitSpec>)source).Count; }
        internal static object GetUnitSpecUnits(object source) { return (((UNIT_SPEC)source).UNITS); }
        internal static object GetUnitId(object source) { return (((UNIT)source).ID); }
        /// <summary>
        /// Routes the unit duplicate check to UnitSpecListDefinedData with the specs cast to TUnitSpecs and the
        /// id cast to string.
        /// </summary>
        internal static bool CallCheckExistingUnit(object specs, object id) { return UnitSpecListDefinedData(((TUnitSpecs)specs), ((System.String)id)); }
        internal static object GetUnitDisplayName(object source) { return (((UNIT)source).DISPLAY_NAME); }
        internal static object GetUnitLongName(object source) { return (((UNIT)source).LONG_NAME); }
        internal static object GetUnitShortName(object source) { return (((UNIT)source).SHORT_NAME); }
        internal static object GetSpecDtcDops(object source) { return (((DIAG_DATA_DICTIONARY_SPEC)source).DTC_DOPS); }
        internal static void CallLoadDTCDops(object target, object data) { LoadDTCDops(((TDTC_DOPS)target), ((DTC_DOPS)data)); }
        internal static object GetSpecDataObjectProps(object source) { return (((DIAG_DATA_DICTIONARY_SPEC)source).DATA_OBJECT_PROPS); }
        internal static void CallLoadDataObjectProps(object target, object data) { LoadDataObjectProps(((TDataObjectProps)target), ((DATA_OBJECT_PROPS)data)); }
        internal static object GetSpecStructures(object source) { return (((DIAG_DATA_DICTIONARY_SPEC)source).STRUCTURES); }
        internal static object GetStructureId(object source) { return (((STRUCTURE)source).ID); }
        internal static object GetStructureShortName(object source) { return (((STRUCTURE)source).SHORT_NAME); }
        internal static object GetStructureLongName(object source) { return (((STRUCTURE)source).LONG_NAME); }
        /// <summary>
        /// The parameter list is exposed as params_ because params is a C# keyword.
        /// </summary>
        internal static object GetStructureParams(object source) { return (((STRUCTURE)source).params_); }
        /// <summary>
        /// The data must implement IPARAM, so any element type that does can be loaded through this
        /// one wrapper.
        /// </summary>
        internal static void CallLoadParams(object target, object data) { LoadParams(((TDiagPara)target), ((IPARAM)data)); }
        internal static object GetSpecUnitSpec(object source) { return (((DIAG_DATA_DICTIONARY_SPEC)source).UNIT_SPEC); }
        internal static void CallLoadUnitSpec(object target, object data) { LoadUnitSpec(((TUnitSpecs)target), ((UNIT_SPEC)data)); }
        internal static object GetSpecEndOfPduFields(object source) { return (((DIAG_DATA_DICTIONARY_SPEC)source).END_OF_PDU_FIELDS); }
        internal static object GetEndOfPduFieldId(object source) { return (((END_OF_PDU_FIELD)source).ID); }
        internal static object GetEndOfPduFieldShortName(object source) { return (((END_OF_PDU_FIELD)source).SHORT_NAME); }
        internal static object GetEndOfPduFieldLongName(object source) { return (((END_OF_PDU_FIELD)source).LONG_NAME); }
        /// <summary>
        /// FIELDData is the object GetFieldTypeChoice takes. From there
        /// GetFieldChoiceBasicStructureRef and GetFieldChoiceBasicStructureSnref read the two ways
        /// a field can name its basic structure.
        /// </summary>
        internal static object GetEndOfPduFieldData(object source) { return (((END_OF_PDU_FIELD)source).FIELDData); }
        internal static object GetFieldTypeChoice(object source) { return (((FIELD_Type)source).FIELD_Type_Choice_Choice); }
        internal static object GetFieldChoiceBasicStructureRef(object source) { return (((FIELD_Type_Choice_Choice)source).BASIC_STRUCTURE_REF); }
        /// <summary>
        /// The SNREF returned here is resolved to a name through GetSnrefShortName. Each of these
        /// two getters returns only its own property, so the caller decides which branch to follow.
        /// </summary>
        internal static object GetFieldChoiceBasicStructureSnref(object source) { return (((FIELD_Type_Choice_Choice)source).BASIC_STRUCTURE_SNREF); }
        /// <summary>
        /// Serves every SNREF read in this class, whether it comes from a field, a default case or
        /// a case.
        /// </summary>
        internal static object GetSnrefShortName(object source) { return (((SNREF)source).SHORT_NAME); }
        internal static object GetSpecMuxs(object source) { return (((DIAG_DATA_DICTIONARY_SPEC)source).MUXS); }
        internal static object GetMuxId(object source) { return (((MUX)source).ID); }
        internal static object GetMuxShortName(object source) { return (((MUX)source).SHORT_NAME); }
        internal static object GetMuxLongName(object source) { return (((MUX)source).LONG_NAME); }
        internal static object GetMuxSwitchKey(object source) { return (((MUX)source).SWITCH_KEY); }
        /// <summary>
        /// BYTE_POSITION comes back as an unboxed uint, unlike the object-typed getters.
        /// </summary>
        internal static uint GetSwitchKeyBytePosition(object source) { return (((SWITCH_KEY)source).BYTE_POSITION); }
        internal static object GetSwitchKeyDataObjectPropRef(object source) { return (((SWITCH_KEY)source).DATA_OBJECT_PROP_REF); }
        internal static object GetMuxDefaultCase(object source) { return (((MUX)source).DEFAULT_CASE); }
        internal static object GetDefaultCaseShortName(object source) { return (((DEFAULT_CASE)source).SHORT_NAME); }
        internal static object GetDefaultCaseLongName(object source) { return (((DEFAULT_CASE)source).LONG_NAME); }
        /// <summary>
        /// A default case names its structure through the same two-way choice as a field: a
        /// STRUCTURE_REF or a STRUCTURE_SNREF inside DEFAULT_CASE_ChoiceA.
        /// </summary>
        internal static object GetDefaultCaseChoice(object source) { return (((DEFAULT_CASE)source).DEFAULT_CASE_ChoiceA); }
        internal static object GetDefaultCaseStructureRef(object source) { return (((DEFAULT_CASE_ChoiceA)source).STRUCTURE_REF); }
        internal static object GetDefaultCaseStructureSnref(object source) { return (((DEFAULT_CASE_ChoiceA)source).STRUCTURE_SNREF); }
        internal static object GetMuxCases(object source) { return (((MUX)source).CASES); }
        /// <summary>
        /// The case element type is named case_ because case is a C# keyword. Ordinary cases repeat
        /// the default-case choice pattern through CASE_ChoiceA.
        /// </summary>
        internal static object GetCaseShortName(object source) { return (((case_)source).SHORT_NAME); }
        internal static object GetCaseLongName(object source) { return (((case_)source).LONG_NAME); }
        internal static object GetCaseChoice(object source) { return (((case_)source).CASE_ChoiceA); }
        internal static object GetCaseStructureRef(object source) { return (((CASE_ChoiceA)source).STRUCTURE_REF); }
        internal static object GetCaseStructureSnref(object source) { return (((CASE_ChoiceA)source).STRUCTURE_SNREF); }
        /// <summary>
        /// LOWER_LIMIT and UPPER_LIMIT are both LIMIT elements and are read through the same
        /// GetLimitValue.
        /// </summary>
        internal static object GetCaseLowerLimit(object source) { return (((case_)source).LOWER_LIMIT); }
        /// <summary>
        /// PrimitiveValue is returned as object, so the caller has to know or test its runtime type
        /// before comparing a switch value against the limit.
        /// </summary>
        internal static object GetLimitValue(object source) { return (((LIMIT)source).PrimitiveValue); }
        internal static object GetCaseUpperLimit(object source) { return (((case_)source).UPPER_LIMIT); }
        internal static object GetSpecDynamicLengthFields(object source) { return (((DIAG_DATA_DICTIONARY_SPEC)source).DYNAMIC_LENGTH_FIELDS); }
        internal static object GetDynamicLengthFieldId(object source) { return (((DYNAMIC_LENGTH_FIELD)source).ID); }
        internal static object GetDynamicLengthFieldShortName(object source) { return (((DYNAMIC_LENGTH_FIELD)source).SHORT_NAME); }
        internal static object GetDynamicLengthFieldLongName(object source) { return (((DYNAMIC_LENGTH_FIELD)source).LONG_NAME); }
        /// <summary>
        /// A dynamic length field names its basic structure through the same FIELD_Type chain as an
        /// end-of-PDU field.
        /// </summary>
        internal static object GetDynamicLengthFieldData(object source) { return (((DYNAMIC_LENGTH_FIELD)source).FIELDData); }
        /// <summary>
        /// OFFSET is returned as an unboxed uint.
        /// </summary>
        internal static uint GetDynamicLengthFieldOffset(object source) { return (((DYNAMIC_LENGTH_FIELD)source).OFFSET); }
        /// <summary>
        /// The DETERMINE_NUMBER_OF_ITEMS element returned here is the source for the two getters
        /// after it, which read its byte position and its data-object-prop reference.
        /// </summary>
        internal static object GetDynamicLengthFieldDetermineNumberOfItems(object source) { return (((DYNAMIC_LENGTH_FIELD)source).DETERMINE_NUMBER_OF_ITEMS); }
        internal static uint GetDetermineNumberOfItemsBytePosition(object source) { return (((DETERMINE_NUMBER_OF_ITEMS)source).BYTE_POSITION); }
        internal static object GetDetermineNumberOfItemsDataObjectPropRef(object source) { return (((DETERMINE_NUMBER_OF_ITEMS)source).DATA_OBJECT_PROP_REF); }
        /// <summary>
        /// Tables are read like structures and muxes: the TABLES list comes from the dictionary
        /// spec, and each TABLE then gives its ID, short name and long name.
        /// </summary>
        internal static object GetSpecTables(object source) { return (((DIAG_DATA_DICTIONARY_SPEC)source).TABLES); }
        internal static object GetTableId(object source) { return (((TABLE)source).ID); }
        internal static object GetTableShortName(object source) { return (((TABLE)source).SHORT_NAME); }
        internal static object GetTableLongName(object source) { return (((TABLE)source).LONG_NAME); }
    }
}
