/*
 * TMux holds a TSwitchKey giving byte and bit positions plus a reference, a default TCase and a
 * list of cases with string limits and a structure reference; TMuxs lists them.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace NormeRen
{
    public class TSwitchKey
    {
        public uint FBitPosition;
        public uint FBytePosition;
        public TDocRefDef FDopRef;

        public TSwitchKey()
        {
            FDopRef = new TDocRefDef();
        }
    }

    public class TCase
    {
        public string FShortName;
        public string FLongName;
        /// <summary>
        /// The limits are kept as strings, so any numeric comparison needs parsing first.
        /// </summary>
        public string FLowerLimit;
        public string FUpperLimit;
        public TDocRefDef FStrctureRef;
        public string FDopSNRef;

        public TCase()
        {
           
            FStrctureRef = new TDocRefDef();
        }

    }

    public class TMux
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public TSwitchKey FSwitchKey;
        public TCase FDefaultCase;
        public List<TCase> FCases;

        /// <summary>
        /// The switch key and default case are created here, so the default exists even when FCases
        /// is empty.
        /// </summary>
        public TMux()
        {
            FSwitchKey = new TSwitchKey();

            FDefaultCase = new TCase();

            FCases = new List<TCase>();
        }



    }

    public class TMuxs
    {

        public List<TMux> FMuxList;
        public TMuxs()
        {
            FMuxList = new List<TMux>();
        }

    }
}
