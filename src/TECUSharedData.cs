/*
 * Holds one shared-data entry: its identifiers plus admin, company and data-dictionary
 * sub-objects, which the constructor creates so a fresh instance has none of them null.
 */
using Newtonsoft.Json;

namespace NormeRen
{
    public class TECUSharedData // ECUSHARED-DATA
    {
        public string FID; // ID
        public string FShortName; // SHORT-NAME
        public string FLongName; // LONG-NAME
        public TAdminDatas FAdminDatas; // ADMIN-DATA . 文件管理信息
        public TCompanyDatas FCompanyDatas; // COMPANY-DATAS . 公司数据

        // DIAG-DATA-DICTIONARY-SPEC . 诊断信息数据库规范
        public TDiag_Data_Dictionary_Spec FDiagDataDictionarySpec;

        /// <summary>
        /// Only the three object fields are created; the string fields stay null.
        /// </summary>
        public TECUSharedData()
        {
            FAdminDatas = new TAdminDatas();
            FCompanyDatas = new TCompanyDatas();
            FDiagDataDictionarySpec = new TDiag_Data_Dictionary_Spec();
        }
    }
}
