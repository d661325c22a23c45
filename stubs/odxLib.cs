// Stand-in for the classes generated from the ODX schema: plain property bags with only the members
// that the program names, filled from the XML by the binder in XmlRuntime.cs. Property names follow
// the XML names; a wrapper (XmlWrapperBase) holds the elements of a schema choice or sequence, and a
// read-only property reads such a wrapper where the program also reads the member directly.
using System;
using System.Xml;
using LiquidTechnologies.Runtime;
using odxLib.Enumerations;

namespace odxLib
{
    public static class ClassFactory
    {
        /// <summary>
        /// Loads the file and returns its root element bound to the class of the same name.
        /// </summary>
        public static XmlObjectBase FromXmlFile(string AFileName)
        {
            XmlDocument document = new XmlDocument();
            document.Load(AFileName);
            Type type = XmlObjectBase.FindType(document.DocumentElement.LocalName);
            if (type != typeof(ODX))
            {
                throw new LtInvalidValueException("Unexpected root element " + document.DocumentElement.LocalName);
            }
            XmlObjectBase root = (XmlObjectBase)Activator.CreateInstance(type);
            root.Bind(document.DocumentElement);
            return root;
        }
    }

    public abstract class NamedElement : XmlObjectBase
    {
        public string SHORT_NAME { get; set; }
        public LONG_NAME LONG_NAME { get; set; }
    }

    public abstract class IdentifiedElement : NamedElement
    {
        public string ID { get; set; }
    }

    public class LONG_NAME : XmlSimpleObjectBase { }
    public class LIMIT : XmlSimpleObjectBase { }
    public class TEXT : XmlSimpleObjectBase { }
    public class VT : XmlSimpleObjectBase { }
    public class P : XmlSimpleObjectBase { }
    public class DATAFILE : XmlSimpleObjectBase { }

    public class SOURCE_START_ADDRESS : XmlSimpleObjectBase
    {
        public string HexEncoded { get { return PrimitiveValue.Trim(); } }
    }

    public class SESSION_SUB_ELEM : XmlSimpleObjectBase
    {
        public SESSION_SUB_ELEM_TYPE TYPE { get; set; }
    }

    public class IDENT_VALUE : XmlSimpleObjectBase
    {
        public IDENT_VALUE_TYPE TYPE { get; set; }
    }

    public class ENCRYPT_COMPRESS_METHOD : XmlSimpleObjectBase
    {
        public ENCRYPT_COMPRESS_METHOD_TYPE TYPE { get; set; }
    }

    public class ODXLINK : XmlObjectBase
    {
        public string ID_REF { get; set; }
        public string DOCREF { get; set; }
        public DOCTYPE? DOCTYPE { get; set; }
    }

    public class SNREF : XmlObjectBase
    {
        public string SHORT_NAME { get; set; }
    }

