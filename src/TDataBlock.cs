/*
 * Holds a data block's identifying strings and its segment, own-ident and SDG lists. The
 * constructor creates all three lists empty, so callers can add entries straight away without null
 * checks.
 */
using System.Collections.Generic;

namespace NormeRen
{
    //------------------------------------------------
    public class TDataBlock
    {
        public string FID;

        public string FType;

        public string FShortName;

        public string FLongName;

        public string FFlashDataRef;

        public List<TSegment> FSegments;

        public List<TOwnIndent> FOwnIdents;

        public List<TSDG> FSDGs;

        //------------------------------------------------
        /// <summary>
        /// TDataBlock
        /// </summary>
        public TDataBlock()
        {
            FSDGs = new List<TSDG>();
            FOwnIdents = new List<TOwnIndent>();
            FSegments = new List<TSegment>();
        }
    };
};
