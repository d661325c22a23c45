/*
 * Refers to a parent by ID and document, with both reference strings starting empty.
 */
using Newtonsoft.Json;

namespace NormeRen
{
    public class TParentRef
    {
        public string FIDRef;
        public string FDocRef;
        public EDocTypes FDocType;
        public string FXSIType;
        public TParentRef()
        {
            FIDRef = "";
            FDocRef = "";
        }

    }
}
