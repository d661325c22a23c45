/*
 * Holds an in-memory object model of a diagnostic data document, with TOdxData as the root. Each
 * constructor creates its child sections and empty lists up front, so a new graph has no null
 * sections or lists and callers can add to them at once. Syncing starts at the root and runs
 * through the layer container's sections in a fixed order, each one given the section synced just
 * before it. Comparam specs are kept one per ID, and the whole graph can be serialized to JSON in
 * one call.
 */
using System.Collections.Generic;

namespace NormeRen
{
    public class TTeamMember
    {
        public string FID;
        public string FShortName;
        public string FLongName;

        public TTeamMember()
        {

        }

    }
    
    /// <summary>
    /// A company record, with its team members held in a list owned by this object.
    /// </summary>
    public class TCompanyData
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public List<TTeamMember> FTeamMembers;
        public TCompanyData()
        {
            // Starting with an empty list means code that fills in members can call Add without a
            // null check.
            FTeamMembers = new List<TTeamMember>();

        }

    }

    public class TCompanyDatas
    {
        public List<TCompanyData> FCompanyDataList;
        public TCompanyDatas()
        {
            FCompanyDataList = new List<TCompanyData>();

        }
    }
    
    public class TModification
    {
        public string FChange;
        public string FReason;

    }


    public class TDocRevision
    {
        public string FTeamMemberRef;
        public string FRevisionLabel;
        public string FState;
        public string FDate;
        public string FTool;
        public List<TModification> FModifications;

        public TDocRevision()
        {
            FModifications = new List<TModification>();

        }

    }

    /// <summary>
    /// Document-level admin data: a language plus an ordered list of revisions, each carrying its
    /// own list of modifications.
    /// </summary>
    public class TAdminDatas
    {
        public string FLanguage;
        public List<TDocRevision> FDocRevisions;
        public TAdminDatas()
        {
            FDocRevisions = new List<TDocRevision>();

        }

        public bool checkExisting(string AID)
        {

            return false;
        }
    }

    public class TDiagLayerContainer
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public TAdminDatas FAdminDatas;
        public TCompanyDatas FCompanyDatas;
        public TProtocols FProtocols;
        public TFunctionalGroups FFunctionalGroups;
        public TBaseVariants FBaseVariants;
        public TECUVariants FECUVariants;
        public TECUSharedDatas FECUSharedDatas;

        /// <summary>
        /// Syncs the sections in a fixed order: protocols, then functional groups (given the
        /// protocols), then base variants (given the groups), then ECU variants (given the base
        /// variants). Admin, company and shared data are not part of this pass.
        /// </summary>
        public void SyncData()
        {
            FProtocols.SyncData();
            FFunctionalGroups.SyncData(FProtocols);
            FBaseVariants.SyncData(FFunctionalGroups);
            FECUVariants.SyncData(FBaseVariants);
            
        }
        /// <summary>
        /// Every section is created here, so SyncData can run on a freshly built container without
        /// null sections.
        /// </summary>
        public TDiagLayerContainer()
        {
            FCompanyDatas = new TCompanyDatas();
            FAdminDatas = new TAdminDatas();
            FProtocols = new TProtocols();
            FFunctionalGroups = new TFunctionalGroups();
            FBaseVariants = new TBaseVariants();
            FECUVariants = new TECUVariants();
            FECUSharedDatas = new TECUSharedDatas();

        }

    }

    public class TComparamSpec
    {
        /// <summary>
        /// Starts as "" rather than null, so AddComparamSpec can compare IDs even on a spec whose
        /// ID was never set. Any two such specs count as the same ID, and the later one replaces
        /// the earlier.
        /// </summary>
        public string FID = "";
        public string FShortName;
        public string FLongName;
        public string FDesc;
        public TAdminDatas FAdminDatas;
        public TCompanyDatas FCompanyDatas;
        public TComParams FComParams;
        public TDataObjectProps FDataObjectProps;
        public TUnitSpecs  FUnitSpecs;
        public TComparamSpec()
        {
            FCompanyDatas = new TCompanyDatas();
            FAdminDatas = new TAdminDatas();
            FComParams = new TComParams();
            FDataObjectProps = new TDataObjectProps();
            FUnitSpecs = new TUnitSpecs();
        }
    }


    public class TMultipleECUJobSpec
    {
        public TMultipleECUJobSpec()
        {

        }
    }

    public class TVehileInfoSpec
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public string FDesc;
        public TAdminDatas FAdminDatas;
        public TCompanyDatas FCompanyDatas;
        public TInfoComponents FInfoComponents;
        public TVehicleInformations FVehicleInformations;

        /// <summary>
        /// The vehicle-info spec owns fresh admin, company, info-component and vehicle-information
        /// sections from construction.
        /// </summary>
        public TVehileInfoSpec()
        {
            FAdminDatas = new TAdminDatas();
            FCompanyDatas = new TCompanyDatas();
            FInfoComponents = new TInfoComponents();
            FVehicleInformations = new TVehicleInformations();
        }
    }

    public class TFlash
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public string FModelVersion;
        public string FChoiceSelectedElement;
        public TAdminDatas FAdminDatas;
        public TCompanyDatas FCompanyDatas;
        public TECU_Mems FECU_Mems;
        public TECUMemConnectors FECUMemConnectors;
        public TFlash()
        {
            FAdminDatas = new TAdminDatas();
            FCompanyDatas = new TCompanyDatas();
            FECU_Mems = new TECU_Mems();
            FECUMemConnectors = new TECUMemConnectors();
        }
    };

    public class TOdxData
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public string FModelVersion;
        public string FChoiceSelectedElement;
        public TDiagLayerContainer FDiagLayerContainer;
        public List<TComparamSpec> FComparamSpecs;
        public TMultipleECUJobSpec FMultiECUJobSpec;
        public TVehileInfoSpec FVehicleInfoSpec;
        public TFlash FFlash;
        /// <summary>
        /// Only the layer container is synced; comparam specs, vehicle info and flash data are left
        /// as they are.
        /// </summary>
        public void SyncData()
        {
            FDiagLayerContainer.SyncData();
        }
        /// <summary>
        /// Replaces an existing spec or appends a new one, matching on FID with an exact,
        /// case-sensitive string compare. With IDs "A" and "B" stored, adding "B" overwrites index
        /// 1 and the count stays 2. Adding "C" finds no match, so it is appended and the count
        /// becomes 3.
        /// </summary>
        public void AddComparamSpec(TComparamSpec AComparamSpec)
        {
            for (int i = 0; i < FComparamSpecs.Count; i++)
            {
                if (FComparamSpecs[i].FID == AComparamSpec.FID)
                {
                    FComparamSpecs[i] = AComparamSpec;
                    return;
                }
            }
            FComparamSpecs.Add(AComparamSpec);

        }
        public string ToJason()
        {
            // Serializes the whole object graph through Newtonsoft.Json's default settings, which
            // include public fields such as the nested lists.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        public TOdxData()
        {
            // The comparam list starts empty, so AddComparamSpec can run on a new object.
            FDiagLayerContainer = new TDiagLayerContainer();
            FComparamSpecs = new List<TComparamSpec>();
            FMultiECUJobSpec = new TMultipleECUJobSpec();
            FVehicleInfoSpec = new TVehileInfoSpec();
            FFlash = new TFlash();
        }
    }
    public class TInfoComponent
    {
        public string FID;
        public string FXSIType;
        public string FShortName;
        public string FLongName;
        public TInfoComponent()
        {

        }
    }
    
}
