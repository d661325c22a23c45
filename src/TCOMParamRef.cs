/*
 * Plain holder for one reference to a communication parameter, with its document, value,
 * description and protocol reference.
 */
namespace NormeRen
{
    public class TCOMParamRef
    {
        public string FIDRef;
        public string FDocRef; // which db
        public EDocTypes FDocType;
        public string FValue;
        public string FDesc;
        public string FProtocolSNRef;

        public TCOMParamRef()
        {
        }
    }
}
