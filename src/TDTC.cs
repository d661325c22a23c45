/*
 * Plain record for one diagnostic trouble code, holding its identifiers, numeric and display
 * codes, text and attached special data groups.
 */
using System.Collections.Generic;

namespace NormeRen
{
    public class TDTC
    {
        public string FID;
        public string FShortName;
        public int FTroubleCode;
        public string FDisplayTroubleCode;
        public string FText;

        public List<TSDG> FSDGList;

        public TDTC()
        {
            FSDGList = new List<TSDG>();
        }
    }
}
