/*
 * Copies an ODX object model into a TOdxData tree, section by section. The constructor or
 * UpdateSource sets the source model. LoadOdxSourceData reads its diagnostic layer container,
 * flash, vehicle info spec, comparam spec and comparam subset, and passes each present part to
 * static loaders in uLoadDiagLayerContainer, uLoadFlash, uLoadVehicleInfoSpec and
 * uLoadComparamSpec. SyncData forwards to the target's own SyncData. A source must be set before
 * loading, because LoadOdxSourceData dereferences it directly, and a null source throws
 * NullReferenceException.
 */
using System.Windows.Forms;

using System.IO.Compression;

using odxLib;


namespace NormeRen
{
    public class uOdx
    {

        /// <summary>
        /// Source model. UpdateSource replaces it, and only LoadOdxSourceData reads it.
        /// </summary>
        private ODX FOdxDataObject;
        /// <summary>
        /// Converted target. It stays null until the first LoadOdxSourceData call, and being public
        /// it can be read or replaced from outside.
        /// </summary>
        public TOdxData FOdxJsonDataObject;

        /// <summary>
        /// Only stores the source and loads nothing, so FOdxJsonDataObject remains null after
        /// construction.
        /// </summary>
        public uOdx(odxLib.ODX ASrc)
        {
            FOdxDataObject = ASrc;
        }

        /**
        Sync: from ASrc -> this
        */
        public void UpdateSource(odxLib.ODX ASrc)
        {
            // Swapping the source leaves the current target as it is; LoadOdxSourceData must run
            // again for the target to reflect the new model.
            FOdxDataObject = ASrc;
        }

        public void SyncData()
        {
            // Before the first load there is no target, so SyncData silently does nothing.
            if (null != FOdxJsonDataObject)
            {
                FOdxJsonDataObject.SyncData();
            }
        }

