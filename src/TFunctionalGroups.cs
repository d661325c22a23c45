/*
 * Keeps functional groups in a list created empty by the constructor, tests whether an ID is
 * present, and has each group sync its inherited information against the protocols.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NormeRen
{
    public class TFunctionalGroups // FUNCTIONAL-GROUPS
    {
        public List<TDiagServicePackage> FFunctionalGroupList;
        /// <summary>
        /// Same linear scan as the other collections: true at the first matching FID, false once
        /// the index passes the end.
        /// </summary>
        public bool checkExisting(string AID)
        {
            for (var i = 0; (true); i++)
            {
                if (i >= FFunctionalGroupList.Count)
                {
                    return false;
                }
                if (FFunctionalGroupList[i].FID == AID)
                {
                    return true;
                }
            }
        }
        public void SyncData(TProtocols AParentDataObject)
        {
            TDiagServicePackage vParentObj;
            for (var i = 0; (true); i++)
            {
                if (i >= FFunctionalGroupList.Count)
                {
                    return;
                }
                // Every group syncs against the first protocol only; with no protocols object or
                // an empty protocol list the parent is null, just as protocols themselves sync
                // with a null parent.
                if (AParentDataObject == null)
                {
                    vParentObj = null;
                }
                else
                {
                    if (AParentDataObject.FProtocolList.Count > 0)
                    {
                        vParentObj = AParentDataObject.FProtocolList[0];
                    }
                    else
                    {
                        vParentObj = null;
                    }
                }

                FFunctionalGroupList[i].SyncInheritedInfo(vParentObj);
            }
        }
        public TFunctionalGroups()
        {
            this.FFunctionalGroupList = new List<TDiagServicePackage>();
        }
    }
}
