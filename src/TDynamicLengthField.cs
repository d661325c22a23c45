/*
 * TDynamicLengthField records names, a structure reference, an offset and a
 * TDetermineNumberOfItems pairing a byte position with a reference; TDynamicLengthFields lists
 * such fields.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace NormeRen
{
    public class TDetermineNumberOfItems
    {
        public uint FBytePosition;
        public TDocRefDef FDopRef;

        /// <summary>
        /// The reference is created here, while FBytePosition keeps its default of zero until set.
        /// </summary>
        public TDetermineNumberOfItems()
        {
            FDopRef = new TDocRefDef();
        }
    }

    public class TDynamicLengthField
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public TDocRefDef FBasicStructRef;
        public string FDopSNRef;
        public uint FOffSet;
        public TDetermineNumberOfItems FDetermineNumberOfItems;

        /// <summary>
        /// FDopSNRef, the name strings and FOffSet stay null or zero until assigned.
        /// </summary>
        public TDynamicLengthField()
        {
            FBasicStructRef = new TDocRefDef();

            FDetermineNumberOfItems = new TDetermineNumberOfItems();
        }
    }

    public class TDynamicLengthFields
    {
        public List<TDynamicLengthField> FDynamicLengthFieldList;

        public TDynamicLengthFields()
        {
            FDynamicLengthFieldList = new List<TDynamicLengthField>();
        }
    }
}