        public void LoadOdxSourceData(bool ACreateNew)
        {
            // A fresh TOdxData is made when asked for or when none exists yet; with ACreateNew
            // false and an existing target, the same object is filled again on top of what it
            // already holds.
            if (ACreateNew || null == FOdxJsonDataObject)
            {
                FOdxJsonDataObject = new TOdxData();
            }

            odxLib.DIAG_LAYER_CONTAINER LDiagLayerCont = null;

            odxLib.FLASH LFlash = null;

            odxLib.VEHICLE_INFO_SPEC LVehicleInfoSpec = null;

            //ComparamSpec
            odxLib.COMPARAM_SPEC LComparamSpec = null;

            odxLib.COMPARAM_SUBSET LComparamSubset = null;


            TComparamSpec NComparamSpec = null, NCompsetSpec = null;


            // These header values are copied on every load, whichever sections below are present.
            FOdxJsonDataObject.FModelVersion = FOdxDataObject.MODEL_VERSION;
            FOdxJsonDataObject.FChoiceSelectedElement = FOdxDataObject.ChoiceSelectedElement;


            //DIAG_LAYER_CONTAINER
            LDiagLayerCont = FOdxDataObject.DIAG_LAYER_CONTAINER;

            if (null != LDiagLayerCont)
            {
                FOdxJsonDataObject.FDiagLayerContainer.FID = LDiagLayerCont.ID;
                FOdxJsonDataObject.FDiagLayerContainer.FShortName = LDiagLayerCont.SHORT_NAME;
                // An absent LONG_NAME becomes an empty string, and the same pattern is used for
                // every section below.
                FOdxJsonDataObject.FDiagLayerContainer.FLongName = (LDiagLayerCont.LONG_NAME != null) ? LDiagLayerCont.LONG_NAME.PrimitiveValue : "";

                //AdminData
                if (null != LDiagLayerCont.ADMIN_DATA)
                {
                    // Each subsection is loaded only when present, so a missing one leaves the
                    // matching target collection as the loader would otherwise have filled it.
                    uLoadDiagLayerContainer.LoadAdminData(FOdxJsonDataObject.FDiagLayerContainer.FAdminDatas, LDiagLayerCont.ADMIN_DATA);
                }

                //Company_Data
                if (null != LDiagLayerCont.COMPANY_DATAS)
                {
                    uLoadDiagLayerContainer.LoadCompanyData(FOdxJsonDataObject.FDiagLayerContainer.FCompanyDatas, LDiagLayerCont.COMPANY_DATAS);
                }

                //ECU Shared_Datas
                if (null != LDiagLayerCont.ECU_SHARED_DATAS)
                {
                    uLoadDiagLayerContainer.LoadECUSharedDatas(FOdxJsonDataObject.FDiagLayerContainer.FECUSharedDatas, LDiagLayerCont.ECU_SHARED_DATAS);
                }

                //Protocols
                if (null != LDiagLayerCont.PROTOCOLS)
                {
                    uLoadDiagLayerContainer.LoadProtocol(FOdxJsonDataObject.FDiagLayerContainer.FProtocols, LDiagLayerCont.PROTOCOLS);
                }

                //Functional_Groups
                if (null != LDiagLayerCont.FUNCTIONAL_GROUPS)
                {
                    uLoadDiagLayerContainer.LoadFunctionalGroups(FOdxJsonDataObject.FDiagLayerContainer.FFunctionalGroups, LDiagLayerCont.FUNCTIONAL_GROUPS);
                }

                //BaseVariants
                if (null != LDiagLayerCont.BASE_VARIANTS)
                {
                    uLoadDiagLayerContainer.LoadBaseVariants(FOdxJsonDataObject.FDiagLayerContainer.FBaseVariants, LDiagLayerCont.BASE_VARIANTS);
                }

                //ECU_Variants
                if (null != LDiagLayerCont.ECU_VARIANTS)
                {
                    uLoadDiagLayerContainer.LoadECUVariants(FOdxJsonDataObject.FDiagLayerContainer.FECUVariants, LDiagLayerCont.ECU_VARIANTS);
                }
            }



            //Flash
            LFlash = FOdxDataObject.FLASH;

            if (null != LFlash)
            {
                FOdxJsonDataObject.FFlash.FID = LFlash.ID;
                FOdxJsonDataObject.FFlash.FShortName = LFlash.SHORT_NAME;
                FOdxJsonDataObject.FFlash.FLongName = (LFlash.LONG_NAME != null) ? LFlash.LONG_NAME.PrimitiveValue : "";

                // Unlike the diagnostic layer container branch, these calls pass ADMIN_DATA,
                // COMPANY_DATAS and the memory lists without a null check, so a missing child
                // reaches the loader as null.
                uLoadDiagLayerContainer.LoadAdminData(FOdxJsonDataObject.FFlash.FAdminDatas, LFlash.ADMIN_DATA);

                uLoadDiagLayerContainer.LoadCompanyData(FOdxJsonDataObject.FFlash.FCompanyDatas, LFlash.COMPANY_DATAS);

                uLoadFlash.LoadECUMems(FOdxJsonDataObject.FFlash.FECU_Mems, LFlash.ECU_MEMS);

                uLoadFlash.LoadECUMemConnectors(FOdxJsonDataObject.FFlash.FECUMemConnectors, LFlash.ECU_MEM_CONNECTORS);
            }



            //VehicleInfoSpec
            LVehicleInfoSpec = FOdxDataObject.VEHICLE_INFO_SPEC;

            if (null != LVehicleInfoSpec)
            {
                FOdxJsonDataObject.FVehicleInfoSpec.FID = LVehicleInfoSpec.ID;
                FOdxJsonDataObject.FVehicleInfoSpec.FShortName = LVehicleInfoSpec.SHORT_NAME;
                FOdxJsonDataObject.FVehicleInfoSpec.FLongName = (LVehicleInfoSpec.LONG_NAME != null) ? LVehicleInfoSpec.LONG_NAME.PrimitiveValue : "";

                uLoadDiagLayerContainer.LoadAdminData(FOdxJsonDataObject.FVehicleInfoSpec.FAdminDatas, LVehicleInfoSpec.ADMIN_DATA);

                uLoadDiagLayerContainer.LoadCompanyData(FOdxJsonDataObject.FVehicleInfoSpec.FCompanyDatas, LVehicleInfoSpec.COMPANY_DATAS);

                uLoadVehicleInfoSpec.LoadInfoComponents(FOdxJsonDataObject.FVehicleInfoSpec.FInfoComponents, LVehicleInfoSpec.INFO_COMPONENTS);

                uLoadVehicleInfoSpec.LoadVehicleInformations(FOdxJsonDataObject.FVehicleInfoSpec.FVehicleInformations, LVehicleInfoSpec.VEHICLE_INFORMATIONS);
            }

            // The comparam spec only carries identity, admin and company data here; it is built as
            // a new TComparamSpec and handed to AddComparamSpec.
            LComparamSpec = FOdxDataObject.COMPARAM_SPEC;

            if (null != LComparamSpec)
            {
                NComparamSpec = new TComparamSpec();

                NComparamSpec.FID = LComparamSpec.ID;
                NComparamSpec.FShortName = LComparamSpec.SHORT_NAME;
                NComparamSpec.FLongName = (LComparamSpec.LONG_NAME != null) ? LComparamSpec.LONG_NAME.PrimitiveValue : "";

                uLoadDiagLayerContainer.LoadAdminData(NComparamSpec.FAdminDatas, LComparamSpec.ADMIN_DATA);

                uLoadDiagLayerContainer.LoadCompanyData(NComparamSpec.FCompanyDatas, LComparamSpec.COMPANY_DATAS);

                FOdxJsonDataObject.AddComparamSpec(NComparamSpec);

            }

            LComparamSubset = FOdxDataObject.COMPARAM_SUBSET;

            if
            (null != LComparamSubset)
            {
                // The subset uses the same TComparamSpec type as the spec but also loads
                // comparams, data object props and the unit spec. When both are present,
                // AddComparamSpec is called twice, spec first and subset second.
                NCompsetSpec = new TComparamSpec();

                NCompsetSpec.FID = LComparamSubset.ID;
                NCompsetSpec.FShortName = LComparamSubset.SHORT_NAME;
                NCompsetSpec.FLongName = (LComparamSubset.LONG_NAME != null) ? LComparamSubset.LONG_NAME.PrimitiveValue : "";

                uLoadDiagLayerContainer.LoadAdminData(NCompsetSpec.FAdminDatas, LComparamSubset.ADMIN_DATA);

                uLoadDiagLayerContainer.LoadCompanyData(NCompsetSpec.FCompanyDatas, LComparamSubset.COMPANY_DATAS);

                uLoadComparamSpec.LoadComParams(NCompsetSpec.FComParams, LComparamSubset.COMPARAMS);

                uLoadDiagLayerContainer.LoadDataObjectProps(NCompsetSpec.FDataObjectProps, LComparamSubset.DATA_OBJECT_PROPS);

                uLoadDiagLayerContainer.LoadUnitSpec(NCompsetSpec.FUnitSpecs, LComparamSubset.UNIT_SPEC);


                FOdxJsonDataObject.AddComparamSpec(NCompsetSpec);
            }
        }
    }
}
