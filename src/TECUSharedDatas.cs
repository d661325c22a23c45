/*
 * Keeps the shared-data entries in a list created empty by the constructor, and answers whether an
 * ID is already taken.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NormeRen
{
    public class TECUSharedDatas // ECU-SHARED-DATAS
    {
        public List<TECUSharedData> FECUSharedDataList;
        /// <summary>
        /// Stops at the first entry whose FID equals ANewID by string value; an empty list gives
        /// false.
        /// </summary>
        public bool CheckExisting(string ANewID)
        {
            for (var i = 0; (true); i++)
            {
                if (i >= FECUSharedDataList.Count)
                {
                    return false;
                }
                if (FECUSharedDataList[i].FID == ANewID)
                {
                    return true;
                }
            }
        }
        public TECUSharedDatas()
        {
            FECUSharedDataList = new List<TECUSharedData>();
        }
    }
}
