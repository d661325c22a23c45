/*
 * Copies ODX model objects from odxLib into the program's own types, filling a destination object
 * the caller supplies. Environment data takes its ID and names, and each parameter is converted
 * through LoadParams. Base variants become service packages via CreateDiagServicePackage. Document
 * links get defaults for an absent DOCREF or DOCTYPE.
 */
namespace NormeRen
{
    public partial class uLoadDiagLayerContainer
    {
        public static void LoadEnvData(TEnvData ADstEnvData, odxLib.ENV_DATA ASrcEnvData)
        {
            int i;
            TDiagPara lDstDiagPara;
            ADstEnvData.FID = ASrcEnvData.ID;
            ADstEnvData.FShortName = ASrcEnvData.SHORT_NAME;
            // An absent long name is stored as an empty string, so FLongName is never null after
            // this method.
            if (ASrcEnvData.LONG_NAME != null)
                ADstEnvData.FLongName = ASrcEnvData.LONG_NAME.ToString();
            else
                ADstEnvData.FLongName = "";
            for (i = 0; i < ASrcEnvData.params_.PARAM.Count; i++)
            {
                // Each source PARAM gets a fresh TDiagPara, appended in source order after any
                // parameters FParams already holds.
                lDstDiagPara = new TDiagPara();
                LoadParams(lDstDiagPara, ASrcEnvData.params_.PARAM[i]);
                ADstEnvData.FParams.Add(lDstDiagPara);
            }
        }

        public static void LoadBaseVariants(TBaseVariants ADstBaseVariantsObj, odxLib.BASE_VARIANTS ABaseVariants)
        {
            int i;
            odxLib.BASE_VARIANT lBV;
            // Because each added package joins the list that is checked, duplicates within one
            // source are skipped too: IDs A, B, A add only A and B.
            for (i = 0; i < ABaseVariants.BASE_VARIANT.Count; i++)
            {
                lBV = ABaseVariants.BASE_VARIANT[i];

                // A base variant whose ID is already in the list is skipped; the variants after
                // it are still added.
                if (ADstBaseVariantsObj.FBaseVariantList.Exists(delegate(TDiagServicePackage p) { return p.FID == lBV.ID; }))                    
                    continue;
                
                ADstBaseVariantsObj.FBaseVariantList.Add(CreateDiagServicePackage(lBV.ID, lBV.SHORT_NAME, (lBV.LONG_NAME != null) ? lBV.LONG_NAME.PrimitiveValue : "", lBV.SDGS, lBV.ADMIN_DATA, lBV.FUNCT_CLASSS, lBV.COMPANY_DATAS, lBV.DIAG_DATA_DICTIONARY_SPEC, lBV.DIAG_COMMS, lBV.REQUESTS, lBV.POS_RESPONSES, lBV.NEG_RESPONSES, lBV.GLOBAL_NEG_RESPONSES, lBV.COMPARAM_REFS, lBV.IMPORT_REFS, lBV.PARENT_REFS, null));
            }
        }

        public static void LoadDocRef(TDocRefDef ADocRef, odxLib.ODXLINK ASrcRef)
        {
            // A null link leaves every field of ADocRef unchanged.
            if (ASrcRef == null)
                return;

            ADocRef.FIdRef = ASrcRef.ID_REF;

            if (ASrcRef.DOCREF == null)
                ADocRef.FDocRef = "";
            else
                ADocRef.FDocRef = ASrcRef.DOCREF;

            if (ASrcRef.DOCTYPE != null)
                ADocRef.FDocType = (EDocTypes)ASrcRef.DOCTYPE;
            else
                ADocRef.FDocType = EDocTypes.Undef;
        }
    }
}
