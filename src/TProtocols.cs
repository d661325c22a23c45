/*
 * Keeps the protocols in a list created empty by the constructor, tests whether an ID is present,
 * and syncs each protocol's inherited information.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NormeRen
{
    public class TProtocols // PROTOCOLS
    {
        public List<TDiagServicePackage> FProtocolList;
        /// <summary>
        /// Each protocol syncs with a null parent, in list order; the loop exits through break once
        /// the index reaches the count, so an empty list does nothing.
        /// </summary>
        public void SyncData()
        {
            for (var i = 0; (true); i++)
            {
                if (i < FProtocolList.Count)
                {
                    FProtocolList[i].SyncInheritedInfo(null);
                    continue;
                }
                break;
            }
        }
        public bool CheckExisting(string AID)
        {
            for (var i = 0; (true); i++)
            {
                if (i >= FProtocolList.Count)
                {
                    return false;
                }
                if (FProtocolList[i].FID == AID)
                {
                    return true;
                }
            }
        }
        public TProtocols()
        {
            FProtocolList = new List<TDiagServicePackage>();
        }
    }
}
