/*
 * Copies ECU memory descriptions and memory connectors from odxLib source objects into the
 * program's own T-prefixed model types. LoadECUMems walks each ECU_MEM, skips any whose ID the
 * destination already reports, and builds its sessions (with securities and data block
 * references), data blocks (with idents and segments) and flash data entries before appending the
 * finished TECU_MEM. LoadECUMemConnectors copies each connector's session descriptions, ident
 * descriptions, memory reference and layer references into a new TECUMemConnector, without any
 * duplicate check. Both methods do nothing for a null source and hand SDGs and document references
 * to uLoadDiagLayerContainer.
 */
using System;
using odxLib;
using NormeRen;
using LiquidTechnologies.Runtime;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace NormeRen
{
    /// <summary>
    /// Stateless holder of two static loaders; all results go into the destination objects passed
    /// in, which must already be constructed.
    /// </summary>
    public class uLoadFlash
    {
        //***************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadECUMems(TECU_Mems AECU_Mems
            , odxLib.ECU_MEMS ASrcECU_MEMS
        )
        {
            Int32 i;
            odxLib.ECU_MEM mECU_MEM;
            TECU_MEM DstECU_Mem;
            odxLib.SESSIONS mSESSIONS;
            odxLib.DATABLOCKS mDataBlocks;
            odxLib.FLASHDATAS mFlashDatas;
            odxLib.INTERN_FLASHDATA mINTERN_FLASHDATA;
            odxLib.EXTERN_FLASHDATA mEXTERN_FLASHDATA;
            int j;
            string mXsiType;

            // A null source collection leaves AECU_Mems unchanged.
            if (ASrcECU_MEMS != null)
            {
                for (i = 0; i < ASrcECU_MEMS.ECU_MEM.Count; i ++)
                {
                    mECU_MEM = ASrcECU_MEMS.ECU_MEM[i];
                    // When CheckExisting reports the ID, the whole element is skipped, including
                    // its sessions, data blocks and flash data; nothing is merged into the entry
                    // already present.
                    if (AECU_Mems.CheckExisting(mECU_MEM.ID)) continue;
                    // DstECU_Mem.MEM and its lists are used below without being assigned here, so
                    // the TECU_MEM constructor has to create them.
                    DstECU_Mem = new TECU_MEM();

                    //-------------------------------
                    DstECU_Mem.FID = mECU_MEM.ID;
                    //-------------------------------
                    DstECU_Mem.FLongName = (mECU_MEM.LONG_NAME != null) ? mECU_MEM.LONG_NAME.PrimitiveValue : "";
                    //-------------------------------
                    DstECU_Mem.FShortName = mECU_MEM.SHORT_NAME;
                    //-------------------------------
                    if (mECU_MEM.MEM != null)
                    {
                        //-------------------------------
                        mSESSIONS = mECU_MEM.MEM.SESSIONS;
                        // Without a SESSIONS element the memory gets no sessions; the data block
                        // and flash data passes below still run.
                        if (mSESSIONS != null)
                        {
                            TSession tmpSession;
                            for (int c = 0; c < mSESSIONS.SESSION.Count; c++)
                            {
                                // Each source session becomes one TSession, and sessions are added
                                // in source order. The TSession constructor has to supply
                                // FSecurities, FDataBlockRefs and FSDGs, since they are filled
                                // without being created here.
                                tmpSession = new TSession();

                                tmpSession.FID = mSESSIONS.SESSION[c].ID;
                                tmpSession.FShortName = mSESSIONS.SESSION[c].SHORT_NAME;
                                tmpSession.FLongName = (mSESSIONS.SESSION[c].LONG_NAME != null) ? mSESSIONS.SESSION[c].LONG_NAME.PrimitiveValue : "";
                                TSecurity tmpSecurity;
                                // SECURITYS is optional and a session without it has no
                                // securities; DATABLOCK_REFS is dereferenced without a null check.
                                for (int e = 0; e < (mSESSIONS.SESSION[c].SECURITYS != null ? mSESSIONS.SESSION[c].SECURITYS.SECURITY.Count : 0); e++)
                                {
                                    tmpSecurity = new TSecurity();

                                    // SECURITY_METHOD is read without a null check, unlike the
                                    // three parts below it. Its TYPE is cast straight to
                                    // ESESSION_SUB_ELEM_TYPE, so the two enums must keep matching
                                    // numeric values.
                                    tmpSecurity.FSecurityMethod.FType = (ESESSION_SUB_ELEM_TYPE)mSESSIONS.SESSION[c].SECURITYS.SECURITY[e].SECURITY_METHOD.TYPE;
                                    tmpSecurity.FSecurityMethod.FName = mSESSIONS.SESSION[c].SECURITYS.SECURITY[e].SECURITY_METHOD.PrimitiveValue;

                                    // A signature, checksum or validity entry that is absent
                                    // leaves that TSecurity field at whatever its constructor set.
                                    if (mSESSIONS.SESSION[c].SECURITYS.SECURITY[e].FW_SIGNATURE != null)
                                    {
                                        tmpSecurity.FFWSigNature.FType = (ESESSION_SUB_ELEM_TYPE)mSESSIONS.SESSION[c].SECURITYS.SECURITY[e].FW_SIGNATURE.TYPE;
                                        tmpSecurity.FFWSigNature.FName = mSESSIONS.SESSION[c].SECURITYS.SECURITY[e].FW_SIGNATURE.PrimitiveValue;
                                    }
                                    if (mSESSIONS.SESSION[c].SECURITYS.SECURITY[e].FW_CHECKSUM != null)
                                    {
                                        tmpSecurity.FCheckSum.FType = (ESESSION_SUB_ELEM_TYPE)mSESSIONS.SESSION[c].SECURITYS.SECURITY[e].FW_CHECKSUM.TYPE;
                                        tmpSecurity.FCheckSum.FName = mSESSIONS.SESSION[c].SECURITYS.SECURITY[e].FW_CHECKSUM.PrimitiveValue;
                                    }
                                    if (mSESSIONS.SESSION[c].SECURITYS.SECURITY[e].VALIDITY_FOR != null)
                                    {
                                        tmpSecurity.FValidityFor.FType = (ESESSION_SUB_ELEM_TYPE)mSESSIONS.SESSION[c].SECURITYS.SECURITY[e].VALIDITY_FOR.TYPE;
                                        tmpSecurity.FValidityFor.FName = mSESSIONS.SESSION[c].SECURITYS.SECURITY[e].VALIDITY_FOR.PrimitiveValue;
                                    }
                                    tmpSession.FSecurities.Add(tmpSecurity);                                        
                                }
                                // Only the ID_REF strings are kept; this method does not match
                                // them against the data blocks it loads below.
                                for(int f = 0; f < mSESSIONS.SESSION[c].DATABLOCK_REFS.DATABLOCK_REF.Count; f++)
                                    tmpSession.FDataBlockRefs.Add((mSESSIONS.SESSION[c].DATABLOCK_REFS.DATABLOCK_REF[f].ID_REF));
                                // LoadSDGs fills the session's own SDG list from the source SDGS
                                // element.
                                uLoadDiagLayerContainer.LoadSDGs(tmpSession.FSDGs, mSESSIONS.SESSION[c].SDGS);

                                DstECU_Mem.MEM.FSessions.Add(tmpSession);
                            }
                        }


                        //--------------------------------
                        mDataBlocks = mECU_MEM.MEM.DATABLOCKS;
                        // Without a DATABLOCKS element the memory gets no data blocks.
                        if (mDataBlocks != null)
                        {
                            TDataBlock tmpDataBlock;
                            int idxOI;
                            int idxSegment;
                            for (int d = 0; d < mDataBlocks.DATABLOCK.Count; d++)
                            {
                                tmpDataBlock = new TDataBlock();

                                // Data blocks are appended in source order, each with its own
                                // idents, segments and SDGs.
                                tmpDataBlock.FID = mDataBlocks.DATABLOCK[d].ID;
                                tmpDataBlock.FShortName = mDataBlocks.DATABLOCK[d].SHORT_NAME;
                                tmpDataBlock.FLongName = (mDataBlocks.DATABLOCK[d].LONG_NAME != null)
                                    ? mDataBlocks.DATABLOCK[d].LONG_NAME.PrimitiveValue : "";
                                // FLASHDATA_REF, OWN_IDENTS and SEGMENTS are optional: a data block
                                // missing one gets an empty reference or no idents or segments.
                                tmpDataBlock.FFlashDataRef = (mDataBlocks.DATABLOCK[d].FLASHDATA_REF != null) ? mDataBlocks.DATABLOCK[d].FLASHDATA_REF.ID_REF : "";

                                for(idxOI = 0; idxOI < (mDataBlocks.DATABLOCK[d].OWN_IDENTS != null ? mDataBlocks.DATABLOCK[d].OWN_IDENTS.OWN_IDENT.Count : 0); idxOI++)
                                {
                                    TOwnIndent tmpOwnIndent = new TOwnIndent();
                                    tmpOwnIndent.FID = mDataBlocks.DATABLOCK[d].OWN_IDENTS.OWN_IDENT[idxOI].ID;
                                    tmpOwnIndent.FShortName = mDataBlocks.DATABLOCK[d].OWN_IDENTS.OWN_IDENT[idxOI].SHORT_NAME;
                                    tmpOwnIndent.FLongName = (mDataBlocks.DATABLOCK[d].OWN_IDENTS.OWN_IDENT[idxOI].LONG_NAME != null)
                                        ? mDataBlocks.DATABLOCK[d].OWN_IDENTS.OWN_IDENT[idxOI].LONG_NAME.PrimitiveValue : "";
                                    // IDENT_VALUE is read without a null check, and its TYPE is
                                    // cast numerically to EIDENT_VALUE_TYPE.
                                    tmpOwnIndent.FIdentValue_Type = (EIDENT_VALUE_TYPE)mDataBlocks.DATABLOCK[d].OWN_IDENTS.OWN_IDENT[idxOI].IDENT_VALUE.TYPE;
                                    tmpOwnIndent.FIdentValue_Name = mDataBlocks.DATABLOCK[d].OWN_IDENTS.OWN_IDENT[idxOI].IDENT_VALUE.PrimitiveValue;

                                    tmpDataBlock.FOwnIdents.Add(tmpOwnIndent);
                                }
                                for(idxSegment = 0; idxSegment < (mDataBlocks.DATABLOCK[d].SEGMENTS != null ? mDataBlocks.DATABLOCK[d].SEGMENTS.SEGMENT.Count : 0); idxSegment++)
                                {
                                    // One TSegment per source segment, kept in source order inside
                                    // its data block.
                                    TSegment tmpSegment = new TSegment();

                                    tmpSegment.FID = mDataBlocks.DATABLOCK[d].SEGMENTS.SEGMENT[idxSegment].ID;
                                    tmpSegment.FShortName = mDataBlocks.DATABLOCK[d].SEGMENTS.SEGMENT[idxSegment].SHORT_NAME;
                                    tmpSegment.FLongName = (mDataBlocks.DATABLOCK[d].SEGMENTS.SEGMENT[idxSegment].LONG_NAME != null)
                                        ? mDataBlocks.DATABLOCK[d].SEGMENTS.SEGMENT[idxSegment].LONG_NAME.PrimitiveValue : "";
                                    // The hex text is parsed as base 16, so "8000" gives 32768.
                                    // Text that is not hex, or a value above the UInt64 range,
                                    // throws and stops the load.
                                    tmpSegment.FSouceStartAddress = Convert.ToUInt64(mDataBlocks.DATABLOCK[d].SEGMENTS.SEGMENT[idxSegment].SOURCE_START_ADDRESS.HexEncoded, 16);
                                    // UNCOMPRESSED_SIZE is narrowed to Int32, so a size above
                                    // 2147483647 throws OverflowException instead of wrapping. A
                                    // segment that gives its end address instead keeps size 0.
                                    if (mDataBlocks.DATABLOCK[d].SEGMENTS.SEGMENT[idxSegment].SEGMENT_ChoiceA != null)
                                        tmpSegment.FUncompressedSize = Convert.ToInt32(mDataBlocks.DATABLOCK[d].SEGMENTS.SEGMENT[idxSegment].SEGMENT_ChoiceA.UNCOMPRESSED_SIZE);

                                    tmpDataBlock.FSegments.Add(tmpSegment);
                                }      
                                // SDGs are loaded after idents and segments, and the block is
                                // added only once it is complete.
                                uLoadDiagLayerContainer.LoadSDGs(tmpDataBlock.FSDGs, mDataBlocks.DATABLOCK[d].SDGS);
                                DstECU_Mem.MEM.FDataBlocks.Add(tmpDataBlock);      
                            }
                        }
                        //--------------------------------
                        mFlashDatas = mECU_MEM.MEM.FLASHDATAS;
                        // Without a FLASHDATAS element the memory gets no flash data.
                        if (mFlashDatas != null)
                        {
                            for (j = 0; j < mFlashDatas.FLASHDATA.Count; j++)
                            {
                                TFlashData tmpFlashData = new TFlashData();

                                //-------------------------------
                                tmpFlashData.FXSIType = mFlashDatas.FLASHDATA[j].GetType().ToString();
                                mXsiType = tmpFlashData.FXSIType;

                                // String.Equals is an ordinal, case-sensitive comparison, so the
                                // constant must match the type name exactly.
                                if (String.Equals(mXsiType, Consts.__AXSI_TYPE_INTERN_FLASHDATA))
                                {
                                    mINTERN_FLASHDATA = (odxLib.INTERN_FLASHDATA)mFlashDatas.FLASHDATA[j];
                                    tmpFlashData.FID = mINTERN_FLASHDATA.ID;
                                    tmpFlashData.FShortName = mINTERN_FLASHDATA.SHORT_NAME;
                                    tmpFlashData.FLongName = (mINTERN_FLASHDATA.LONG_NAME != null) ? mINTERN_FLASHDATA.LONG_NAME.PrimitiveValue : "";
                                    // DATAFORMAT is read without a null check, and its SELECTION
                                    // is cast numerically to EDATAFORMAT_SELECTION.
                                    tmpFlashData.FDataFormat_Selction = (EDATAFORMAT_SELECTION)mINTERN_FLASHDATA.DATAFORMAT.SELECTION;
                                    // ENCRYPT_COMPRESS_METHOD is optional; without it the method
                                    // keeps its defaults.
                                    if (mINTERN_FLASHDATA.ENCRYPT_COMPRESS_METHOD != null)
                                    {
                                        tmpFlashData.FEncryptCopmpressMethod.FType = (EENCRYPT_COMPRESS_METHOD_TYPE)mINTERN_FLASHDATA.ENCRYPT_COMPRESS_METHOD.TYPE;
                                        tmpFlashData.FEncryptCopmpressMethod.FText = mINTERN_FLASHDATA.ENCRYPT_COMPRESS_METHOD.PrimitiveValue;
                                    }
                                    // The inline data object is assigned by reference, so the
                                    // flash data entry shares it with the source tree.
                                    tmpFlashData.FData = mINTERN_FLASHDATA.DATA;
                                }
                                //-------------------------------
                                if (String.Equals(mXsiType, Consts.__AXSI_TYPE_EXTERN_FLASHDATA))
                                {
                                    // The cast is safe only because the type-name test above has
                                    // already matched EXTERN_FLASHDATA.
                                    mEXTERN_FLASHDATA = (odxLib.EXTERN_FLASHDATA)mFlashDatas.FLASHDATA[j];

                                    tmpFlashData.FID = mEXTERN_FLASHDATA.ID;
                                    tmpFlashData.FShortName = mEXTERN_FLASHDATA.SHORT_NAME;

                                    tmpFlashData.FLongName = (mEXTERN_FLASHDATA.LONG_NAME != null) ? mEXTERN_FLASHDATA.LONG_NAME.PrimitiveValue : "";
                                    tmpFlashData.FDataFormat_Selction = (EDATAFORMAT_SELECTION)mEXTERN_FLASHDATA.DATAFORMAT.SELECTION;
                                    if (mEXTERN_FLASHDATA.ENCRYPT_COMPRESS_METHOD != null)
                                    {
                                        tmpFlashData.FEncryptCopmpressMethod.FType = (EENCRYPT_COMPRESS_METHOD_TYPE)mEXTERN_FLASHDATA.ENCRYPT_COMPRESS_METHOD.TYPE;
                                        tmpFlashData.FEncryptCopmpressMethod.FText = mEXTERN_FLASHDATA.ENCRYPT_COMPRESS_METHOD.PrimitiveValue;
                                    }
                                    // Only the file name is stored. The data file is not opened or
                                    // checked here, and DATAFILE is read without a null check.
                                    tmpFlashData.FExternFileName = mEXTERN_FLASHDATA.DATAFILE.PrimitiveValue;
                                }
                                // Both branches reach this point, so every flash data element
                                // yields exactly one entry, in source order.
                                DstECU_Mem.MEM.FFlashDatas.Add(tmpFlashData);
                            }
                        }
                    }
                    // The element is appended only after every part is built. If an exception is
                    // thrown partway through, that element is not added, while elements added
                    // earlier in the loop remain.
                    AECU_Mems.FECUMemList.Add(DstECU_Mem);
                }
            }
        }
        //***************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadECUMemConnectors(TECUMemConnectors AECUMemConnectors
            , odxLib.ECU_MEM_CONNECTORS ASrcECU_MEM_CONNECTORS
        )
        {
            int i;
            odxLib.ECU_MEM_CONNECTOR mECU_MEM_CONNECTOR;
            TECUMemConnector DstECUMemConnector;
            int j;
            TSessionDesc tmpSessionDesc;
            int k;
            TIdentDesc tmpIentDesc;
            int h;
            TDocRefDef tmpDocRefDef;

            // A null source leaves AECUMemConnectors unchanged.
            if(ASrcECU_MEM_CONNECTORS != null)
            {
                for(i = 0; i < ASrcECU_MEM_CONNECTORS.ECU_MEM_CONNECTOR.Count; i ++)
                {
                    mECU_MEM_CONNECTOR = ASrcECU_MEM_CONNECTORS.ECU_MEM_CONNECTOR[i];
                    // No existing-ID check is made here, so a repeated connector ID is appended
                    // again.
                    DstECUMemConnector = new TECUMemConnector();

                    //---------------------------------------------------------
                    DstECUMemConnector.FID = mECU_MEM_CONNECTOR.ID;
                    //---------------------------------------------------------
                    DstECUMemConnector.FLongName = (mECU_MEM_CONNECTOR.LONG_NAME != null) ? mECU_MEM_CONNECTOR.LONG_NAME.PrimitiveValue : "";
                    //---------------------------------------------------------
                    DstECUMemConnector.FShortName = mECU_MEM_CONNECTOR.SHORT_NAME;
                    //---------------------------------------------------------
                    for( j = 0; j < mECU_MEM_CONNECTOR.SESSION_DESCS.SESSION_DESC.Count; j ++)
                    {
                        // SESSION_DESCS is dereferenced without a null check, so every connector
                        // must have it.
                        tmpSessionDesc = new TSessionDesc();

                        tmpSessionDesc.FLongName = (mECU_MEM_CONNECTOR.SESSION_DESCS.SESSION_DESC[j].LONG_NAME != null)
                            ? mECU_MEM_CONNECTOR.SESSION_DESCS.SESSION_DESC[j].LONG_NAME.PrimitiveValue : "";
                        // DIRECTION is cast numerically to EDIRECTION.
                        tmpSessionDesc.FDirection = (EDIRECTION)mECU_MEM_CONNECTOR.SESSION_DESCS.SESSION_DESC[j].DIRECTION;
                        tmpSessionDesc.FShortName = mECU_MEM_CONNECTOR.SESSION_DESCS.SESSION_DESC[j].SHORT_NAME;
                        // Both references keep only the target's short name; nothing is looked up
                        // here.
                        tmpSessionDesc.FDiagCommSNRef = mECU_MEM_CONNECTOR.SESSION_DESCS.SESSION_DESC[j].DIAG_COMM_SNREF.SHORT_NAME;
                        tmpSessionDesc.FSessionSNRef = mECU_MEM_CONNECTOR.SESSION_DESCS.SESSION_DESC[j].SESSION_SNREF.SHORT_NAME;

                        DstECUMemConnector.FSessionDescs.Add(tmpSessionDesc);
                    }
                    //---------------------------------------------------------
                    // IDENT_DESCS and LAYER_REFS are optional; a connector without them has none.
                    for(k = 0; k < (mECU_MEM_CONNECTOR.IDENT_DESCS != null ? mECU_MEM_CONNECTOR.IDENT_DESCS.IDENT_DESC.Count : 0); k ++)
                    {
                        tmpIentDesc = new TIdentDesc();
                        // Like the session descriptions, ident descriptions store only the short
                        // names of the referenced diagnostic communication and ident interface.
                        tmpIentDesc.FDiag_Comm_SNRef = mECU_MEM_CONNECTOR.IDENT_DESCS.IDENT_DESC[k].DIAG_COMM_SNREF.SHORT_NAME;
                        tmpIentDesc.FIdent_If_SNRef = mECU_MEM_CONNECTOR.IDENT_DESCS.IDENT_DESC[k].IDENT_IF_SNREF.SHORT_NAME;
                        
                        DstECUMemConnector.FIdentDescs.Add(tmpIentDesc);
                    }
                    //---------------------------------------------------------
                    DstECUMemConnector.FECUMemRef = mECU_MEM_CONNECTOR.ECU_MEM_REF.ID_REF;
                    //---------------------------------------------------------
                    for(h = 0; h < (mECU_MEM_CONNECTOR.LAYER_REFS != null ? mECU_MEM_CONNECTOR.LAYER_REFS.LAYER_REF.Count : 0); h ++)
                    {
                        // A fresh TDocRefDef is made for each layer reference. LoadDocRef fills it
                        // from the source LAYER_REF before it is added, so the layer references
                        // keep the source order.
                        tmpDocRefDef = new TDocRefDef();

                        uLoadDiagLayerContainer.LoadDocRef(tmpDocRefDef, mECU_MEM_CONNECTOR.LAYER_REFS.LAYER_REF[h]);
                        // The connector's ECU_MEM_REF was copied above without a null check, so a
                        // connector lacking it fails before reaching this point.
                        DstECUMemConnector.FLayerRefs.Add(tmpDocRefDef);
                    }
                    //---------------------------------------------------------
                    AECUMemConnectors.FECUMemConnectorList.Add(DstECUMemConnector);
                }
            }
        }
        //***************************************************************************************


    }
}
