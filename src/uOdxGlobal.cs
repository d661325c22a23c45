using System;

namespace NormeRen
{
    /// <summary>
    /// Runtime class names of the coded types, as the "EDDS_CDA_" + class name + "Id" members.
    /// </summary>
    public enum ERuntimeTypeStr { EDDS_CDA_STANDARD_LENGTH_TYPEId, EDDS_CDA_MIN_MAX_LENGTH_TYPEId, EDDS_CDA_PARAM_LENGTH_INFO_TYPEId, EDDS_CDA_LEADING_LENGTH_INFO_TYPEId };

    public static class uOdxGlobal
    {
        /// <summary>
        /// The class name of a runtime type, without its namespace.
        /// </summary>
        public static string StringFormat(Type AType)
        {
            return AType.Name;
        }

        /// <summary>
        /// True when ATypeName is the class name that ARuntimeType stands for.
        /// </summary>
        public static bool LikeString(string ATypeName, ERuntimeTypeStr ARuntimeType)
        {
            return "EDDS_CDA_" + ATypeName + "Id" == ARuntimeType.ToString();
        }

        public static EBaseDataType ToBaseDataType(odxLib.Enumerations.DATA_TYPE ADataType)
        {
            return (EBaseDataType)Enum.Parse(typeof(EBaseDataType), ADataType.ToString());
        }

        public static EPHYSICAL_DATA_TYPE ToPhysicalDataType(odxLib.Enumerations.PHYSICAL_DATA_TYPE ADataType)
        {
            switch (ADataType)
            {
                case odxLib.Enumerations.PHYSICAL_DATA_TYPE.A_INT32:
                case odxLib.Enumerations.PHYSICAL_DATA_TYPE.A_UINT32:
                    return EPHYSICAL_DATA_TYPE.Pdt_INT;
                case odxLib.Enumerations.PHYSICAL_DATA_TYPE.A_FLOAT32:
                case odxLib.Enumerations.PHYSICAL_DATA_TYPE.A_FLOAT64:
                    return EPHYSICAL_DATA_TYPE.Pdt_FLOAT;
                case odxLib.Enumerations.PHYSICAL_DATA_TYPE.A_BYTEFIELD:
                    return EPHYSICAL_DATA_TYPE.Pdt_BLOB;
                default:
                    return EPHYSICAL_DATA_TYPE.Pdt_STRING;
            }
        }
    }

    public static class Consts
    {
        public static readonly string __AXSI_TYPE_INTERN_FLASHDATA = typeof(odxLib.INTERN_FLASHDATA).ToString();
        public static readonly string __AXSI_TYPE_EXTERN_FLASHDATA = typeof(odxLib.EXTERN_FLASHDATA).ToString();
    }

    public static class Strings
    {
        public const string UnknowSvType = "Unknown service type";
    }

    public static class HashHelper
    {
        /// <summary>
        /// FNV-1a over the UTF-16 code units, the hash the C# compiler uses for string switches.
        /// </summary>
        public static uint ComputeStringHash(string AText)
        {
            uint hash = 2166136261;
            if (AText != null)
            {
                for (int i = 0; i < AText.Length; i++)
                {
                    hash = (AText[i] ^ hash) * 16777619;
                }
            }
            return hash;
        }
    }
}
