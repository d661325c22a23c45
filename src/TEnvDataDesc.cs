/*
 * TEnvDataDesc names a parameter by FParamSNRef and carries two separate lists, one of references
 * and one of TEnvData objects; TEnvDataDescs lists such descriptions.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace NormeRen
{

    public class TEnvDataDesc
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public string FParamSNRef;
        public List<TDocRefDef> FEnvDataRefs;
        public List<TEnvData> FEnvDatas;

        /// <summary>
        /// Both lists start empty, and nothing here keeps them in step with each other.
        /// </summary>
        public TEnvDataDesc()
        {

            FEnvDataRefs = new List<TDocRefDef>();

            FEnvDatas = new List<TEnvData>();
        }
    }

    public class TEnvDataDescs
    {
        public List<TEnvDataDesc> FEnvDataDescList;

        public TEnvDataDescs()
        {
            FEnvDataDescList = new List<TEnvDataDesc>();
        }
    }
}
