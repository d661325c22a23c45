/*
 * Keeps the ECU variants in a list created empty by the constructor, tests whether an ID is
 * present, and passes each variant the parent it inherits from.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NormeRen
{
    public class TECUVariants // ECU-VARIANTS 
    {
        public List<TDiagServicePackage> FECUVariantList;
        /// <summary>
        /// Returns true at the first variant whose FID equals AID by value, and false after the
        /// last one or on an empty list.
        /// </summary>
        public bool checkExisting(string AID)
        {
            for (var i = 0; (true); i++)
            {
                if (i >= FECUVariantList.Count)
                {
                    return false;
                }
                if (FECUVariantList[i].FID == AID)
                {
                    return true;
                }
            }
        }
        public void SyncData(TBaseVariants AParentDataObject)
        {
            TDiagServicePackage vParentObj;
            for (var i = 0; (true); i++)
            {
                if (i >= FECUVariantList.Count)
                {
                    return;
                }
                // Every variant gets the same parent: the first base variant, or null when no
                // base-variants object is given or its list is empty, so later base variants are
                // never used.
                if (AParentDataObject == null)
                {
                    vParentObj = null;
                }
                else
                {
                    if (AParentDataObject.FBaseVariantList.Count > 0)
                    {
                        vParentObj = AParentDataObject.FBaseVariantList[0];
                    }
                    else
                    {
                        vParentObj = null;
                    }
                }
                FECUVariantList[i].SyncInheritedInfo(vParentObj);
            }
        }
        public TECUVariants()
        {
            FECUVariantList = new List<TDiagServicePackage>();
        }
    }
}
