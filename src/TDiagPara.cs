/*
 * Describes one diagnostic parameter through public fields, and GetPDUString renders its coded
 * value as text. The constructor sets FPhysConstraintValue, FDOPRef and FCodedType so they are not
 * null. The other fields keep their language defaults until a caller assigns them.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace NormeRen
{
    public class TDiagPara
    {
        public string FSemantic;

        public string FID;

        public TPARATYPE FXSIType;

        public string FShortName;

        public string FLongName;

        public int FCodedValue;

        public bool FDynamicBytePosition;

        public uint FBytePosition;

        public uint FBitPosition;

        public uint FByteLength;

        public int FReqBytePos;

        public string FPhysConstraintValue;

        public TDocRefDef FDOPRef;

        public TDiagCodedType FCodedType;

        public string FDopSNRef;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetPDUString()
        {
            string text = "";
            // Only CODED_CONST yields text, and any other FXSIType returns the empty string.
            switch (FXSIType)
            {
                case TPARATYPE.CODED_CONST:
                    // Values up to 255, including any negative value, use the first format string,
                    // and larger values use the second.
                    if (FCodedValue <= byte.MaxValue)
                    {
                        text += FCodedValue.ToString(asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3058));
                    }
                    else
                    {
                        text += FCodedValue.ToString(asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(3066));
                    }
                    break;
            }
            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDiagPara()
        {
            FPhysConstraintValue = "";
            FDOPRef = new TDocRefDef();
            FCodedType = new TDiagCodedType();
        }

    }
}
