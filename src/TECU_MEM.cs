/*
 * Data model for memory descriptions. TECU_Mems keeps a flat list of TECU_MEM entries. Each entry
 * owns one TMem, which holds lists of sessions, data blocks and flash data. A TFlashData carries a
 * format selection, an encrypt/compress method, a data string and an external file name.
 */
using System.Collections.Generic;



namespace NormeRen
{
    public class TEncrypeCompressMethod
    {
        public EENCRYPT_COMPRESS_METHOD_TYPE FType;

        public string FText;
    }


    public class TFlashData
    {
        public string FID;

        public string FXSIType;

        public string FShortName;

        public string FLongName;

        public EDATAFORMAT_SELECTION FDataFormat_Selction;

        /// <summary>
        /// Built by the field initializer, so this stays non-null unless it is reassigned.
        /// </summary>
        public TEncrypeCompressMethod FEncryptCopmpressMethod = new TEncrypeCompressMethod();

        public string FData;

        public string FExternFileName;
    }

    public class TMem
    {
        public List<TSession> FSessions;

        public List<TDataBlock> FDataBlocks;

        public List<TFlashData> FFlashDatas;


        /// <summary>
        /// TMem
        /// </summary>
        public TMem()
        {
            FDataBlocks = new List<TDataBlock>();
            FFlashDatas = new List<TFlashData>();
            FSessions = new List<TSession>();
        }

    };

    public class TECU_MEM
    {
        public string FID;

        public string FShortName;

        public string FLongName;

        public TMem MEM = null;


        /// <summary>
        /// TECU_MEM
        /// </summary>
        public TECU_MEM()
        {
            // The constructor replaces the null from the field initializer, so a fresh TECU_MEM
            // always starts with an empty TMem.
            MEM = new TMem();
        }
    }

    //------------------------------------------------
    public class TECU_Mems
    {
        public List<TECU_MEM> FECUMemList;

        /// <summary>
        /// TECU_Mems
        /// </summary>
        public TECU_Mems()
        {
            FECUMemList = new List<TECU_MEM>();
        }


        /// <summary>
        /// Does a linear scan that compares each entry's FID to AID by ordinal string equality and
        /// returns true at the first match. It returns false for an empty list or when nothing
        /// matches. A null AID matches only entries whose FID is null.
        /// </summary>
        public bool CheckExisting(string AID)
        {
            for (int i = 0; i < FECUMemList.Count; i++)
            {
                if ((FECUMemList[i].FID == AID))
                {
                    return true;
                }
            }

            return false;
        }

    };
};
