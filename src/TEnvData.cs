/*
 * TEnvData groups an identifier and names with a list of TDiagPara parameters; TEnvDatas keeps a
 * list of such groups.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace NormeRen
{
    public class TEnvData
    {
        public string FID;
        public string FShortName;
        public string FLongName;

        public List<TDiagPara> FParams;
        /// <summary>
        /// The parameter list starts empty rather than null.
        /// </summary>
        public TEnvData()
        {
            FParams = new List<TDiagPara>();
        }

    }

    public class TEnvDatas
    {
     
        public List<TEnvData> FEnvDataList;

        public TEnvDatas()
        {
            FEnvDataList = new List<TEnvData>();
        }
    }
}
