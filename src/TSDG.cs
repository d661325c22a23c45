/*
 * Models special data groups, where each group has one caption and an ordered list of entries,
 * each pairing an identifier with its text.
 */
using System.Collections.Generic;

namespace NormeRen
{
    /// <summary>
    /// SD data-structure
    /// </summary>
    public class TSD
    {
        public string FSI;
        public string FText;
    }

    /// <summary>
    /// SDG data-structure
    /// </summary>
    public class TSDG
    {
        public TSDCaption FSDGCaption;

        public List<TSD> FSDs;

        public TSDG()
        {
            // Both members are created here so a new group can be filled without null checks.
            FSDGCaption = new TSDCaption();
            FSDs = new List<TSD>();
        }
    }
}
