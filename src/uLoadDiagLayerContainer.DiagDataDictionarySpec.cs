/*
 * Copies a source diagnostic data dictionary spec into the destination model held by
 * TDiag_Data_Dictionary_Spec. LoadDiagDataDictionarySpec works one section at a time: DTC DOPs,
 * data object props and the unit spec go to helper loaders, and structures, end-of-PDU fields,
 * muxes, dynamic length fields, tables and environment data descriptions are copied field by
 * field. Environment data go to LoadEnvData. Each new destination object is appended to a list the
 * destination already owns, and nothing is cleared first, so loading into the same destination
 * twice adds every entry a second time. Optional long names are passed through AppPT.qPTF.
 */
using System;
using System.Windows.Forms;


using odxLib;
using TSCommonObjs220;


namespace NormeRen
{
  public partial class uLoadDiagLayerContainer
  {
    #region LoadDataDictionarySpec
    /// <summary>
    /// The attribute stops the JIT compiler from inlining this method, so calls to it always keep
    /// their own stack frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void LoadDiagDataDictionarySpec(string ALongName, TDiag_Data_Dictionary_Spec ADstDiagDictionarySpc, DIAG_DATA_DICTIONARY_SPEC ASrcDiagDictionarySpec)
    {
      // Each loop has its own index and working variables. lDstDocRefDef serves table row
      // references and lDst_DocRefDef serves environment data references.
      int i;
      STRUCTURE lSrcStructure;
      TDataStructure lDstDataStructure;
      int j;
      TDiagPara lDstDiagPara;
      int k;
      END_OF_PDU_FIELD lSrcEndOfPDUField;
      TEndOfPDUField lDstEndOfPDUField;
      int ii;
      MUX lSrcMUX;
      TMux lDstMux;
      int m;
      TCase lDstCase;
      int n;
      DYNAMIC_LENGTH_FIELD lSrcDynamic_Length_Field;
      TDynamicLengthField lDstDynamic_Lenght_Field;
      int jj;
      TABLE lSrcTable;
      TTable lDstTable;
      int nn;
      TABLE_ChoiceA lSrc_Table_ChoiceA;
      TTableRow lDstTableRow;
      TDocRefDef lDstDocRefDef;
      int oo;
      ENV_DATA_DESC lSrcEnv_Data_Desc;
      TEnvDataDesc lDstEnvDataDesc;
      int pp;
      TDocRefDef lDst_DocRefDef;
      int qq;
      ENV_DATA lSrcEnv_Data;
      TEnvData lDstEnvData;

      // With a null source the method returns before FInherited is set, so the destination is left
      // exactly as it was.
      if (ASrcDiagDictionarySpec == null)
      {
        return;
      }

      ADstDiagDictionarySpc.FInherited = ALongName;
      // The source containers are passed to these helpers as they stand, whether or not they are
      // present.
      LoadDTCDops(ADstDiagDictionarySpc.FDTC_DOPs, ASrcDiagDictionarySpec.DTC_DOPS);
      LoadDataObjectProps(ADstDiagDictionarySpc.FDataObjectProps, ASrcDiagDictionarySpec.DATA_OBJECT_PROPS);

      // A null STRUCTURES container gives a bound of 0 and so no iterations. The bound is
      // evaluated again on every pass, so the same guard applies to every loop below.
      for (i = 0; i < (null != ASrcDiagDictionarySpec.STRUCTURES ? ASrcDiagDictionarySpec.STRUCTURES.STRUCTURE.Count : 0); i++)
      {
        lSrcStructure = ASrcDiagDictionarySpec.STRUCTURES.STRUCTURE[i];
        
        lDstDataStructure = new TDataStructure();
        lDstDataStructure.FShortName = lSrcStructure.SHORT_NAME;
        lDstDataStructure.FID = lSrcStructure.ID;
        // When the long name is missing, FLongName becomes "" directly and qPTF is not called.
        // End-of-PDU fields, muxes, dynamic length fields and tables work differently: they call
        // qPTF even on "".
        lDstDataStructure.FLongName = null != lSrcStructure.LONG_NAME ? AppPT.qPTF(lSrcStructure.LONG_NAME.ToString()) : "";
        // A missing BYTE_SIZE defaults to 1. For example, a structure without one gets FByteSize
        // 1, while BYTE_SIZE 4 gives 4.
        if (lSrcStructure.BYTE_SIZE != null)
        {
          lDstDataStructure.FByteSize = lSrcStructure.BYTE_SIZE.Value;
        }
        else
        {
          lDstDataStructure.FByteSize = 1;
        }
        
        // Each PARAM is loaded into a fresh TDiagPara by LoadParams and appended in source order.
        for (j = 0; j < (null != lSrcStructure.params_ ? lSrcStructure.params_.PARAM.Count : 0); j++)
        {
          lDstDiagPara = new TDiagPara();
          LoadParams(lDstDiagPara, lSrcStructure.params_.PARAM[j]);
          lDstDataStructure.FParams.Add(lDstDiagPara);
        }
        // The structure is added to the list only after all of its parameters are in place.
        ADstDiagDictionarySpc.FDataStructs.FDataStructureList.Add(lDstDataStructure);
      }

      // The unit spec is loaded by its helper between the structure section and the end-of-PDU
      // section.
      LoadUnitSpec(ADstDiagDictionarySpc.FUnitSpecs, ASrcDiagDictionarySpec.UNIT_SPEC);
      
      for (k = 0; k < (null != ASrcDiagDictionarySpec.END_OF_PDU_FIELDS ? ASrcDiagDictionarySpec.END_OF_PDU_FIELDS.END_OF_PDU_FIELD.Count : 0); k++)
      {
        lSrcEndOfPDUField = ASrcDiagDictionarySpec.END_OF_PDU_FIELDS.END_OF_PDU_FIELD[k];
        lDstEndOfPDUField = new TEndOfPDUField();
        lDstEndOfPDUField.FID = lSrcEndOfPDUField.ID;
        lDstEndOfPDUField.FShortName = lSrcEndOfPDUField.SHORT_NAME;
        // A missing minimum and a missing maximum are both stored as 0. A stored 0 therefore
        // cannot be told apart from an explicit 0 in the source.
        if (lSrcEndOfPDUField.MIN_NUMBER_OF_ITEMS != null)
        {
          lDstEndOfPDUField.FMinNumberOfItems = lSrcEndOfPDUField.MIN_NUMBER_OF_ITEMS.Value;
        }
        else
        {
          lDstEndOfPDUField.FMinNumberOfItems = 0;
        }
        if (lSrcEndOfPDUField.MAX_NUMBER_OF_ITEMS != null)
        {
          lDstEndOfPDUField.FMaxNumberOfItems = lSrcEndOfPDUField.MAX_NUMBER_OF_ITEMS.Value;
        }
        else
        {
          lDstEndOfPDUField.FMaxNumberOfItems = 0;
        }
        // When there is no long name, qPTF is still called, with "" as its argument.
        lDstEndOfPDUField.FLongName = AppPT.qPTF(null != lSrcEndOfPDUField.LONG_NAME ? lSrcEndOfPDUField.LONG_NAME.ToString() : "");
        // DopSNRef and FBasicStructRef both receive the basic structure reference, DopSNRef as its
        // trimmed ID; the field has no separate data object property reference of its own.
        lDstEndOfPDUField.DopSNRef = (null != lSrcEndOfPDUField.BASIC_STRUCTURE_REF) ? lSrcEndOfPDUField.BASIC_STRUCTURE_REF.ID_REF.Trim() : "";
        // LoadDocRef may receive a null BASIC_STRUCTURE_REF here. The line above reads ID_REF only
        // after its own null check.
        LoadDocRef(lDstEndOfPDUField.FBasicStructRef, lSrcEndOfPDUField.BASIC_STRUCTURE_REF);
        ADstDiagDictionarySpc.FEndOfPDUFields.FEndOfPDUFieldList.Add(lDstEndOfPDUField);
      }

      // Each mux is built in full, with its default case, switch key and cases, before it is
      // appended to FMuxList.
      for (ii = 0; ii < (null != ASrcDiagDictionarySpec.MUXS ? ASrcDiagDictionarySpec.MUXS.MUX.Count : 0); ii++)
      {
        lSrcMUX = ASrcDiagDictionarySpec.MUXS.MUX[ii];
        lDstMux = new TMux();
        lDstMux.FShortName = lSrcMUX.SHORT_NAME;
        lDstMux.FID = lSrcMUX.ID;
        lDstMux.FLongName = AppPT.qPTF(null != lSrcMUX.LONG_NAME ? lSrcMUX.LONG_NAME.ToString() : "");
        // A default case is only copied when present. As with the cases below, a missing data
        // object property reference gives an empty FDopSNRef and a missing structure reference
        // leaves FStrctureRef empty.
        if (lSrcMUX.DEFAULT_CASE != null)
        {
          LoadDocRef(lDstMux.FDefaultCase.FStrctureRef, lSrcMUX.DEFAULT_CASE.STRUCTURE_REF);
          lDstMux.FDefaultCase.FDopSNRef = null != lSrcMUX.DEFAULT_CASE.DATA_OBJECT_PROP_REF ? lSrcMUX.DEFAULT_CASE.DATA_OBJECT_PROP_REF.ID_REF : "";
          lDstMux.FDefaultCase.FShortName = lSrcMUX.DEFAULT_CASE.SHORT_NAME;
          lDstMux.FDefaultCase.FLongName = null != lSrcMUX.DEFAULT_CASE.LONG_NAME ? AppPT.qPTF(lSrcMUX.DEFAULT_CASE.LONG_NAME.ToString()) : "";
        }
        
        if (lSrcMUX.SWITCH_KEY != null)
        {          
          // The data object property reference is copied whenever a switch key exists. A missing
          // bit position is stored as 0, the same value as an explicit bit 0.
          LoadDocRef(lDstMux.FSwitchKey.FDopRef, lSrcMUX.SWITCH_KEY.DATA_OBJECT_PROP_REF);
          if (lSrcMUX.SWITCH_KEY.BIT_POSITION != null)
          {
            lDstMux.FSwitchKey.FBitPosition = lSrcMUX.SWITCH_KEY.BIT_POSITION.Value;
          }
          else
          {
            lDstMux.FSwitchKey.FBitPosition = 0;
          }
          // BYTE_POSITION is copied without a default, unlike the bit position above.
          lDstMux.FSwitchKey.FBytePosition = lSrcMUX.SWITCH_KEY.BYTE_POSITION;
        }

        //********* CASES
        for (m = 0; m < (null != lSrcMUX.CASES ? lSrcMUX.CASES.case_.Count : 0); m++)
        {
          lDstCase = new TCase();          
          lDstCase.FShortName = lSrcMUX.CASES.case_[m].SHORT_NAME;
          lDstCase.FLongName = null != lSrcMUX.CASES.case_[m].LONG_NAME ? AppPT.qPTF(lSrcMUX.CASES.case_[m].LONG_NAME.ToString()) : "";
          // Lower and upper limits are required on every case: each is converted to a string with
          // no null check. The structure and data object property references below are optional:
          // a missing one leaves FStrctureRef empty or gives an empty FDopSNRef.
          lDstCase.FLowerLimit = lSrcMUX.CASES.case_[m].LOWER_LIMIT.ToString();
          lDstCase.FUpperLimit = lSrcMUX.CASES.case_[m].UPPER_LIMIT.ToString();

          LoadDocRef(lDstCase.FStrctureRef, lSrcMUX.CASES.case_[m].STRUCTURE_REF);
          lDstCase.FDopSNRef = null != lSrcMUX.CASES.case_[m].DATA_OBJECT_PROP_REF ? lSrcMUX.CASES.case_[m].DATA_OBJECT_PROP_REF.ID_REF : "";
          lDstMux.FCases.Add(lDstCase);
        }

        ADstDiagDictionarySpc.FMuxs.FMuxList.Add(lDstMux);
      }

      // DETERMINE_NUMBER_OF_ITEMS is read without a null check, so every dynamic length field must
      // carry one.
      for (n = 0; n < (null != ASrcDiagDictionarySpec.DYNAMIC_LENGTH_FIELDS ? ASrcDiagDictionarySpec.DYNAMIC_LENGTH_FIELDS.DYNAMIC_LENGTH_FIELD.Count : 0); n++)
      {
        lSrcDynamic_Length_Field = ASrcDiagDictionarySpec.DYNAMIC_LENGTH_FIELDS.DYNAMIC_LENGTH_FIELD[n];
        lDstDynamic_Lenght_Field = new TDynamicLengthField();
        lDstDynamic_Lenght_Field.FID = lSrcDynamic_Length_Field.ID;
        lDstDynamic_Lenght_Field.FShortName = lSrcDynamic_Length_Field.SHORT_NAME;
        lDstDynamic_Lenght_Field.FLongName =  AppPT.qPTF(null != lSrcDynamic_Length_Field.LONG_NAME ? lSrcDynamic_Length_Field.LONG_NAME.ToString() : "");
        // Two assignments share this line: the offset is set first, then the byte position that
        // determines the item count.
        lDstDynamic_Lenght_Field.FOffSet = lSrcDynamic_Length_Field.OFFSET; lDstDynamic_Lenght_Field.FDetermineNumberOfItems.FBytePosition = lSrcDynamic_Length_Field.DETERMINE_NUMBER_OF_ITEMS.BYTE_POSITION;
        // The data object property reference is taken from a short-name reference and trimmed.
        // When that reference is missing, "" is stored.
        lDstDynamic_Lenght_Field.FDopSNRef = (null !=lSrcDynamic_Length_Field.DETERMINE_NUMBER_OF_ITEMS.DATA_OBJECT_PROP_SNREF) ? lSrcDynamic_Length_Field.DETERMINE_NUMBER_OF_ITEMS.DATA_OBJECT_PROP_SNREF.SHORT_NAME.Trim() : "";
        LoadDocRef(lDstDynamic_Lenght_Field.FBasicStructRef, lSrcDynamic_Length_Field.BASIC_STRUCTURE_REF);
        ADstDiagDictionarySpc.FDynamicLengthFields.FDynamicLengthFieldList.Add(lDstDynamic_Lenght_Field);
      }

      // Tables are copied with their key reference, long name and rows.
      for (jj = 0; jj < (null != ASrcDiagDictionarySpec.TABLES ? ASrcDiagDictionarySpec.TABLES.TABLE.Count : 0); jj++)
      {
        lSrcTable = ASrcDiagDictionarySpec.TABLES.TABLE[jj];
        lDstTable = new TTable();
        lDstTable.FShortName = lSrcTable.SHORT_NAME;
        lDstTable.FID = lSrcTable.ID;
        // The key data object property reference is copied as it stands; without one the
        // reference keeps its empty values.
        LoadDocRef(lDstTable.FKeyDOPRef, lSrcTable.KEY_DOP_REF);
        lDstTable.FLongName = AppPT.qPTF(lSrcTable.LONG_NAME != null ? lSrcTable.LONG_NAME.ToString() : "");

        // An entry may carry a row, a row reference, both or neither, and each case is checked on
        // its own. An entry holding both adds to FTableRows and to FTableRowRefs, while an entry
        // holding neither adds nothing. Because rows and references go into separate lists, their
        // order relative to each other is not kept.
        for (nn = 0; nn < ((null != lSrcTable.TABLE_ChoiceA) ? lSrcTable.TABLE_ChoiceA.Count : 0); nn++)
        {
          lSrc_Table_ChoiceA = lSrcTable.TABLE_ChoiceA[nn];

          if (null != lSrc_Table_ChoiceA.TABLE_ROW)
          {
            lDstTableRow = new TTableRow();
            lDstTableRow.FID = lSrc_Table_ChoiceA.TABLE_ROW.ID;
            lDstTableRow.FShortName = lSrc_Table_ChoiceA.TABLE_ROW.SHORT_NAME;
            lDstTableRow.FLongName = null != lSrc_Table_ChoiceA.TABLE_ROW.LONG_NAME ? AppPT.qPTF(lSrc_Table_ChoiceA.TABLE_ROW.LONG_NAME.ToString()) : "";
            LoadDocRef(lDstTableRow.FStructureRef, lSrc_Table_ChoiceA.TABLE_ROW.STRUCTURE_REF);
            // KEY is converted with an explicit string cast.
            lDstTableRow.FKey = (string)lSrc_Table_ChoiceA.TABLE_ROW.KEY;
            // Unlike the dynamic length field short-name reference, this one is stored without
            // trimming.
            lDstTableRow.FSNRef = null != lSrc_Table_ChoiceA.TABLE_ROW.DATA_OBJECT_PROP_SNREF ? lSrc_Table_ChoiceA.TABLE_ROW.DATA_OBJECT_PROP_SNREF.SHORT_NAME : "";
            lDstTable.FTableRows.Add(lDstTableRow);
          }

          if (null != lSrc_Table_ChoiceA.TABLE_ROW_REF)
          {
            lDstDocRefDef = new TDocRefDef();
            LoadDocRef(lDstDocRefDef, lSrc_Table_ChoiceA.TABLE_ROW_REF);
            lDstTable.FTableRowRefs.Add(lDstDocRefDef);
          }
        }

        ADstDiagDictionarySpc.FTables.FTableList.Add(lDstTable);
      }

      // PARAM_SNREF is read without a null check, so every environment data description must carry
      // one.
      for (oo = 0; oo < (null != ASrcDiagDictionarySpec.ENV_DATA_DESCS ? ASrcDiagDictionarySpec.ENV_DATA_DESCS.ENV_DATA_DESC.Count : 0); oo++)
      {
        lSrcEnv_Data_Desc = ASrcDiagDictionarySpec.ENV_DATA_DESCS.ENV_DATA_DESC[oo];
        lDstEnvDataDesc = new TEnvDataDesc();
        lDstEnvDataDesc.FShortName = lSrcEnv_Data_Desc.SHORT_NAME;
        lDstEnvDataDesc.FLongName = null != lSrcEnv_Data_Desc.LONG_NAME ? AppPT.qPTF(lSrcEnv_Data_Desc.LONG_NAME.ToString()) : "";
        lDstEnvDataDesc.FID = lSrcEnv_Data_Desc.ID;
        lDstEnvDataDesc.FParamSNRef = lSrcEnv_Data_Desc.PARAM_SNREF.SHORT_NAME;
        // Environment data references are appended in source order. A missing ENV_DATA_REFS
        // container leaves the list empty.
        for (pp = 0; pp < (lSrcEnv_Data_Desc.ENV_DATA_REFS != null ? lSrcEnv_Data_Desc.ENV_DATA_REFS.ENV_DATA_REF.Count : 0); pp++)
        {
          lDst_DocRefDef = new TDocRefDef();
          LoadDocRef(lDst_DocRefDef, lSrcEnv_Data_Desc.ENV_DATA_REFS.ENV_DATA_REF[pp]);
          lDstEnvDataDesc.FEnvDataRefs.Add(lDst_DocRefDef);
        }

        ADstDiagDictionarySpc.FEnvDataDescs.FEnvDataDescList.Add(lDstEnvDataDesc);
      }

      // The last section loaded: a null ENV_DATAS container adds nothing.
      for (qq = 0; qq < (null != ASrcDiagDictionarySpec.ENV_DATAS ? ASrcDiagDictionarySpec.ENV_DATAS.ENV_DATA.Count : 0); qq++)
      {
        lSrcEnv_Data = ASrcDiagDictionarySpec.ENV_DATAS.ENV_DATA[qq];
        lDstEnvData = new TEnvData();
        // Environment data entries are copied whole through LoadEnvData instead of field by field.
        LoadEnvData(lDstEnvData, lSrcEnv_Data);

        // Each loaded entry is appended after LoadEnvData has filled it.
        ADstDiagDictionarySpc.FEnvDatas.FEnvDataList.Add(lDstEnvData);
      }
    }

    #endregion

  }
}
