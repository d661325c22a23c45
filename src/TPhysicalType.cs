/*
 * Describes the physical form of a value as one of four base kinds, together with the radix used
 * to display it.
 */
namespace NormeRen
{
    public enum EPHYSICAL_DATA_TYPE { Pdt_STRING, Pdt_BLOB, Pdt_INT, Pdt_FLOAT };

  

    public class TPhysicalType
    {
        public EPHYSICAL_DATA_TYPE FBaseDataType;
        /// <summary>
        /// 1, 2, 8, 10, 16...
        /// </summary>
        public string FDisplayRadix;

        public TPhysicalType()
        {
        }
    }
}
