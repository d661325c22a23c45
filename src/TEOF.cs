/*
 * TEndOfPDUField records names, a structure reference, a DopSNRef string and item-count bounds;
 * TEndOfPDUFields lists them.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace NormeRen
{
    public class TEndOfPDUField
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public TDocRefDef FBasicStructRef;
        public string DopSNRef;
        public uint FMaxNumberOfItems;
        public uint FMinNumberOfItems;

        /// <summary>
        /// Only FBasicStructRef is allocated; both counts start at zero and nothing checks the
        /// minimum against the maximum.
        /// </summary>
        public TEndOfPDUField()
        {
            FBasicStructRef = new TDocRefDef();
        }
    }

    public class TEndOfPDUFields
    {
        public List<TEndOfPDUField> FEndOfPDUFieldList;

        public TEndOfPDUFields()
        {
            FEndOfPDUFieldList = new List<TEndOfPDUField>();
        }
    }
}
