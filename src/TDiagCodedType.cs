/*
 * Declares the enums that classify how a coded value is described and which raw data type it uses,
 * plus a holder that pairs these with byte order, bit mask and length limits. The holder only
 * stores values; other code fills it in and reads it.
 */
namespace NormeRen
{
    /// <summary>
    /// const DIAG_CODED_TYPEs
    /// </summary>
    public enum EDIAGCODEDTYPE { diagCodedTypeLABEL, diagCodedTypeDESCRIPTION, diagCodedTypePARAM_LENGTH_INFO,
        diagCodedTypeSTANDARD_LENGTH, diagCodedTypeLENGTH_KEY,
        diagCodedTypeMIN_MAX_LENGTH, diagCodedTypeLEADING_LENGTH_INFO, diagCodedTypeUNKNOWN };

    public enum EBaseDataType
    {
        uint8, uint16, uint24, uint32, uint64, sint8, sint16, sint24, sint32, sint64,
        a_uint2, a_uint4, a_uint8, a_uint16, a_uint32,
        a_sint2, a_sint4, a_sint8, a_sint16, a_sint32,
        float32, float64,
        a_float32, a_float64,
        A_BYTEFIELD, A_ASCIISTRING, A_UNICODE2STRING, A_UTF8STRING,
        a_unicode2string, a_ucs2string, a_iso88591string, a_utf8string, a_utf16string, //V220
        a_asciistring, HEX_BINARY, A_BITFIELD, A_FLOAT32, A_FLOAT64,
        A_INT32, A_UINT32
    };

    public class TDiagCodedType
    {
        /// <summary>
        /// Picks which of the length fields below apply to this coded value.
        /// </summary>
        public EDIAGCODEDTYPE FXSIType;
        public FENCODING FBaseTypeEncoding;
        /// <summary>
        /// True selects big-endian byte order for the raw value.
        /// </summary>
        public bool FIsMotorola;
        public EBaseDataType FBaseDataType;
        /// <summary>
        /// Kept as a string, so any parsing of the mask happens in the code that reads it.
        /// </summary>
        public string FBitMask;
        public uint FBitLength;
        public uint FMaxLength;
        public uint FMinLength;
        public TDocRefDef FLengthKeyRef;

        public TDiagCodedType()
        {
            // Created up front so callers can set the length key reference without first checking
            // it for null.
            FLengthKeyRef = new TDocRefDef();
        }
    }
}
