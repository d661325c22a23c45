/*
 * Converts parsed odxLib sections (ECU shared data, DTC DOPs, SDGs, protocols, company data and
 * admin data) into this container's own T-prefixed objects by appending to lists inside
 * destination objects the caller passes in and keeps owning. Most loaders first look up the
 * destination by ID, or for document revisions by label and state, and skip what is already there,
 * so loading overlapping sources merges them. LoadDTCDops and LoadSDGs append without such a
 * check. Nested sections are handed on to the other loaders, and a missing long name is always
 * stored as "". Each loop sits in a do/while(false) block whose break acts as an early return.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using odxLib.Enumerations;
using odxLib;
namespace NormeRen
{
    public partial class uLoadDiagLayerContainer
    {
        /// <summary>
        /// Appends one TECUSharedData per source entry whose ID is not yet in the target.
        /// AECUSharedDatas is dereferenced with no null test, unlike the company and admin loaders.
        /// The long name is set before LoadDiagDataDictionarySpec runs because that call receives
        /// it as an argument. A skipped duplicate keeps whatever the first loaded copy held, with
        /// no field-by-field merge.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadECUSharedDatas(TECUSharedDatas ADstECUSharedDatasObj, odxLib.ECU_SHARED_DATAS AECUSharedDatas)
        {
            int i;
            ECU_SHARED_DATA vECUSharedData;
            TECUSharedData vTSharedData;

            do
            {
                for (i = 0; i < AECUSharedDatas.ECU_SHARED_DATA.Count; i++)
                {
                    vECUSharedData = AECUSharedDatas.ECU_SHARED_DATA[i];

                    if (ADstECUSharedDatasObj.CheckExisting(vECUSharedData.ID))
                        continue;

                    vTSharedData = new TECUSharedData();
                    vTSharedData.FID = vECUSharedData.ID;

                    if (vECUSharedData.LONG_NAME != null)
                    {
                        vTSharedData.FLongName = vECUSharedData.LONG_NAME.PrimitiveValue;
                    }
                    else
                    {
                        vTSharedData.FLongName = "";
                    }

                    vTSharedData.FShortName = vECUSharedData.SHORT_NAME;

                    LoadAdminData(vTSharedData.FAdminDatas, vECUSharedData.ADMIN_DATA);
                    LoadCompanyData(vTSharedData.FCompanyDatas, vECUSharedData.COMPANY_DATAS);
                    LoadDiagDataDictionarySpec(vTSharedData.FLongName, vTSharedData.FDiagDataDictionarySpec, vECUSharedData.DIAG_DATA_DICTIONARY_SPEC);

                    ADstECUSharedDatasObj.FECUSharedDataList.Add(vTSharedData);
                }

            } while (false);
        }


        /// <summary>
        /// Builds one TDTC_DOP per source DOP and appends it with no ID check, so loading the same
        /// DTC_DOPS twice yields two copies. A null ADTCDops leaves the target untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadDTCDops(TDTC_DOPS ADstDTCDOPsObj, odxLib.DTC_DOPS ADTCDops)
        {
            int i, j;
            DTC_DOP vDTCDop;
            TDTC_DOP vTDTCDop;
            DTC vDTC;
            TDTC vTDTC;
            RADIX? vRX;

            do
            {
                if (ADTCDops == null)
                    break;

                for (i = 0; i < ADTCDops.DTC_DOP.Count; i++)
                {
                    vDTCDop = ADTCDops.DTC_DOP[i];

                    vTDTCDop = new TDTC_DOP();
                    vTDTCDop.FID = vDTCDop.ID;
                    vTDTCDop.FShortName = vDTCDop.SHORT_NAME;


                    if (vDTCDop.LONG_NAME != null)
                    {
                        vTDTCDop.FLongName = vDTCDop.LONG_NAME.PrimitiveValue;
                    }
                    else
                    {
                        vTDTCDop.FLongName = "";
                    }

                    // Must run before LoadCompuMethod, which reads FDiagCodedType.FBaseDataType
                    // that this call fills in.
                    LoadDiagCodedType(vTDTCDop.FDiagCodedType, vDTCDop.DIAG_CODED_TYPE);

                    LoadCompuMethod(vTDTCDop.FCompMethod, vDTCDop.COMPU_METHOD, vTDTCDop.FDiagCodedType.FBaseDataType);

                    vTDTCDop.FPhysicalType.FBaseDataType = uOdxGlobal.ToPhysicalDataType(vDTCDop.PHYSICAL_TYPE.BASE_DATA_TYPE);
                    // The nullable radix maps to its ToString text when set and to "" when absent,
                    // so FDisplayRadix is never null.
                    vRX = vDTCDop.PHYSICAL_TYPE.DISPLAY_RADIX;
                    if (vRX != null)
                        vTDTCDop.FPhysicalType.FDisplayRadix = vDTCDop.PHYSICAL_TYPE.DISPLAY_RADIX.Value.ToString();
                    else
                        vTDTCDop.FPhysicalType.FDisplayRadix = "";


                    // Only choices that carry a DTC produce a TDTC; choices whose DTC is null are
                    // skipped, so FDTCs can hold fewer entries than DTCS_Choice.
                    for (j = 0; j < vDTCDop.DTCS.DTCS_Choice.Count; j++)
                    {
                        vDTC = vDTCDop.DTCS.DTCS_Choice[j].DTC;
                        if (vDTC == null)
                            continue;
                        vTDTC = new TDTC();
                        vTDTC.FID = vDTC.ID;
                        vTDTC.FShortName = vDTC.SHORT_NAME;
                        // The cast narrows the source trouble code to int for FTroubleCode, while
                        // the display form is kept as given.
                        vTDTC.FTroubleCode = (int)vDTC.TROUBLE_CODE;
                        vTDTC.FDisplayTroubleCode = vDTC.DISPLAY_TROUBLE_CODE;
                        vTDTC.FText = vDTC.TEXT.PrimitiveValue;

                        // Each DTC owns its own FSDGList, so SDGs from different DTCs never share
                        // a list.
                        LoadSDGs(vTDTC.FSDGList, vDTC.SDGS);

                        vTDTCDop.FDTCs.Add(vTDTC);
                    }

                    ADstDTCDOPsObj.FDTCDopList.Add(vTDTCDop);
                }

            } while (false);
        }

        /// <summary>
        /// Appends one new TSDG to ADstSDGS for each source SDG, so the list grows by exactly
        /// ASrcSDGs.SDG.Count. A null source returns at once and leaves the list as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadSDGs(List<TSDG> ADstSDGS, odxLib.SDGS ASrcSDGs)
        {
            int i;
            TSDG vTSDG;

            do
            {
                if (ASrcSDGs == null)
                    break;

                for (i = 0; i < ASrcSDGs.SDG.Count; i++)
                {
                    vTSDG = new TSDG();

                    ADstSDGS.Add(vTSDG);
                }

            } while (false);
        }

        /// <summary>
        /// Adds one TDiagServicePackage per protocol whose ID the target does not already hold.
        /// AProtocols is not null-checked. The package is built from the source's child collections
        /// and its comparam spec reference, with only the long name replaced by "" when absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadProtocol(TProtocols ADstProtocolObj, odxLib.PROTOCOLS AProtocols)
        {
            int i;
            PROTOCOL vProtocol;

            do
            {
                for (i = 0; i < AProtocols.PROTOCOL.Count; i++)
                {
                    vProtocol = AProtocols.PROTOCOL[i];

                    if (ADstProtocolObj.CheckExisting(vProtocol.ID))
                        continue;

                    // The long name is resolved inline to "" when absent. Every other field is
                    // passed to CreateDiagServicePackage as it stands, including null child
                    // collections.
                    ADstProtocolObj.FProtocolList.Add(CreateDiagServicePackage(vProtocol.ID, vProtocol.SHORT_NAME, (vProtocol.LONG_NAME != null) ? vProtocol.LONG_NAME.PrimitiveValue : "", vProtocol.SDGS, vProtocol.ADMIN_DATA, vProtocol.FUNCT_CLASSS, vProtocol.COMPANY_DATAS, vProtocol.DIAG_DATA_DICTIONARY_SPEC, vProtocol.DIAG_COMMS, vProtocol.REQUESTS, vProtocol.POS_RESPONSES, vProtocol.NEG_RESPONSES, vProtocol.GLOBAL_NEG_RESPONSES, vProtocol.COMPARAM_REFS, vProtocol.IMPORT_REFS, vProtocol.PARENT_REFS, vProtocol.COMPARAM_SPEC_REF));
                }

            } while (false);
        }

        /// <summary>
        /// Linear scan by exact, case-sensitive ID; a null AID matches only an entry whose FID is
        /// also null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool CompanyDataExists(List<TCompanyData> ACompanyDataList, string AID)
        {
            for (int i = 0; i < ACompanyDataList.Count; i++)
            {
                if (ACompanyDataList[i].FID == AID)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Merges company data into ADstCompDataObj, skipping any ID already present in
        /// FCompanyDataList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadCompanyData(TCompanyDatas ADstCompDataObj, odxLib.COMPANY_DATAS acompDatas)
        {
            int i, j;
            COMPANY_DATA vCompanyData;
            TCompanyData vTCompanyData;
            TEAM_MEMBER vTeamMember;
            TTeamMember vTTeamMember;

            do
            {
                if (acompDatas == null)
                    break;

                for (i = 0; i < acompDatas.COMPANY_DATA.Count; i++)
                {
                    vCompanyData = acompDatas.COMPANY_DATA[i];

                    if (CompanyDataExists(ADstCompDataObj.FCompanyDataList, vCompanyData.ID))
                        continue;

                    vTCompanyData = new TCompanyData();
                    // The object is added before its fields are set. Because the list holds the
                    // reference, the later assignments still reach the stored entry.
                    ADstCompDataObj.FCompanyDataList.Add(vTCompanyData);

                    vTCompanyData.FID = vCompanyData.ID;
                    vTCompanyData.FLongName = (vCompanyData.LONG_NAME != null) ? vCompanyData.LONG_NAME.PrimitiveValue : "";
                    vTCompanyData.FShortName = vCompanyData.SHORT_NAME;

                    // A company without team members is kept, with an empty FTeamMembers list.
                    if (vCompanyData.TEAM_MEMBERS == null)
                        continue;

                    // Team members are appended without an ID check, unlike companies. A company
                    // skipped as a duplicate brings none of its members in.
                    for (j = 0; j < vCompanyData.TEAM_MEMBERS.TEAM_MEMBER.Count; j++)
                    {
                        vTeamMember = vCompanyData.TEAM_MEMBERS.TEAM_MEMBER[j];

                        vTTeamMember = new TTeamMember();
                        vTCompanyData.FTeamMembers.Add(vTTeamMember);

                        vTTeamMember.FID = vTeamMember.ID;

                        if (vTeamMember.LONG_NAME != null)
                        {
                            vTTeamMember.FLongName = vTeamMember.LONG_NAME.PrimitiveValue;
                        }
                        else
                        {
                            vTTeamMember.FLongName = "";
                        }

                        vTTeamMember.FShortName = vTeamMember.SHORT_NAME;
                    }
                }

            } while (false);
        }

        /// <summary>
        /// A revision counts as present only when both label and state match. For example
        /// "1.0"/"draft" and "1.0"/"released" are both kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool DocRevisionExists(List<TDocRevision> ADocRevisions, string ARevisionLabel, string AState)
        {
            for (int i = 0; i < ADocRevisions.Count; i++)
            {
                if (ADocRevisions[i].FRevisionLabel == ARevisionLabel && ADocRevisions[i].FState == AState)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Copies admin data into ADstAdminObj and skips revisions already held under the same
        /// label and state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadAdminData(TAdminDatas ADstAdminObj, odxLib.ADMIN_DATA AAdminData)
        {
            int i, j;
            DOC_REVISION vDocRevision;
            TDocRevision vTDocRevision;
            MODIFICATION vModification;
            TModification vTModification;

            do
            {
                if (AAdminData == null)
                    break;

                // Overwritten on every call with non-null admin data, so the last loaded language
                // wins. It is set before the DOC_REVISIONS test, so a source without revisions
                // still updates it.
                ADstAdminObj.FLanguage = AAdminData.LANGUAGE;

                if (AAdminData.DOC_REVISIONS == null)
                    break;

                for (i = 0; i < AAdminData.DOC_REVISIONS.DOC_REVISION.Count; i++)
                {
                    vDocRevision = AAdminData.DOC_REVISIONS.DOC_REVISION[i];

                    if (DocRevisionExists(ADstAdminObj.FDocRevisions, vDocRevision.REVISION_LABEL, vDocRevision.STATE))
                        continue;

                    vTDocRevision = new TDocRevision();
                    ADstAdminObj.FDocRevisions.Add(vTDocRevision);

                    // The date is stored as its ToString text, which follows the current culture's
                    // formatting.
                    vTDocRevision.FDate = vDocRevision.DATE.ToString();
                    vTDocRevision.FState = vDocRevision.STATE;
                    vTDocRevision.FRevisionLabel = vDocRevision.REVISION_LABEL;
                    vTDocRevision.FTool = vDocRevision.TOOL;

                    // With no team member reference the field keeps its prior value and is not
                    // cleared.
                    if (vDocRevision.TEAM_MEMBER_REF != null)
                    {
                        vTDocRevision.FTeamMemberRef = vDocRevision.TEAM_MEMBER_REF.ID_REF;
                    }

                    // A revision with no modifications is still kept; its modification list just
                    // stays empty.
                    if (vDocRevision.MODIFICATIONS == null)
                        continue;

                    // Modifications are appended in source order with no duplicate check.
                    for (j = 0; j < vDocRevision.MODIFICATIONS.MODIFICATION.Count; j++)
                    {
                        vModification = vDocRevision.MODIFICATIONS.MODIFICATION[j];

                        vTModification = new TModification();
                        vTModification.FChange = vModification.CHANGE;
                        vTModification.FReason = vModification.REASON;

                        vTDocRevision.FModifications.Add(vTModification);
                    }
                }

            } while (false);
        }
    }
}
