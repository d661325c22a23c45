/*
 * Holds one diagnostic service package as Json.NET-serializable fields, and merges it with an
 * optional parent package into flattened FReal* lists of requests, responses and services.
 * SyncInheritedInfo must run on a parent before its children, because a child reads the parent's
 * FReal* lists. The Find*Ref helpers it calls set FIsOverridden on matching local entries, and the
 * second pass of each merge reads that flag. LoadToTreeUI reads FRealDiagComms and FRealRequests,
 * so it works only after SyncInheritedInfo. It files each service under a category node that
 * GetServieType picks from the service ID of the service's request.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NormeRen
{
    /// <summary>
    /// With OptOut, every public field is serialized unless it has JsonIgnore, so a new public
    /// field lands in the saved JSON by default.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class TDiagServicePackage
    {
        /// <summary>
        /// Not saved, because SyncInheritedInfo sets it again each time it runs.
        /// </summary>
        [JsonIgnore]
        public TDiagServicePackage FParent = null;
        public string FID;
        public string FType;
        public string FShortName;
        public string FLongName;
        public string FDesc;
        public List<TSDG> FSDGList = null;
        public TAdminDatas FAdminDatas = null;
        public TCompanyDatas FCompanyDatas = null;
        public List<TFunctClass> FFunctClasses = null;
        public TDiag_Data_Dictionary_Spec FDiagDataDictionarySpec = null;
        /// <summary>
        /// Services declared in this package itself. An entry whose FID equals one in the parent's
        /// merged list replaces that parent entry instead of being appended.
        /// </summary>
        public List<TDiagService> FDiagComms = null;
        /// <summary>
        /// Local requests and responses. They follow the same FID replacement rule as FDiagComms,
        /// each kind merged separately.
        /// </summary>
        public List<TGeneralReqAndRes> FRequests = null;
        public List<TGeneralReqAndRes> FPosResponses = null;
        public List<TGeneralReqAndRes> FNegResponses = null;
        public List<TGeneralReqAndRes> FGlobalNegResponses = null;
        public List<TCOMParamRef> FCOMParamRefs = null;
        public List<TDocRefDef> FImportRefs = null;
        public List<TParentRef> FParentRefs = null;
        public TDocRefDef FCOMParamSpecRef = null;
        /// <summary>
        /// The FReal* lists are derived views built by SyncInheritedInfo and are never saved. They
        /// stay null until it runs.
        /// </summary>
        [JsonIgnore]
        public List<TDiagService> FRealDiagComms = null;
        [JsonIgnore]
        public List<TGeneralReqAndRes> FRealRequests = null;
        [JsonIgnore]
        public List<TGeneralReqAndRes> FRealPosResponses = null;
        [JsonIgnore]
        public List<TGeneralReqAndRes> FRealNegResponses = null;
        [JsonIgnore]
        public List<TGeneralReqAndRes> FRealGlobalNegResponses = null;

        /// <summary>
        /// Every collection and sub-object starts empty and non-null, so the loops below can read a
        /// fresh package without null checks on its own lists.
        /// </summary>
        public TDiagServicePackage()
        {
            FSDGList = new List<TSDG>();
            FAdminDatas = new TAdminDatas();
            FCompanyDatas = new TCompanyDatas();
            FFunctClasses = new List<TFunctClass>();
            FDiagDataDictionarySpec = new TDiag_Data_Dictionary_Spec();
            FDiagComms = new List<TDiagService>();
            FRequests = new List<TGeneralReqAndRes>();
            FPosResponses = new List<TGeneralReqAndRes>();
            FNegResponses = new List<TGeneralReqAndRes>();
            FGlobalNegResponses = new List<TGeneralReqAndRes>();
            FCOMParamRefs = new List<TCOMParamRef>();
            FImportRefs = new List<TDocRefDef>();
            FParentRefs = new List<TParentRef>();
            FCOMParamSpecRef = new TDocRefDef();
        }

        /// <summary>
        /// Maps a service ID to a category: for example 0x2f gives TD_IO_CONTROL and 0x19 gives
        /// TD_STORED_DATA_TRANSMISSION. Codes not listed fall through to TD_UNDEF.
        /// </summary>
        public static TDiagServiceType GetServieType(int AID)
        {
            switch (AID)
            {
                case 0x01://01
                case 0x22://34
                case 0x23://35
                case 0x24://36
                case 0x2a://42
                case 0x2e://46
                case 0x3d://61
                    return TDiagServiceType.TD_DATA_TRANSMISSION;
                case 0x2f://47
                    return TDiagServiceType.TD_IO_CONTROL;
                case 0x31://49
                    return TDiagServiceType.TD_REMOTE_ROUTINE;
                case 0x04://04
                case 0x14://20
                case 0x19://25
                    return TDiagServiceType.TD_STORED_DATA_TRANSMISSION;
                case 0x10://16
                case 0x11://17
                case 0x27://39
                case 0x28://40
                case 0x3e://62
                case 0x85://133
                case 0x87://135
                    return TDiagServiceType.TD_DIAG_AND_COM_MANAGEMENT;
                case 0x34://52
                case 0x35://53
                case 0x36://54
                case 0x37://55
                    return TDiagServiceType.TD_UPLOAD_DOWNLOAD;
                // The message box shows once for every lookup of an unlisted code, so LoadToTreeUI
                // shows one box for each such service it reaches.
                default:
                    MessageBox.Show(Strings.UnknowSvType);
                    break;
            }

            return TDiagServiceType.TD_UNDEF;
        }

        /// <summary>
        /// Sets FParent and rebuilds all five FReal* lists. The parent's own FReal* lists must
        /// already be built, or reading their Count fails with a null reference.
        /// </summary>
        public void SyncInheritedInfo(TDiagServicePackage AParent)
        {
            FParent = AParent;

            // A root package uses its own lists directly: the FReal* fields point at the same list
            // objects, not copies, so later edits to FDiagComms and the others show through.
            if (FParent == null)
            {
                FRealDiagComms = FDiagComms;
                FRealRequests = FRequests;
                FRealPosResponses = FPosResponses;
                FRealNegResponses = FNegResponses;
                FRealGlobalNegResponses = FGlobalNegResponses;
                return;
            }

            int i;
            // The lists are replaced on every call. The FIsOverridden flags are only ever set to
            // true here, so entries flagged by an earlier call stay flagged.
            FRealRequests = new List<TGeneralReqAndRes>();
            FRealPosResponses = new List<TGeneralReqAndRes>();
            FRealNegResponses = new List<TGeneralReqAndRes>();
            FRealGlobalNegResponses = new List<TGeneralReqAndRes>();
            FRealDiagComms = new List<TDiagService>();

            //Requests: the parent's ones, replaced by those that are overridden here
            for (i = 0; i < FParent.FRealRequests.Count; i++)
            {
                // Example: parent merged requests [A, B] and local requests [B2, C], where B2 has
                // B's FID. A has no local match and is kept, while B is replaced by B2 and B2 is
                // flagged. The second loop then skips B2 and adds C, giving [A, B2, C] in parent
                // order first.
                TGeneralReqAndRes Res = FindRequestRef(FParent.FRealRequests[i].FID);
                if (Res != null)
                {
                    FRealRequests.Add(Res);
                }
                else
                {
                    FRealRequests.Add(FParent.FRealRequests[i]);
                }
            }

            //Add the rest of Requests
            for (i = 0; i < FRequests.Count; i++)
            {
                // This pass must come after the first, since it depends on the flags that pass
                // set. A local entry with an FID the parent lacks was never flagged and is
                // appended here.
                if (!FRequests[i].FIsOverridden)
                {
                    FRealRequests.Add(FRequests[i]);
                }
            }

            //PosResponses: the parent's ones, replaced by those that are overridden here
            for (i = 0; i < FParent.FRealPosResponses.Count; i++)
            {
                TGeneralReqAndRes PosRes = FindPosResponseRef(FParent.FRealPosResponses[i].FID);
                if (PosRes != null)
                {
                    FRealPosResponses.Add(PosRes);
                }
                else
                {
                    FRealPosResponses.Add(FParent.FRealPosResponses[i]);
                }
            }

            //Add the rest of PosResponses
            for (i = 0; i < FPosResponses.Count; i++)
            {
                if (!FPosResponses[i].FIsOverridden)
                {
                    FRealPosResponses.Add(FPosResponses[i]);
                }
            }

            //NegResponses: the parent's ones, replaced by those that are overridden here
            for (i = 0; i < FParent.FRealNegResponses.Count; i++)
            {
                TGeneralReqAndRes NegRes = FindNegResponseRef(FParent.FRealNegResponses[i].FID);
                if (NegRes != null)
                {
                    FRealNegResponses.Add(NegRes);
                }
                else
                {
                    FRealNegResponses.Add(FParent.FRealNegResponses[i]);
                }
            }

            //Add the rest of NegResponses
            for (i = 0; i < FNegResponses.Count; i++)
            {
                if (!FNegResponses[i].FIsOverridden)
                {
                    FRealNegResponses.Add(FNegResponses[i]);
                }
            }

            //GlobalNegResponses: the parent's ones, replaced by those that are overridden here
            for (i = 0; i < FParent.FRealGlobalNegResponses.Count; i++)
            {
                TGeneralReqAndRes NegRes = FindGlobalNegResponseRef(FParent.FRealGlobalNegResponses[i].FID);
                if (NegRes != null)
                {
                    FRealGlobalNegResponses.Add(NegRes);
                }
                else
                {
                    FRealGlobalNegResponses.Add(FParent.FRealGlobalNegResponses[i]);
                }
            }

            //Add the rest of GlobalNegResponses
            for (i = 0; i < FGlobalNegResponses.Count; i++)
            {
                if (!FGlobalNegResponses[i].FIsOverridden)
                {
                    FRealGlobalNegResponses.Add(FGlobalNegResponses[i]);
                }
            }

            //DiagAndCommManageMents: the parent's ones, replaced by those that are overridden here
            for (i = 0; i < FParent.FRealDiagComms.Count; i++)
            {
                // Services merge exactly like requests, so an inherited service keeps its parent
                // position and an overriding local one takes its place.
                TDiagService DiagComms = FindDiagCommRef(FParent.FRealDiagComms[i].FID);
                if (DiagComms != null)
                {
                    FRealDiagComms.Add(DiagComms);
                }
                else
                {
                    FRealDiagComms.Add(FParent.FRealDiagComms[i]);
                }
            }

            //Add the rest of DiagAndCommManageMents
            for (i = 0; i < FDiagComms.Count; i++)
            {
                if (!FDiagComms[i].FIsOverridden)
                {
                    FRealDiagComms.Add(FDiagComms[i]);
                }
            }
        }

        /// <summary>
        /// Builds a Protocol node with six fixed category children under AParentNode and adds one
        /// leaf per merged service. It then appends six Section nodes, which get no children here.
        /// </summary>
        public void LoadToTreeUI(TreeNode AParentNode)
        {
            TreeNode RProtocol = AParentNode.Nodes.Add("Protocol");
            TreeNode RDataTransmission = RProtocol.Nodes.Add("Data Transmission");
            TreeNode RDiagAndCommManageMents = RProtocol.Nodes.Add("Diagnostic And Communication Management");
            TreeNode RIOControl = RProtocol.Nodes.Add("Input Output Control");
            TreeNode RRemoteRoutine = RProtocol.Nodes.Add("Remote Routine");
            TreeNode RStoredDataTransmission = RProtocol.Nodes.Add("Stored Data Transmission");
            TreeNode RUploadDownload = RProtocol.Nodes.Add("Upload Download");

            // Walks the merged list, so services inherited from a parent appear alongside local
            // ones.
            for (int i = 0; i < FRealDiagComms.Count; i++)
            {
                TDiagService DiagService = FRealDiagComms[i];

                // Looks the request up in the merged list, so an inherited service finds a request
                // overridden in this package. A service whose request matches no FID has no
                // category and is left out of the tree.
                TGeneralReqAndRes ReqAndRes = FindRequest(DiagService.FRequestRef.FIdRef);
                if (ReqAndRes == null)
                {
                    continue;
                }

                TreeNode RParent = null;

                // The category comes from the service ID stored on the request, not from the
                // service itself.
                TDiagServiceType ST =
                    GetServieType(ReqAndRes.FServiceID);

                switch (ST)
                {
                    case TDiagServiceType.TD_IO_CONTROL:
                        RParent = RIOControl;
                        break;
                    case TDiagServiceType.TD_DATA_TRANSMISSION:
                        RParent = RDataTransmission;
                        break;
                    case TDiagServiceType.TD_UPLOAD_DOWNLOAD:
                        RParent = RUploadDownload;
                        break;
                    case TDiagServiceType.TD_STORED_DATA_TRANSMISSION:
                        RParent = RStoredDataTransmission;
                        break;
                    case TDiagServiceType.TD_REMOTE_ROUTINE:
                        RParent = RRemoteRoutine;
                        break;
                    case TDiagServiceType.TD_DIAG_AND_COM_MANAGEMENT:
                        RParent = RDiagAndCommManageMents;
                        break;
                    default:
                        RParent = null;
                        break;
                }

                // Only TD_UNDEF leaves RParent null, and that service is silently dropped after
                // its message box.
                if (RParent != null)
                {
                    // The label is the long name, the request PDU text directly after it with no
                    // separator, then a space and the FInherited value.
                    RParent.Nodes.Add(DiagService.FLongName +
                        ReqAndRes.GetRequestPDU() + " " +
                        DiagService.FInherited);
                }
            }

            AParentNode.Nodes.Add("Section 1");
            AParentNode.Nodes.Add("Section 2");
            AParentNode.Nodes.Add("Section 3");
            AParentNode.Nodes.Add("Section 4");
            AParentNode.Nodes.Add("Section 5");
            AParentNode.Nodes.Add("Section 6");
        }

        //Sid as string
        private TGeneralReqAndRes FindRequest(string ASid)
        {
            int i = 0;

            // Searches the merged requests, not the local ones, and sets no flag. FID is compared
            // with string equality, which is case-sensitive, and the first match wins.
            for (i = 0; i < FRealRequests.Count; i++)
            {
                if (FRealRequests[i].FID == ASid)
                {
                    return FRealRequests[i];
                }
            }

            return null;
        }

        //Sid as string
        private TGeneralReqAndRes FindRequestRef(string ASid)
        {
            int i = 0;

            for (i = 0; i < FRequests.Count; i++)
            {
                if (FRequests[i].FID == ASid)
                {
                    // Flags the first local request with this FID as overriding. A later local
                    // entry with the same FID stays unflagged and is appended in the second pass.
                    FRequests[i].FIsOverridden = true;
                    return FRequests[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Same search and flagging as FindRequestRef, applied to the local positive responses.
        /// </summary>
        private TGeneralReqAndRes FindPosResponseRef(string ASid)
        {
            int i = 0;

            for (i = 0; i < FPosResponses.Count; i++)
            {
                if (FPosResponses[i].FID == ASid)
                {
                    FPosResponses[i].FIsOverridden = true;
                    return FPosResponses[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Same search and flagging as FindRequestRef, applied to the local negative responses.
        /// </summary>
        private TGeneralReqAndRes FindNegResponseRef(string ASid)
        {
            int i = 0;

            for (i = 0; i < FNegResponses.Count; i++)
            {
                if (FNegResponses[i].FID == ASid)
                {
                    FNegResponses[i].FIsOverridden = true;
                    return FNegResponses[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Same search and flagging as FindRequestRef, applied to the local global negative
        /// responses.
        /// </summary>
        private TGeneralReqAndRes FindGlobalNegResponseRef(string ASid)
        {
            int i = 0;

            for (i = 0; i < FGlobalNegResponses.Count; i++)
            {
                if (FGlobalNegResponses[i].FID == ASid)
                {
                    FGlobalNegResponses[i].FIsOverridden = true;
                    return FGlobalNegResponses[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Same search and flagging as FindRequestRef, applied to the local services, and returns a
        /// TDiagService.
        /// </summary>
        private TDiagService FindDiagCommRef(string ASid)
        {
            int i = 0;

            for (i = 0; i < FDiagComms.Count; i++)
            {
                if (FDiagComms[i].FID == ASid)
                {
                    FDiagComms[i].FIsOverridden = true;
                    return FDiagComms[i];
                }
            }

            return null;
        }
    }
}
