/*
 * Defines plain container classes for a diagnostic data dictionary: each collection class wraps
 * one public List, and each record class has public fields and no behaviour. Constructors create
 * every list and nested object up front, so a new instance can be filled by appending and
 * assigning without null checks. TDiag_Data_Dictionary_Spec is the root and owns one collection of
 * each kind. TDataObjectProp owns its computation method, coded type, physical type and internal
 * constraint. Nothing here validates, orders or de-duplicates entries.
 */
using System.Collections.Generic;
using System.Xml.XPath;

namespace NormeRen
{
    public class TDataStructure
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        /// <summary>
        /// Unsigned, so a byte size can never be negative; it stays 0 until set, and nothing here
        /// checks it against the entries in FParams.
        /// </summary>
        public uint FByteSize;
        
        public List<TDiagPara> FParams;

        public TDataStructure()
        {
            // Created empty, so callers append directly; entries keep the order in which they are
            // added.
            FParams = new List<TDiagPara>();
        }
    }
    public class TDataStructures
    {
        public List<TDataStructure> FDataStructureList;

        public TDataStructures()
        {
            FDataStructureList = new List<TDataStructure>();
        }
    }

    public class TUnitSpec
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public string FDisplayName;

        public TUnitSpec()
        { }
    }

    public class TUnitSpecs
    {
        public List<TUnitSpec> FUnitSpecList;

        public TUnitSpecs()
        {
            FUnitSpecList = new List<TUnitSpec>();
        }
    }

    public class TTableRow
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public string FKey;
        public TDocRefDef FStructureRef;
        public string FSNRef;

        public TTableRow()
        {
            // Created here so a row always has a non-null reference object, even when no structure
            // reference is assigned.
            FStructureRef = new TDocRefDef(); 
        }
    }

    public class TTable
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public TDocRefDef FKeyDOPRef;

        /// <summary>
        /// Rows held as objects and rows held as references are kept in two separate lists; both
        /// start empty and nothing here keeps them in step.
        /// </summary>
        public List<TTableRow> FTableRows;
        public List<TDocRefDef> FTableRowRefs;

        public TTable()
        {
            FKeyDOPRef = new TDocRefDef();
            FTableRows = new List<TTableRow>();
            FTableRowRefs = new List<TDocRefDef>();
        }
    }

    public class TTables
    {
        public List<TTable> FTableList;

        public TTables()            // constructor, to call list constructor
        {
            FTableList = new List<TTable>();
        }
    }

    public class TCompuScale
    {
        /// <summary>
        /// The constructor assigns nothing, so every numeric field starts at 0 and FCompuConst at
        /// null; FDenominator reads 0 on any scale that never had it set.
        /// </summary>
        public double FLowerLimit;
        public double FUpperLimit;
        public string FCompuConst;
        public double FFactor;
        public double FOffset;
        public double FDenominator;

        public TCompuScale()
        {

        }
    }

    public class TCompuMethod
    {
        /// <summary>
        /// Left at the enum's default value until assigned, since the constructor does not set it.
        /// </summary>
        public TCompType FCategory;
        public List<TCompuScale> FCompuInternlToPhys;

        public TCompuMethod()
        {
            FCompuInternlToPhys = new List<TCompuScale>();
        }
    }

    public class TInternalConstr
    {
        /// <summary>
        /// Both limits default to 0 because the constructor assigns nothing.
        /// </summary>
        public double FLowerLimit;
        public double FUpperLimit;

        public TInternalConstr()
        {
        }
    }

    public class TDataObjectProp
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public string FDesc;

        public TCompuMethod FCompMethod;
        public TDiagCodedType FDiagCodedType;
        public TPhysicalType FPhysicalType;
        public TInternalConstr FInternalConstr;

        public TDataObjectProp()
        {
            // Every nested part is created here, so a new object's FCompMethod.FCompuInternlToPhys
            // can be appended to without null checks.
            FCompMethod = new TCompuMethod();
            FDiagCodedType = new TDiagCodedType();
            FPhysicalType = new TPhysicalType();
            FInternalConstr = new TInternalConstr();
        }
    }

    public class TDataObjectProps
    {
        public List<TDataObjectProp> FDataObjectPropList;

        public TDataObjectProps()
        {
            FDataObjectPropList = new List<TDataObjectProp>();
        }
    }
    public class TDiag_Data_Dictionary_Spec
    {
        public TDTC_DOPS FDTC_DOPs;
        public TDataObjectProps FDataObjectProps;
        public TDataStructures  FDataStructs;
        public TUnitSpecs FUnitSpecs;
        public TTables FTables;

        public TEndOfPDUFields FEndOfPDUFields;
        public TMuxs FMuxs;
        public TDynamicLengthFields FDynamicLengthFields;
        public TEnvDataDescs FEnvDataDescs;
        public TEnvDatas FEnvDatas;

        /// <summary>
        /// Starts as an empty string rather than null, so it can be compared or concatenated before
        /// any value is assigned.
        /// </summary>
        public string FInherited = "";

        public TDiag_Data_Dictionary_Spec()
        {
            // All ten collections are built together, so every part of the dictionary exists even
            // when nothing is added to it.
            FDTC_DOPs = new TDTC_DOPS();
            FDataObjectProps = new TDataObjectProps();
            FDataStructs = new TDataStructures();
            FUnitSpecs= new TUnitSpecs();
            FTables= new TTables();

            FEndOfPDUFields = new TEndOfPDUFields();
            FMuxs = new TMuxs();
            FDynamicLengthFields = new TDynamicLengthFields();
            FEnvDataDescs = new TEnvDataDescs();
            FEnvDatas = new TEnvDatas();
        }
    }

    public class TFunctClass
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public string FDesc;
        /// <summary>
        /// Empty rather than null by default, as in TDiag_Data_Dictionary_Spec.
        /// </summary>
        public string FInherited = "";

        public TFunctClass()
        {
        }
    }

}
