/*
 * Copies ODX data object properties and unit definitions from parsed source objects into the
 * program's own lists, adding one entry per source item whose ID is not already present. Each new
 * entry is added to its list first and then filled field by field, with a missing long name stored
 * as an empty string. The data object property loader passes the nested coded type, compu method
 * and internal constraint to sibling loaders. The compu method load runs after the coded type load
 * because it reads the base data type that the coded type load sets.
 */
using odxLib;
using odxLib.Enumerations;

namespace NormeRen
{
    public partial class uLoadDiagLayerContainer
    {
        public static void LoadDataObjectProps(TDataObjectProps ADataObjectProps, DATA_OBJECT_PROPS ADATA_OBJECT_PROPS)
        {
            TDataObjectProp DataObjectProp;
            // A null container loads nothing and leaves the target list unchanged.
            if (ADATA_OBJECT_PROPS == null)
            {
                return;
            }
            int i;
            DATA_OBJECT_PROP DataObjectPropChild;
            for (i = 0; i < ADATA_OBJECT_PROPS.DATA_OBJECT_PROP.Count; i++)
            {
                DataObjectPropChild = ADATA_OBJECT_PROPS.DATA_OBJECT_PROP[i];
                // Items for which CheckExisting reports the ID as already present are skipped, so
                // the first entry for an ID is kept.
                if (!CheckExisting(ADataObjectProps, DataObjectPropChild.ID))
                {
                    DataObjectProp = new TDataObjectProp();
                    ADataObjectProps.FDataObjectPropList.Add(DataObjectProp);
                    DataObjectProp.FID = DataObjectPropChild.ID;
                    DataObjectProp.FShortName = DataObjectPropChild.SHORT_NAME;
                    if (DataObjectPropChild.LONG_NAME != null)
                    {
                        DataObjectProp.FLongName = (string)DataObjectPropChild.LONG_NAME;
                    }
                    else
                    {
                        DataObjectProp.FLongName = "";
                    }
                    LoadDiagCodedType(DataObjectProp.FDiagCodedType, DataObjectPropChild.DIAG_CODED_TYPE);
                    // This depends on FDiagCodedType.FBaseDataType, which the LoadDiagCodedType
                    // call above sets.
                    LoadCompuMethod(DataObjectProp.FCompMethod, DataObjectPropChild.COMPU_METHOD, DataObjectProp.FDiagCodedType.FBaseDataType);
                    LoadConstraint(DataObjectProp.FInternalConstr, DataObjectPropChild.INTERNAL_CONSTR);
                    DataObjectProp.FPhysicalType.FBaseDataType = uOdxGlobal.ToPhysicalDataType(DataObjectPropChild.PHYSICAL_TYPE.BASE_DATA_TYPE);
                    var displayRadix = DataObjectPropChild.PHYSICAL_TYPE.DISPLAY_RADIX;
                    // When no radix is given, FDisplayRadix keeps whatever value it already had.
                    if (displayRadix.HasValue)
                    {
                        DataObjectProp.FPhysicalType.FDisplayRadix = displayRadix.Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan with exact string equality that returns true at the first matching ID and
        /// false for an empty list.
        /// </summary>
        private static bool UnitSpecListDefinedData(TUnitSpecs AUnitSpecs, string AID)
        {
            int i;
            for (i = 0; i < AUnitSpecs.FUnitSpecList.Count; i++)
            {
                if (AUnitSpecs.FUnitSpecList[i].FID == AID)
                {
                    return true;
                }
            }
            return false;
        }

        public static void LoadUnitSpec(TUnitSpecs ADstUnitSpecs, UNIT_SPEC ASrcUnitSpec)
        {
            int i;
            UNIT SrcUnit;
            TUnitSpec DstUnit;

            if (ASrcUnitSpec == null)
            {
                return;
            }

            // A spec without a UNITS element adds nothing.
            if (ASrcUnitSpec.UNITS == null)
            {
                return;
            }

            for (i = 0; i < ASrcUnitSpec.UNITS.UNIT.Count; i++)
            {
                SrcUnit = ASrcUnitSpec.UNITS.UNIT[i];
                // The check also sees units added earlier in this same loop, so a repeated ID
                // within one UNITS list is added only once.
                if (!UnitSpecListDefinedData(ADstUnitSpecs, SrcUnit.ID))
                {
                    DstUnit = new TUnitSpec();
                    ADstUnitSpecs.FUnitSpecList.Add(DstUnit);
                    DstUnit.FDisplayName = SrcUnit.DISPLAY_NAME;
                    DstUnit.FID = SrcUnit.ID;
                    if (SrcUnit.LONG_NAME != null)
                    {
                        DstUnit.FLongName = (string)SrcUnit.LONG_NAME;
                    }
                    else
                    {
                        DstUnit.FLongName = "";
                    }
                    DstUnit.FShortName = SrcUnit.SHORT_NAME;
                }
            }
        }
    }
}