    public class DESCRIPTION : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<DESCRIPTION_Choice> DESCRIPTION_Choice { get; set; }
    }

    public class DESCRIPTION_Choice : XmlWrapperBase
    {
        public P P { get; set; }
    }

    public class ODX : XmlObjectBase
    {
        public string MODEL_VERSION { get; set; }
        public string ChoiceSelectedElement { get; set; }
        public DIAG_LAYER_CONTAINER DIAG_LAYER_CONTAINER { get; set; }
        public FLASH FLASH { get; set; }
        public VEHICLE_INFO_SPEC VEHICLE_INFO_SPEC { get; set; }
        public COMPARAM_SPEC COMPARAM_SPEC { get; set; }
        public COMPARAM_SUBSET COMPARAM_SUBSET { get; set; }
    }

    public abstract class OdxDocument : IdentifiedElement
    {
        public ADMIN_DATA ADMIN_DATA { get; set; }
        public COMPANY_DATAS COMPANY_DATAS { get; set; }
    }

    public class DIAG_LAYER_CONTAINER : OdxDocument
    {
        public ECU_SHARED_DATAS ECU_SHARED_DATAS { get; set; }
        public PROTOCOLS PROTOCOLS { get; set; }
        public FUNCTIONAL_GROUPS FUNCTIONAL_GROUPS { get; set; }
        public BASE_VARIANTS BASE_VARIANTS { get; set; }
        public ECU_VARIANTS ECU_VARIANTS { get; set; }
    }

    public class FLASH : OdxDocument
    {
        public ECU_MEMS ECU_MEMS { get; set; }
        public ECU_MEM_CONNECTORS ECU_MEM_CONNECTORS { get; set; }
    }

    public class VEHICLE_INFO_SPEC : OdxDocument
    {
        public INFO_COMPONENTS INFO_COMPONENTS { get; set; }
        public VEHICLE_INFORMATIONS VEHICLE_INFORMATIONS { get; set; }
    }

    public class COMPARAM_SPEC : OdxDocument { }

    public class COMPARAM_SUBSET : OdxDocument
    {
        public COMPARAMS COMPARAMS { get; set; }
        public DATA_OBJECT_PROPS DATA_OBJECT_PROPS { get; set; }
        public UNIT_SPEC UNIT_SPEC { get; set; }
    }

    // ---- admin and company data
    public class ADMIN_DATA : XmlObjectBase
    {
        public string LANGUAGE { get; set; }
        public DOC_REVISIONS DOC_REVISIONS { get; set; }
    }

    public class DOC_REVISIONS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<DOC_REVISION> DOC_REVISION { get; set; }
    }

    public class DOC_REVISION : XmlObjectBase
    {
        public ODXLINK TEAM_MEMBER_REF { get; set; }
        public string REVISION_LABEL { get; set; }
        public string STATE { get; set; }
        public DateTime DATE { get; set; }
        public string TOOL { get; set; }
        public MODIFICATIONS MODIFICATIONS { get; set; }
    }

    public class MODIFICATIONS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<MODIFICATION> MODIFICATION { get; set; }
    }

    public class MODIFICATION : XmlObjectBase
    {
        public string CHANGE { get; set; }
        public string REASON { get; set; }
    }

    public class COMPANY_DATAS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<COMPANY_DATA> COMPANY_DATA { get; set; }
    }

    public class COMPANY_DATA : IdentifiedElement
    {
        public TEAM_MEMBERS TEAM_MEMBERS { get; set; }
    }

    public class TEAM_MEMBERS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<TEAM_MEMBER> TEAM_MEMBER { get; set; }
    }

    public class TEAM_MEMBER : IdentifiedElement { }

    public class SDGS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<SDG> SDG { get; set; }
    }

    public class SDG : XmlObjectBase { }

    // ---- diagnostic layers
    public class ECU_SHARED_DATAS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<ECU_SHARED_DATA> ECU_SHARED_DATA { get; set; }
    }

    public class ECU_SHARED_DATA : OdxDocument
    {
        public DIAG_DATA_DICTIONARY_SPEC DIAG_DATA_DICTIONARY_SPEC { get; set; }
    }

    public abstract class DIAG_LAYER : ECU_SHARED_DATA
    {
        public DESCRIPTION DESC { get; set; }
        public SDGS SDGS { get; set; }
        public FUNCT_CLASSS FUNCT_CLASSS { get; set; }
        public DIAG_COMMS DIAG_COMMS { get; set; }
        public REQUESTS REQUESTS { get; set; }
        public POS_RESPONSES POS_RESPONSES { get; set; }
        public NEG_RESPONSES NEG_RESPONSES { get; set; }
        public GLOBAL_NEG_RESPONSES GLOBAL_NEG_RESPONSES { get; set; }
        public COMPARAM_REFS COMPARAM_REFS { get; set; }
        public IMPORT_REFS IMPORT_REFS { get; set; }
        public PARENT_REFS PARENT_REFS { get; set; }
    }

    public class PROTOCOLS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<PROTOCOL> PROTOCOL { get; set; }
    }

    public class PROTOCOL : DIAG_LAYER
    {
        public ODXLINK COMPARAM_SPEC_REF { get; set; }
    }

    public class FUNCTIONAL_GROUPS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<FUNCTIONAL_GROUP> FUNCTIONAL_GROUP { get; set; }
    }

    public class FUNCTIONAL_GROUP : DIAG_LAYER { }

    public class BASE_VARIANTS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<BASE_VARIANT> BASE_VARIANT { get; set; }
    }

    public class BASE_VARIANT : DIAG_LAYER { }

    public class ECU_VARIANTS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<ECU_VARIANT> ECU_VARIANT { get; set; }
    }

    public class ECU_VARIANT : DIAG_LAYER { }

    public class FUNCT_CLASSS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<FUNCT_CLASS> FUNCT_CLASS { get; set; }
    }

    public class FUNCT_CLASS : IdentifiedElement { }

    public class IMPORT_REFS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<ODXLINK> IMPORT_REF { get; set; }
    }

    public class PARENT_REFS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<ODXLINK> PARENT_REF { get; set; }
    }

    public class COMPARAM_REFS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<COMPARAM_REF> COMPARAM_REF { get; set; }
    }

    public class COMPARAM_REF : ODXLINK
    {
        public COMPARAM_REF_Choice COMPARAM_REF_Choice { get; set; }
        public DESCRIPTION DESC { get; set; }
        public SNREF PROTOCOL_SNREF { get; set; }
    }

    public class COMPARAM_REF_Choice : XmlWrapperBase
    {
        public string SIMPLE_VALUE { get; set; }
    }

    // ---- services, requests and responses
    public class DIAG_COMMS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<DIAG_COMMS_Choice> DIAG_COMMS_Choice { get; set; }
    }

    public class DIAG_COMMS_Choice : XmlWrapperBase
    {
        public DIAG_COMMS_Choice_Choice DIAG_COMMS_Choice_Choice { get; set; }
    }

    public class DIAG_COMMS_Choice_Choice : XmlWrapperBase
    {
        public DIAG_SERVICE DIAG_SERVICE { get; set; }
    }

    public class DIAG_SERVICE : IdentifiedElement
    {
        public string SEMANTIC { get; set; }
        public ADDRESSING? ADDRESSING { get; set; }
        public SDGS SDGS { get; set; }
        public FUNCT_CLASS_REFS FUNCT_CLASS_REFS { get; set; }
        public AUDIENCE AUDIENCE { get; set; }
        public ODXLINK REQUEST_REF { get; set; }
        public POS_RESPONSE_REFS POS_RESPONSE_REFS { get; set; }
        public NEG_RESPONSE_REFS NEG_RESPONSE_REFS { get; set; }
    }

    public class FUNCT_CLASS_REFS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<ODXLINK> FUNCT_CLASS_REF { get; set; }
    }

    public class AUDIENCE : XmlObjectBase
    {
        public bool? IS_SUPPLIER { get; set; }
        public bool? IS_AFTERMARKET { get; set; }
    }

    public class POS_RESPONSE_REFS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<ODXLINK> POS_RESPONSE_REF { get; set; }
    }

    public class NEG_RESPONSE_REFS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<ODXLINK> NEG_RESPONSE_REF { get; set; }
    }

    public abstract class BASIC_STRUCTURE : IdentifiedElement
    {
        public PARAMS params_ { get; set; }
    }

    public class REQUESTS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<REQUEST> REQUEST { get; set; }
    }

    public class REQUEST : BASIC_STRUCTURE { }

    public class POS_RESPONSES : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<POS_RESPONSE> POS_RESPONSE { get; set; }
    }

    public class POS_RESPONSE : BASIC_STRUCTURE { }

    public class NEG_RESPONSES : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<NEG_RESPONSE> NEG_RESPONSE { get; set; }
    }

    public class NEG_RESPONSE : BASIC_STRUCTURE { }

    public class GLOBAL_NEG_RESPONSES : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<GLOBAL_NEG_RESPONSE> GLOBAL_NEG_RESPONSE { get; set; }
    }

    public class GLOBAL_NEG_RESPONSE : BASIC_STRUCTURE { }

    // ---- parameters (PARAM elements, chosen by xsi:type)
    public class PARAMS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<IPARAM> PARAM { get; set; }
    }

    public interface IPARAM
    {
        string SEMANTIC { get; }
        string SHORT_NAME { get; }
        LONG_NAME LONG_NAME { get; }
    }

    public abstract class PARAM : NamedElement, IPARAM
    {
        public string SEMANTIC { get; set; }
        public uint? BYTE_POSITION { get; set; }
        public uint? BIT_POSITION { get; set; }
    }

    public class CODED_CONST : PARAM
    {
        public string CODED_VALUE { get; set; }
        public IDIAG_CODED_TYPE DIAG_CODED_TYPE { get; set; }
    }

    public class NRC_CONST : PARAM { }

    public class PHYS_CONST : PARAM
    {
        public string PHYS_CONSTANT_VALUE { get; set; }
        public PHYS_CONST_Type_Seq_Choice PHYS_CONST_Type_Seq_Choice { get; set; }
        public ODXLINK DOP_REF { get { return PHYS_CONST_Type_Seq_Choice == null ? null : PHYS_CONST_Type_Seq_Choice.DOP_REF; } }
        public SNREF DOP_SNREF { get { return PHYS_CONST_Type_Seq_Choice == null ? null : PHYS_CONST_Type_Seq_Choice.DOP_SNREF; } }
    }

    public class PHYS_CONST_Type_Seq_Choice : XmlWrapperBase
    {
        public ODXLINK DOP_REF { get; set; }
        public SNREF DOP_SNREF { get; set; }
    }

    public class VALUE : PARAM
    {
        public VALUE_Type_Seq_Choice VALUE_Type_Seq_Choice { get; set; }
        public ODXLINK DOP_REF { get { return VALUE_Type_Seq_Choice == null ? null : VALUE_Type_Seq_Choice.DOP_REF; } }
        public SNREF DOP_SNREF { get { return VALUE_Type_Seq_Choice == null ? null : VALUE_Type_Seq_Choice.DOP_SNREF; } }
    }

    public class VALUE_Type_Seq_Choice : XmlWrapperBase
    {
        public ODXLINK DOP_REF { get; set; }
        public SNREF DOP_SNREF { get; set; }
    }

    public class RESERVED : PARAM
    {
        public uint BIT_LENGTH { get; set; }
    }

    public class LENGTH_KEY : PARAM
    {
        public LENGTH_KEY_Type LENGTH_KEYData { get; set; }
        public string ID { get { return LENGTH_KEYData == null ? null : LENGTH_KEYData.ID; } }
        public ODXLINK DOP_REF { get { return LENGTH_KEYData == null ? null : LENGTH_KEYData.DOP_REF; } }
        public SNREF DOP_SNREF { get { return LENGTH_KEYData == null ? null : LENGTH_KEYData.DOP_SNREF; } }
    }

    public class LENGTH_KEY_Type : XmlWrapperBase
    {
        public string ID { get; set; }
        public ODXLINK DOP_REF { get; set; }
        public SNREF DOP_SNREF { get; set; }
    }

    public class MATCHING_REQUEST_PARAM : PARAM
    {
        public int REQUEST_BYTE_POS { get; set; }
        public uint BYTE_LENGTH { get; set; }
    }

    public class TABLE_KEY : PARAM
    {
        public string ID { get; set; }
        public ODXLINK DOP_BASE_REF { get; set; }
        public SNREF DOP_BASE_SNREF { get; set; }
        public TABLE_KEY_Type_Choice TABLE_KEY_Type_Choice { get; set; }
    }

    public class TABLE_KEY_Type_Choice : XmlWrapperBase
    {
        public TABLE_KEY_Type_Choice_Seq TABLE_KEY_Type_Choice_Seq { get; set; }
    }

    public class TABLE_KEY_Type_Choice_Seq : XmlWrapperBase
    {
        public ODXLINK TABLE_REF { get; set; }
        public SNREF TABLE_ROW_SNREF { get; set; }
    }

    public class TABLE_STRUCT : PARAM
    {
        public TABLE_STRUCT_Type TABLE_STRUCTData { get; set; }
        public ODXLINK TABLE_KEY_REF { get { return TABLE_STRUCTData == null ? null : TABLE_STRUCTData.TABLE_KEY_REF; } }
        public SNREF TABLE_KEY_SNREF { get { return TABLE_STRUCTData == null ? null : TABLE_STRUCTData.TABLE_KEY_SNREF; } }
    }

    public class TABLE_STRUCT_Type : XmlWrapperBase
    {
        public ODXLINK TABLE_KEY_REF { get; set; }
        public SNREF TABLE_KEY_SNREF { get; set; }
    }

    public class SYSTEM : PARAM { }
    public class TABLE_ENTRY : PARAM { }
    public class DYNAMIC : PARAM { }

    // ---- coded types (DIAG-CODED-TYPE elements, chosen by xsi:type)
    public interface IDIAG_CODED_TYPE { }

    public abstract class DIAG_CODED_TYPE : XmlObjectBase, IDIAG_CODED_TYPE
    {
        public DATA_TYPE BASE_DATA_TYPE { get; set; }
        public ENCODING? BASE_TYPE_ENCODING { get; set; }
        public bool? IS_HIGHLOW_BYTE_ORDER { get; set; }
    }

    public class STANDARD_LENGTH_TYPE : DIAG_CODED_TYPE
    {
        public uint BIT_LENGTH { get; set; }
        public byte[] BIT_MASK { get; set; }
    }

    public class MIN_MAX_LENGTH_TYPE : DIAG_CODED_TYPE
    {
        public uint MIN_LENGTH { get; set; }
        public uint? MAX_LENGTH { get; set; }
    }

    public class PARAM_LENGTH_INFO_TYPE : DIAG_CODED_TYPE
    {
        public ODXLINK LENGTH_KEY_REF { get; set; }
    }

    public class LEADING_LENGTH_INFO_TYPE : DIAG_CODED_TYPE
    {
        public uint BIT_LENGTH { get; set; }
    }

    // ---- data dictionary
    public class DIAG_DATA_DICTIONARY_SPEC : XmlObjectBase
    {
        public DTC_DOPS DTC_DOPS { get; set; }
        public DATA_OBJECT_PROPS DATA_OBJECT_PROPS { get; set; }
        public STRUCTURES STRUCTURES { get; set; }
        public END_OF_PDU_FIELDS END_OF_PDU_FIELDS { get; set; }
        public DYNAMIC_LENGTH_FIELDS DYNAMIC_LENGTH_FIELDS { get; set; }
        public TABLES TABLES { get; set; }
        public ENV_DATA_DESCS ENV_DATA_DESCS { get; set; }
        public ENV_DATAS ENV_DATAS { get; set; }
        public MUXS MUXS { get; set; }
        public UNIT_SPEC UNIT_SPEC { get; set; }
    }

    public class COMPU_METHOD : XmlObjectBase
    {
        public COMPU_CATEGORY CATEGORY { get; set; }
        public COMPU_INTERNAL_TO_PHYS COMPU_INTERNAL_TO_PHYS { get; set; }
    }

    public class COMPU_INTERNAL_TO_PHYS : XmlObjectBase
    {
        public COMPU_INTERNAL_TO_PHYS_Choice COMPU_INTERNAL_TO_PHYS_Choice { get; set; }
        public COMPU_SCALES COMPU_SCALES { get { return COMPU_INTERNAL_TO_PHYS_Choice == null ? null : COMPU_INTERNAL_TO_PHYS_Choice.COMPU_SCALES; } }
    }

    public class COMPU_INTERNAL_TO_PHYS_Choice : XmlWrapperBase
    {
        public COMPU_SCALES COMPU_SCALES { get; set; }
    }

    public class COMPU_SCALES : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<COMPU_SCALE> COMPU_SCALE { get; set; }
    }

    public class COMPU_SCALE : XmlObjectBase
    {
        public LIMIT LOWER_LIMIT { get; set; }
        public LIMIT UPPER_LIMIT { get; set; }
        public COMPU_CONST COMPU_CONST { get; set; }
        public COMPU_SCALE_Choice COMPU_SCALE_Choice { get; set; }
        public COMPU_RATIONAL_COEFFS COMPU_RATIONAL_COEFFS { get { return COMPU_SCALE_Choice == null ? null : COMPU_SCALE_Choice.COMPU_RATIONAL_COEFFS; } }
    }

    public class COMPU_SCALE_Choice : XmlWrapperBase
    {
        public COMPU_RATIONAL_COEFFS COMPU_RATIONAL_COEFFS { get; set; }
    }

    public class COMPU_CONST : XmlObjectBase
    {
        public VT VT { get; set; }
    }

    public class COMPU_RATIONAL_COEFFS : XmlObjectBase
    {
        public COMPU_NUMERATOR COMPU_NUMERATOR { get; set; }
        public COMPU_DENOMINATOR COMPU_DENOMINATOR { get; set; }
    }

    public class COMPU_NUMERATOR : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<double> V { get; set; }
    }

    public class COMPU_DENOMINATOR : COMPU_NUMERATOR { }

    public class PHYSICAL_TYPE : XmlObjectBase
    {
        public PHYSICAL_DATA_TYPE BASE_DATA_TYPE { get; set; }
        public RADIX? DISPLAY_RADIX { get; set; }
    }

    public class INTERNAL_CONSTR : XmlObjectBase
    {
        public LIMIT LOWER_LIMIT { get; set; }
        public LIMIT UPPER_LIMIT { get; set; }
    }

    public abstract class DATA_OBJECT_PROP_BASE : IdentifiedElement
    {
        public IDIAG_CODED_TYPE DIAG_CODED_TYPE { get; set; }
        public PHYSICAL_TYPE PHYSICAL_TYPE { get; set; }
        public COMPU_METHOD COMPU_METHOD { get; set; }
    }

    public class DATA_OBJECT_PROPS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<DATA_OBJECT_PROP> DATA_OBJECT_PROP { get; set; }
    }

    public class DATA_OBJECT_PROP : DATA_OBJECT_PROP_BASE
    {
        public INTERNAL_CONSTR INTERNAL_CONSTR { get; set; }
    }

    public class DTC_DOPS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<DTC_DOP> DTC_DOP { get; set; }
    }

    public class DTC_DOP : DATA_OBJECT_PROP_BASE
    {
        public DTCS DTCS { get; set; }
    }

    public class DTCS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<DTCS_Choice> DTCS_Choice { get; set; }
    }

    public class DTCS_Choice : XmlWrapperBase
    {
        public DTC DTC { get; set; }
    }

    public class DTC : IdentifiedElement
    {
        public uint TROUBLE_CODE { get; set; }
        public string DISPLAY_TROUBLE_CODE { get; set; }
        public TEXT TEXT { get; set; }
        public SDGS SDGS { get; set; }
    }

    public class UNIT_SPEC : XmlObjectBase
    {
        public UNITS UNITS { get; set; }
    }

    public class UNITS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<UNIT> UNIT { get; set; }
    }

    public class UNIT : IdentifiedElement
    {
        public string DISPLAY_NAME { get; set; }
    }

    public class STRUCTURES : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<STRUCTURE> STRUCTURE { get; set; }
    }

    public class STRUCTURE : BASIC_STRUCTURE
    {
        public uint? BYTE_SIZE { get; set; }
    }

    public abstract class FIELD : IdentifiedElement
    {
        public FIELD_Type FIELDData { get; set; }
        public ODXLINK BASIC_STRUCTURE_REF { get { return FIELDData == null || FIELDData.FIELD_Type_Choice_Choice == null ? null : FIELDData.FIELD_Type_Choice_Choice.BASIC_STRUCTURE_REF; } }
    }

    public class FIELD_Type : XmlWrapperBase
    {
        public FIELD_Type_Choice_Choice FIELD_Type_Choice_Choice { get; set; }
    }

    public class FIELD_Type_Choice_Choice : XmlWrapperBase
    {
        public ODXLINK BASIC_STRUCTURE_REF { get; set; }
        public SNREF BASIC_STRUCTURE_SNREF { get; set; }
    }

    public class END_OF_PDU_FIELDS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<END_OF_PDU_FIELD> END_OF_PDU_FIELD { get; set; }
    }

    public class END_OF_PDU_FIELD : FIELD
    {
        public uint? MAX_NUMBER_OF_ITEMS { get; set; }
        public uint? MIN_NUMBER_OF_ITEMS { get; set; }
    }

    public class DYNAMIC_LENGTH_FIELDS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<DYNAMIC_LENGTH_FIELD> DYNAMIC_LENGTH_FIELD { get; set; }
    }

    public class DYNAMIC_LENGTH_FIELD : FIELD
    {
        public uint OFFSET { get; set; }
        public DETERMINE_NUMBER_OF_ITEMS DETERMINE_NUMBER_OF_ITEMS { get; set; }
    }

    public class DETERMINE_NUMBER_OF_ITEMS : XmlObjectBase
    {
        public uint BYTE_POSITION { get; set; }
        public ODXLINK DATA_OBJECT_PROP_REF { get; set; }
        public SNREF DATA_OBJECT_PROP_SNREF { get; set; }
    }

    public class MUXS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<MUX> MUX { get; set; }
    }

    public class MUX : IdentifiedElement
    {
        public SWITCH_KEY SWITCH_KEY { get; set; }
        public DEFAULT_CASE DEFAULT_CASE { get; set; }
        public CASES CASES { get; set; }
    }

    public class SWITCH_KEY : XmlObjectBase
    {
        public uint BYTE_POSITION { get; set; }
        public uint? BIT_POSITION { get; set; }
        public ODXLINK DATA_OBJECT_PROP_REF { get; set; }
    }

    public class DEFAULT_CASE : NamedElement
    {
        public ODXLINK DATA_OBJECT_PROP_REF { get; set; }
        public DEFAULT_CASE_ChoiceA DEFAULT_CASE_ChoiceA { get; set; }
        public ODXLINK STRUCTURE_REF { get { return DEFAULT_CASE_ChoiceA == null ? null : DEFAULT_CASE_ChoiceA.STRUCTURE_REF; } }
    }

    public class DEFAULT_CASE_ChoiceA : XmlWrapperBase
    {
        public ODXLINK STRUCTURE_REF { get; set; }
        public SNREF STRUCTURE_SNREF { get; set; }
    }

    public class CASES : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<case_> case_ { get; set; }
    }

    public class case_ : NamedElement
    {
        public LIMIT LOWER_LIMIT { get; set; }
        public LIMIT UPPER_LIMIT { get; set; }
        public ODXLINK DATA_OBJECT_PROP_REF { get; set; }
        public CASE_ChoiceA CASE_ChoiceA { get; set; }
        public ODXLINK STRUCTURE_REF { get { return CASE_ChoiceA == null ? null : CASE_ChoiceA.STRUCTURE_REF; } }
    }

    public class CASE_ChoiceA : XmlWrapperBase
    {
        public ODXLINK STRUCTURE_REF { get; set; }
        public SNREF STRUCTURE_SNREF { get; set; }
    }

    public class TABLES : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<TABLE> TABLE { get; set; }
    }

    public class TABLE : IdentifiedElement
    {
        public ODXLINK KEY_DOP_REF { get; set; }
        public XmlTemplatedCollectionBase<TABLE_ChoiceA> TABLE_ChoiceA { get; set; }
    }

    public class TABLE_ChoiceA : XmlWrapperBase
    {
        public TABLE_ROW TABLE_ROW { get; set; }
        public ODXLINK TABLE_ROW_REF { get; set; }
    }

    public class TABLE_ROW : IdentifiedElement
    {
        public string KEY { get; set; }
        public SNREF DATA_OBJECT_PROP_SNREF { get; set; }
        public TABLE_ROW_ChoiceA TABLE_ROW_ChoiceA { get; set; }
        public ODXLINK STRUCTURE_REF { get { return TABLE_ROW_ChoiceA == null || TABLE_ROW_ChoiceA.TABLE_ROW_ChoiceA_ChoiceA == null ? null : TABLE_ROW_ChoiceA.TABLE_ROW_ChoiceA_ChoiceA.STRUCTURE_REF; } }
    }

    public class TABLE_ROW_ChoiceA : XmlWrapperBase
    {
        public TABLE_ROW_ChoiceA_ChoiceA TABLE_ROW_ChoiceA_ChoiceA { get; set; }
    }

    public class TABLE_ROW_ChoiceA_ChoiceA : XmlWrapperBase
    {
        public ODXLINK STRUCTURE_REF { get; set; }
        public SNREF STRUCTURE_SNREF { get; set; }
    }

    public class ENV_DATA_DESCS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<ENV_DATA_DESC> ENV_DATA_DESC { get; set; }
    }

    public class ENV_DATA_DESC : IdentifiedElement
    {
        public ENV_DATA_DESC_Type_Seq_Choice ENV_DATA_DESC_Type_Seq_Choice { get; set; }
        public SNREF PARAM_SNREF { get { return ENV_DATA_DESC_Type_Seq_Choice == null ? null : ENV_DATA_DESC_Type_Seq_Choice.PARAM_SNREF; } }
        public ENV_DATA_REFS ENV_DATA_REFS { get; set; }
    }

    public class ENV_DATA_DESC_Type_Seq_Choice : XmlWrapperBase
    {
        public SNREF PARAM_SNREF { get; set; }
    }

    public class ENV_DATA_REFS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<ODXLINK> ENV_DATA_REF { get; set; }
    }

    public class ENV_DATAS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<ENV_DATA> ENV_DATA { get; set; }
    }

    public class ENV_DATA : BASIC_STRUCTURE { }

    // ---- comparam subset
    public class COMPARAMS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<COMPARAM> COMPARAM { get; set; }
    }

    public class COMPARAM : IdentifiedElement
    {
        public STANDARDISATION_LEVEL CPTYPE { get; set; }
        public uint? DISPLAY_LEVEL { get; set; }
        public string PARAM_CLASS { get; set; }
        public string PHYSICAL_DEFAULT_VALUE { get; set; }
        public ODXLINK DATA_OBJECT_PROP_REF { get; set; }
    }

    // ---- vehicle info spec
    public class INFO_COMPONENTS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<IINFO_COMPONENT> INFO_COMPONENT { get; set; }
    }

    public interface IINFO_COMPONENT
    {
        string ID { get; }
        string SHORT_NAME { get; }
        LONG_NAME LONG_NAME { get; }
    }

    public abstract class INFO_COMPONENT : IdentifiedElement, IINFO_COMPONENT { }
    public class ECU_PROXY : INFO_COMPONENT { }
    public class MODEL_YEAR : INFO_COMPONENT { }
    public class OEM : INFO_COMPONENT { }
    public class VEHICLE_MODEL : INFO_COMPONENT { }
    public class VEHICLE_TYPE : INFO_COMPONENT { }

    public class VEHICLE_INFORMATIONS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<VEHICLE_INFORMATION> VEHICLE_INFORMATION { get; set; }
    }

    public class VEHICLE_INFORMATION : NamedElement
    {
        public INFO_COMPONENT_REFS INFO_COMPONENT_REFS { get; set; }
        public VEHICLE_CONNECTORS VEHICLE_CONNECTORS { get; set; }
        public LOGICAL_LINKS LOGICAL_LINKS { get; set; }
        public PHYSICAL_VEHICLE_LINKS PHYSICAL_VEHICLE_LINKS { get; set; }
    }

    public class INFO_COMPONENT_REFS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<ODXLINK> INFO_COMPONENT_REF { get; set; }
    }

    public class VEHICLE_CONNECTORS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<VEHICLE_CONNECTOR> VEHICLE_CONNECTOR { get; set; }
    }

    public class VEHICLE_CONNECTOR : NamedElement
    {
        public VEHICLE_CONNECTOR_PINS VEHICLE_CONNECTOR_PINS { get; set; }
    }

    public class VEHICLE_CONNECTOR_PINS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<VEHICLE_CONNECTOR_PIN> VEHICLE_CONNECTOR_PIN { get; set; }
    }

    public class VEHICLE_CONNECTOR_PIN : IdentifiedElement
    {
        public uint PIN_NUMBER { get; set; }
    }

    public class LOGICAL_LINKS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<ILOGICAL_LINK> LOGICAL_LINK { get; set; }
    }

    public interface ILOGICAL_LINK
    {
        string ID { get; }
        string SHORT_NAME { get; }
        LONG_NAME LONG_NAME { get; }
        ODXLINK PHYSICAL_VEHICLE_LINK_REF { get; }
        ODXLINK PROTOCOL_REF { get; }
        ODXLINK FUNCTIONAL_GROUP_REF { get; }
        ODXLINK BASE_VARIANT_REF { get; }
        ECU_PROXY_REFS ECU_PROXY_REFS { get; }
        LINK_COMPARAM_REFS LINK_COMPARAM_REFS { get; }
    }

    public abstract class LOGICAL_LINK : IdentifiedElement, ILOGICAL_LINK
    {
        public ODXLINK PHYSICAL_VEHICLE_LINK_REF { get; set; }
        public ODXLINK PROTOCOL_REF { get; set; }
        public ODXLINK FUNCTIONAL_GROUP_REF { get; set; }
        public ODXLINK BASE_VARIANT_REF { get; set; }
        public ECU_PROXY_REFS ECU_PROXY_REFS { get; set; }
        public LINK_COMPARAM_REFS LINK_COMPARAM_REFS { get; set; }
    }

    public class BASE_VARIANT_LOGICAL_LINK : LOGICAL_LINK { }
    public class FUNCTIONAL_GROUP_LOGICAL_LINK : LOGICAL_LINK { }
    public class GATEWAY_LOGICAL_LINK : LOGICAL_LINK { }
    public class MEMBER_LOGICAL_LINK : LOGICAL_LINK { }

    public class ECU_PROXY_REFS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<ODXLINK> ECU_PROXY_REF { get; set; }
    }

    public class LINK_COMPARAM_REFS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<LINK_COMPARAM_REF> LINK_COMPARAM_REF { get; set; }
    }

    public class LINK_COMPARAM_REF : ODXLINK { }

    public class PHYSICAL_VEHICLE_LINKS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<PHYSICAL_VEHICLE_LINK> PHYSICAL_VEHICLE_LINK { get; set; }
    }

    public class PHYSICAL_VEHICLE_LINK : IdentifiedElement
    {
        public string TYPE { get; set; }
        public VEHICLE_CONNECTOR_PIN_REFS VEHICLE_CONNECTOR_PIN_REFS { get; set; }
    }

    public class VEHICLE_CONNECTOR_PIN_REFS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<ODXLINK> VEHICLE_CONNECTOR_PIN_REF { get; set; }
    }

    // ---- flash
    public class ECU_MEMS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<ECU_MEM> ECU_MEM { get; set; }
    }

    public class ECU_MEM : IdentifiedElement
    {
        public MEM MEM { get; set; }
    }

    public class MEM : XmlObjectBase
    {
        public SESSIONS SESSIONS { get; set; }
        public DATABLOCKS DATABLOCKS { get; set; }
        public FLASHDATAS FLASHDATAS { get; set; }
    }

    public class SESSIONS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<SESSION> SESSION { get; set; }
    }

    public class SESSION : IdentifiedElement
    {
        public SECURITYS SECURITYS { get; set; }
        public DATABLOCK_REFS DATABLOCK_REFS { get; set; }
        public SDGS SDGS { get; set; }
    }

    public class SECURITYS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<SECURITY> SECURITY { get; set; }
    }

    public class SECURITY : XmlObjectBase
    {
        public SESSION_SUB_ELEM SECURITY_METHOD { get; set; }
        public SESSION_SUB_ELEM FW_SIGNATURE { get; set; }
        public SESSION_SUB_ELEM FW_CHECKSUM { get; set; }
        public SESSION_SUB_ELEM VALIDITY_FOR { get; set; }
    }

    public class DATABLOCK_REFS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<ODXLINK> DATABLOCK_REF { get; set; }
    }

    public class DATABLOCKS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<DATABLOCK> DATABLOCK { get; set; }
    }

    public class DATABLOCK : IdentifiedElement
    {
        public ODXLINK FLASHDATA_REF { get; set; }
        public OWN_IDENTS OWN_IDENTS { get; set; }
        public SEGMENTS SEGMENTS { get; set; }
        public SDGS SDGS { get; set; }
    }

    public class OWN_IDENTS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<OWN_IDENT> OWN_IDENT { get; set; }
    }

    public class OWN_IDENT : IdentifiedElement
    {
        public IDENT_VALUE IDENT_VALUE { get; set; }
    }

    public class SEGMENTS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<SEGMENT> SEGMENT { get; set; }
    }

    public class SEGMENT : IdentifiedElement
    {
        public SOURCE_START_ADDRESS SOURCE_START_ADDRESS { get; set; }
        public SEGMENT_ChoiceA SEGMENT_ChoiceA { get; set; }
    }

    public class SEGMENT_ChoiceA : XmlWrapperBase
    {
        public uint? UNCOMPRESSED_SIZE { get; set; }
    }

    public class FLASHDATAS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<FLASHDATA> FLASHDATA { get; set; }
    }

    public abstract class FLASHDATA : IdentifiedElement
    {
        public DATAFORMAT DATAFORMAT { get; set; }
        public ENCRYPT_COMPRESS_METHOD ENCRYPT_COMPRESS_METHOD { get; set; }
    }

    public class DATAFORMAT : XmlObjectBase
    {
        public DATAFORMAT_SELECTION SELECTION { get; set; }
    }

    public class INTERN_FLASHDATA : FLASHDATA
    {
        public string DATA { get; set; }
    }

    public class EXTERN_FLASHDATA : FLASHDATA
    {
        public DATAFILE DATAFILE { get; set; }
    }

    public class ECU_MEM_CONNECTORS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<ECU_MEM_CONNECTOR> ECU_MEM_CONNECTOR { get; set; }
    }

    public class ECU_MEM_CONNECTOR : IdentifiedElement
    {
        public SESSION_DESCS SESSION_DESCS { get; set; }
        public IDENT_DESCS IDENT_DESCS { get; set; }
        public ODXLINK ECU_MEM_REF { get; set; }
        public LAYER_REFS LAYER_REFS { get; set; }
    }

    public class SESSION_DESCS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<SESSION_DESC> SESSION_DESC { get; set; }
    }

    public class SESSION_DESC : NamedElement
    {
        public DIRECTION DIRECTION { get; set; }
        public SNREF DIAG_COMM_SNREF { get; set; }
        public SNREF SESSION_SNREF { get; set; }
    }

    public class IDENT_DESCS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<IDENT_DESC> IDENT_DESC { get; set; }
    }

    public class IDENT_DESC : XmlObjectBase
    {
        public SNREF DIAG_COMM_SNREF { get; set; }
        public SNREF IDENT_IF_SNREF { get; set; }
    }

    public class LAYER_REFS : XmlObjectBase
    {
        public XmlTemplatedCollectionBase<ODXLINK> LAYER_REF { get; set; }
    }
}
