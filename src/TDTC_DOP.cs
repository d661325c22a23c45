/*
 * Mutable data records: TDTC_DOP carries an identifier, two names, three nested objects and a list
 * of TDTC entries, and TDTC_DOPS holds a list of them.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace NormeRen
{
    public class TDTC_DOP
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public TDiagCodedType FDiagCodedType;
        public TPhysicalType FPhysicalType;
        public TCompuMethod FCompMethod;
        public List<TDTC> FDTCs;

        /// <summary>
        /// Nested members are allocated here so callers can fill them without null checks; the
        /// strings stay null.
        /// </summary>
        public TDTC_DOP()
        {
            FDiagCodedType = new TDiagCodedType();

            FPhysicalType = new TPhysicalType();

            FCompMethod = new TCompuMethod();

            FDTCs = new List<TDTC>();
        }

        
    }

    public class TDTC_DOPS
    {
        public List<TDTC_DOP> FDTCDopList;

        public TDTC_DOPS()
        {
            FDTCDopList = new List<TDTC_DOP>();
        }
    }
}
