using System;
using System.Collections.Generic;

namespace NormeRen
{
    public class TBaseVariants
    {
        public List<TDiagServicePackage> FBaseVariantList;

        /// <summary>
        /// Linear search by FID; returns false for an empty list.
        /// </summary>
        public bool checkExisting(string AID)
        {
            for (int i = 0; i < FBaseVariantList.Count; i++)
            {
                if (FBaseVariantList[i].FID == AID)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Passes the inherited info of the parent functional group to every base variant
        /// </summary>
        /// <param name="AParentDataObject"></param>
        public void SyncData(TFunctionalGroups AParentDataObject)
        {
            // With no parent or an empty group list, null is passed on to each base variant.
            TDiagServicePackage LInheritedFrom = null;
            if ((AParentDataObject != null) && (AParentDataObject.FFunctionalGroupList.Count > 0))
            {
                //NOTE: functional group obtains parent's inherited info  recursively by Single INHERITANCE inheritance
                LInheritedFrom = AParentDataObject.FFunctionalGroupList[0];
            }
            for (int i = 0; i < FBaseVariantList.Count; i++)
            { // obtain it's by SINGLE INHERITANCE inheritance
                FBaseVariantList[i].SyncInheritedInfo(LInheritedFrom);
            }
        }

        public TBaseVariants()
        {
            FBaseVariantList = new List<TDiagServicePackage>();
        }

    }
}
