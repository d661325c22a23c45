/*
 * Holds one diagnostic service, with its names, addressing, request and response references,
 * audience flags and special data groups. Every list and reference is created in the constructor,
 * so a new instance can be filled without null checks.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NormeRen
{
    /// <summary>
    /// Opt-out mode serializes every public field unless it is marked to be ignored.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class TDiagService
    {
        public string FID;
        public string FSemantic;
        public FDDRESSING FAddressing;
        public string FShortName;
        public string FLongName;

        public List<TSDG> FSDGList;

        public List<string> FFunctClassRefs;

        public bool AudienceIsSupplier;
        public bool AudienceIsAfterMarket;

        public TDocRefDef FRequestRef;
        public int FServiceID;

        public List<TDocRefDef> FPosResponseRefs;
        public List<TDocRefDef> FNegResponseRefs;

        /// <summary>
        /// updated when ODX loaded
        /// </summary>
        public string FInherited;

        /// <summary>
        /// Left out of JSON output, so this flag does not survive a save and reload.
        /// </summary>
        [JsonIgnore]
        public bool FIsOverridden;

        public TDiagService()
        {
            FSDGList = new List<TSDG>();
            FFunctClassRefs = new List<string>();
            FRequestRef = new TDocRefDef();
            FPosResponseRefs = new List<TDocRefDef>();
            FNegResponseRefs = new List<TDocRefDef>();
            // Starts empty rather than null, so readers can compare it without a null check.
            FInherited = "";
        }
    }
}
