/*
 * Plain holder for the identifier and names of a special data group caption.
 */
using Newtonsoft.Json;

namespace NormeRen
{
    /// <summary>
    /// SDCaption data-structure
    /// </summary>
    public class TSDCaption
    {
        public string FID;
        public string FShortName;
        public string FLongName;

        public TSDCaption()
        {
        }
    }

}
