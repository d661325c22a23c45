/*
 * Describes a request or response as an ordered parameter list, and derives from it the service ID
 * and a PDU string built by joining each parameter's own PDU text.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NormeRen
{
    /// <summary>
    /// OptOut serializes every public field except those marked JsonIgnore, so FIsOverridden never
    /// reaches the JSON.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class TGeneralReqAndRes
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public List<TDiagPara> FParams;
        public int FServiceID;
        public string FInherited;

        [JsonIgnore()]
        public bool FIsOverridden;

        public int GetServiceID()
        {
            for (int i = 0; (true); i++)
            {
                if (i >= FParams.Count)
                {
                    return 0;
                }
                // Only the first parameter whose semantic is exactly "ID" counts; no such
                // parameter yields 0.
                if (FParams[i].FSemantic == "ID")
                {
                    return FParams[i].FCodedValue;
                }
            }
        }

        /// <summary>
        /// Appends parameters in list order, so params yielding "AB" then "CD" give "ABCD"; an
        /// empty list gives an empty string.
        /// </summary>
        public string GetRequestPDU()
        {
            string result = "";
            for (var i = 0; (true); i++)
            {
                if (i >= FParams.Count)
                    return result;
                result += FParams[i].GetPDUString();
            }
        }

        public TGeneralReqAndRes()
        {
            FInherited = "";
            FParams = new List<TDiagPara>();
        }
    }
}
