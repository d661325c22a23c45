/*
 * Copies communication parameter definitions from parsed ODX data into simple records that are
 * gathered in a list. LoadComParams walks the source entries in order and builds one record for
 * each. It appends to the target list without clearing it, so calling it twice with the same
 * source produces duplicate records.
 */
using System.Collections.Generic;

namespace NormeRen
{
    public class TComParam
    {
        public string FID;
        public string FCpType;
        public uint FDisplayLevel;
        public string FParamClass;
        public string FShortName;
        public string FLongName;
        public string FDesc;
        public string FPhysicalDefaultValue;
        public string FDataObjectPropRef;

        public TComParam()
        {
        }
    }


    public class TComParams
    {
        public List<TComParam> FComParamList;

        public TComParams()
        {
            FComParamList = new List<TComParam>();
        }
    }


    public class uLoadComparamSpec
    {
        /// <summary>
        /// Load all COMPARAM entries of ASrcCOMPARAMS into AComParams
        /// </summary>
        /// <param name="AComParams"></param>
        /// <param name="ASrcCOMPARAMS"></param>
        public static void LoadComParams(TComParams AComParams, odxLib.COMPARAMS ASrcCOMPARAMS)
        {
            // A null source returns early and leaves the target list unchanged.
            if (ASrcCOMPARAMS != null)
            {
                for (int i = 0; i < ASrcCOMPARAMS.COMPARAM.Count; i++)
                {
                    odxLib.COMPARAM LCOMPARAM = ASrcCOMPARAMS.COMPARAM[i];

                    TComParam LComParam = new TComParam();
                    // The record is added before its fields are set, so if a later step throws, a
                    // partly filled record is left in the list.
                    AComParams.FComParamList.Add(LComParam);

                    LComParam.FID = LCOMPARAM.ID;
                    // The standardisation level enum is cast to int and used as an index into a
                    // shared table, so the table's order must match the enum's order.
                    LComParam.FCpType = GlobalDefinition.FSTANDARDISATION_LEVEL[(int)LCOMPARAM.CPTYPE];
                    // When no display level is given, the field keeps its default value of 0.
                    if (LCOMPARAM.DISPLAY_LEVEL.HasValue)
                    {
                        LComParam.FDisplayLevel = LCOMPARAM.DISPLAY_LEVEL.Value;
                    }
                    LComParam.FParamClass = LCOMPARAM.PARAM_CLASS;
                    LComParam.FShortName = LCOMPARAM.SHORT_NAME;
                    // A missing long name is stored as an empty string, not as null.
                    if (LCOMPARAM.LONG_NAME != null)
                    {
                        LComParam.FLongName = LCOMPARAM.LONG_NAME.PrimitiveValue;
                    }
                    else
                    {
                        LComParam.FLongName = "";
                    }

                    LComParam.FPhysicalDefaultValue = LCOMPARAM.PHYSICAL_DEFAULT_VALUE;

                    LComParam.FDataObjectPropRef = LCOMPARAM.DATA_OBJECT_PROP_REF.ID_REF;
                }
            }


        }
    }
}
