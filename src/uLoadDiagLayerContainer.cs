using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace NormeRen
{
	public partial class uLoadDiagLayerContainer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LoadFunctionalGroups(TFunctionalGroups ADstFunctionalGroupsObj, odxLib.FUNCTIONAL_GROUPS AFunctionalGroups)
		{
			for (int i = 0; i < AFunctionalGroups.FUNCTIONAL_GROUP.Count; i++)
			{
				odxLib.FUNCTIONAL_GROUP functionalGroup = AFunctionalGroups.FUNCTIONAL_GROUP[i];
				// A functional group whose ID is already present is skipped; the first one loaded
				// wins and the remaining functional groups in this container are still added.
				if (ADstFunctionalGroupsObj.checkExisting(functionalGroup.ID))
				{
					continue;
				}
				// A missing LONG_NAME becomes an empty string rather than null. Every item loaded
				// in this file follows that rule.
				ADstFunctionalGroupsObj.FFunctionalGroupList.Add(CreateDiagServicePackage(functionalGroup.ID, functionalGroup.SHORT_NAME, (functionalGroup.LONG_NAME != null) ? functionalGroup.LONG_NAME.PrimitiveValue : "", functionalGroup.SDGS, functionalGroup.ADMIN_DATA, functionalGroup.FUNCT_CLASSS, functionalGroup.COMPANY_DATAS, functionalGroup.DIAG_DATA_DICTIONARY_SPEC, functionalGroup.DIAG_COMMS, functionalGroup.REQUESTS, functionalGroup.POS_RESPONSES, functionalGroup.NEG_RESPONSES, functionalGroup.GLOBAL_NEG_RESPONSES, functionalGroup.COMPARAM_REFS, functionalGroup.IMPORT_REFS, functionalGroup.PARENT_REFS, null));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LoadECUVariants(TECUVariants ADstBaseVariantsObj, odxLib.ECU_VARIANTS AECUVariants)
		{
			for (int i = 0; i < AECUVariants.ECU_VARIANT.Count; i++)
			{
				odxLib.ECU_VARIANT eCUVariant = AECUVariants.ECU_VARIANT[i];
				// As with functional groups, a variant whose ID already exists is skipped and the
				// later variants are still added.
				if (ADstBaseVariantsObj.checkExisting(eCUVariant.ID))
				{
					continue;
				}
				ADstBaseVariantsObj.FECUVariantList.Add(CreateDiagServicePackage(eCUVariant.ID, eCUVariant.SHORT_NAME, (eCUVariant.LONG_NAME != null) ? eCUVariant.LONG_NAME.PrimitiveValue : "", eCUVariant.SDGS, eCUVariant.ADMIN_DATA, eCUVariant.FUNCT_CLASSS, eCUVariant.COMPANY_DATAS, eCUVariant.DIAG_DATA_DICTIONARY_SPEC, eCUVariant.DIAG_COMMS, eCUVariant.REQUESTS, eCUVariant.POS_RESPONSES, eCUVariant.NEG_RESPONSES, eCUVariant.GLOBAL_NEG_RESPONSES, eCUVariant.COMPARAM_REFS, eCUVariant.IMPORT_REFS, eCUVariant.PARENT_REFS, null));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static TDiagServicePackage CreateDiagServicePackage(object AID, object AShortName, object ALongName, object ASDGs, object AAdminData, object AFunctClasses, object ACompanyDatas, object ADiagDataDictionarySpec, object ADiagComms, object ARequests, object APosResponses, object ANegResponses, object AGlobalNegResponses, object AComParamRefs, object AImportRefs, object AParentRefs, object AComParamSpecRef)
		{
			TDiagServicePackage tDiagServicePackage = new TDiagServicePackage();
			tDiagServicePackage.FID = (string)AID;
			tDiagServicePackage.FShortName = (string)AShortName;
			// FLongName must be set before the loaders below, because each one stamps it into
			// FInherited on every child it creates. If this moves later, every child's FInherited
			// is null.
			tDiagServicePackage.FLongName = (string)ALongName;
			tDiagServicePackage.FParent = null;
			LoadSDGs(tDiagServicePackage.FSDGList, (odxLib.SDGS)ASDGs);
			LoadAdminData(tDiagServicePackage.FAdminDatas, (odxLib.ADMIN_DATA)AAdminData);
			LoadCompanyData(tDiagServicePackage.FCompanyDatas, (odxLib.COMPANY_DATAS)ACompanyDatas);
			LoadFunctClasses(tDiagServicePackage.FLongName, tDiagServicePackage.FFunctClasses, (odxLib.FUNCT_CLASSS)AFunctClasses);
			LoadDiagDataDictionarySpec(tDiagServicePackage.FLongName, tDiagServicePackage.FDiagDataDictionarySpec, (odxLib.DIAG_DATA_DICTIONARY_SPEC)ADiagDataDictionarySpec);
			LoadRequests(tDiagServicePackage.FLongName, tDiagServicePackage.FRequests, (odxLib.REQUESTS)ARequests);
			LoadPosResponses(tDiagServicePackage.FLongName, tDiagServicePackage.FPosResponses, (odxLib.POS_RESPONSES)APosResponses);
			LoadNegResponses(tDiagServicePackage.FLongName, tDiagServicePackage.FNegResponses, (odxLib.NEG_RESPONSES)ANegResponses);
			LoadGlobalNegResponses(tDiagServicePackage.FLongName, tDiagServicePackage.FGlobalNegResponses, (odxLib.GLOBAL_NEG_RESPONSES)AGlobalNegResponses);
			LoadDiagComms(tDiagServicePackage.FLongName, tDiagServicePackage.FDiagComms, (odxLib.DIAG_COMMS)ADiagComms);
			LoadComParamRefs(tDiagServicePackage.FCOMParamRefs, (odxLib.COMPARAM_REFS)AComParamRefs);
			LoadImportRefs(tDiagServicePackage.FImportRefs, (odxLib.IMPORT_REFS)AImportRefs);
			LoadParentRefs(tDiagServicePackage.FParentRefs, (odxLib.PARENT_REFS)AParentRefs);
			// Only protocols pass their COMPARAM-SPEC-REF; the other layers pass null, so the
			// communication-parameter spec reference stays empty for them.
			if (AComParamSpecRef != null)
			{
				LoadDocRef(tDiagServicePackage.FCOMParamSpecRef, (odxLib.ODXLINK)AComParamSpecRef);
			}
			return tDiagServicePackage;
		}

		/// <summary>
		/// A null source means the element was absent in the file, and the list is left unchanged.
		/// The other loaders below follow the same rule.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LoadRequests(string ALongName, List<TGeneralReqAndRes> ARequests, odxLib.REQUESTS ASrcRequests)
		{
			if (ASrcRequests == null)
			{
				return;
			}
			for (int i = 0; i < ASrcRequests.REQUEST.Count; i++)
			{
				TGeneralReqAndRes tGeneralReqAndRes = new TGeneralReqAndRes();
				tGeneralReqAndRes.FInherited = ALongName;
				// The entry is added to the list before its fields are filled. If a later line
				// throws, a partly filled request stays in ARequests.
				ARequests.Add(tGeneralReqAndRes);
				odxLib.REQUEST rEQUEST = ASrcRequests.REQUEST[i];
				tGeneralReqAndRes.FID = rEQUEST.ID;
				tGeneralReqAndRes.FShortName = rEQUEST.SHORT_NAME;
				tGeneralReqAndRes.FLongName = ((rEQUEST.LONG_NAME != null) ? rEQUEST.LONG_NAME.PrimitiveValue : "");
				// params_ is dereferenced without a check, so each request must carry a PARAMS
				// element. The same applies to positive, negative and global negative responses.
				for (int j = 0; j < rEQUEST.params_.PARAM.Count; j++)
				{
					TDiagPara tDiagPara = new TDiagPara();
					odxLib.IPARAM parameter = rEQUEST.params_.PARAM[j];
					LoadParams(tDiagPara, parameter);
					tGeneralReqAndRes.FParams.Add(tDiagPara);
				}
				// The service ID is derived from the loaded parameters, so it must be computed
				// after the parameter loop. Moving it above the loop would read an empty FParams.
				tGeneralReqAndRes.FServiceID = tGeneralReqAndRes.GetServiceID();
			}
		}

		/// <summary>
		/// Each import reference becomes its own TDocRefDef, in document order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LoadImportRefs(List<TDocRefDef> ADstImportRefs, odxLib.IMPORT_REFS ASrcImportRefs)
		{
			if (ASrcImportRefs == null)
			{
				return;
			}
			for (int i = 0; i < ASrcImportRefs.IMPORT_REF.Count; i++)
			{
				TDocRefDef tDocRefDef = new TDocRefDef();
				LoadDocRef(tDocRefDef, ASrcImportRefs.IMPORT_REF[i]);
				ADstImportRefs.Add(tDocRefDef);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LoadParentRefs(List<TParentRef> ADstParentRefs, odxLib.PARENT_REFS ASrcParentRefs)
		{
			if (ASrcParentRefs == null)
			{
				return;
			}
			for (int i = 0; i < ASrcParentRefs.PARENT_REF.Count; i++)
			{
				TParentRef tParentRef = new TParentRef();
				tParentRef.FDocRef = ASrcParentRefs.PARENT_REF[i].DOCREF;
				// A missing DOCTYPE attribute maps to EDocTypes.Undef, never to a default enum
				// member.
				if (ASrcParentRefs.PARENT_REF[i].DOCTYPE.HasValue)
				{
					tParentRef.FDocType = (EDocTypes)ASrcParentRefs.PARENT_REF[i].DOCTYPE.Value;
				}
				else
				{
					tParentRef.FDocType = EDocTypes.Undef;
				}
				tParentRef.FIDRef = ASrcParentRefs.PARENT_REF[i].ID_REF;
				// FXSIType records the runtime CLR type name of the reference object, such as a
				// namespace-qualified class name. It is not the xsi:type text from the XML.
				tParentRef.FXSIType = ASrcParentRefs.PARENT_REF[i].GetType().ToString();
				ADstParentRefs.Add(tParentRef);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LoadPosResponses(string ALongName, List<TGeneralReqAndRes> ADstPosResponses, odxLib.POS_RESPONSES ASrcPosResponses)
		{
			if (ASrcPosResponses == null)
			{
				return;
			}
			for (int i = 0; i < ASrcPosResponses.POS_RESPONSE.Count; i++)
			{
				odxLib.POS_RESPONSE pOS_RESPONSE = ASrcPosResponses.POS_RESPONSE[i];
				TGeneralReqAndRes tGeneralReqAndRes = new TGeneralReqAndRes();
				tGeneralReqAndRes.FInherited = ALongName;
				ADstPosResponses.Add(tGeneralReqAndRes);
				tGeneralReqAndRes.FID = pOS_RESPONSE.ID;
				tGeneralReqAndRes.FShortName = pOS_RESPONSE.SHORT_NAME;
				tGeneralReqAndRes.FLongName = ((pOS_RESPONSE.LONG_NAME != null) ? pOS_RESPONSE.LONG_NAME.PrimitiveValue : "");
				for (int j = 0; j < pOS_RESPONSE.params_.PARAM.Count; j++)
				{
					TDiagPara tDiagPara = new TDiagPara();
					odxLib.IPARAM parameter = pOS_RESPONSE.params_.PARAM[j];
					LoadParams(tDiagPara, parameter);
					tGeneralReqAndRes.FParams.Add(tDiagPara);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LoadNegResponses(string ALongName, List<TGeneralReqAndRes> ADstNegResponses, odxLib.NEG_RESPONSES ASrcNegResponses)
		{
			if (ASrcNegResponses == null)
			{
				return;
			}
			for (int i = 0; i < ASrcNegResponses.NEG_RESPONSE.Count; i++)
			{
				odxLib.NEG_RESPONSE nEG_RESPONSE = ASrcNegResponses.NEG_RESPONSE[i];
				TGeneralReqAndRes tGeneralReqAndRes = new TGeneralReqAndRes();
				tGeneralReqAndRes.FInherited = ALongName;
				ADstNegResponses.Add(tGeneralReqAndRes);
				tGeneralReqAndRes.FID = nEG_RESPONSE.ID;
				tGeneralReqAndRes.FShortName = nEG_RESPONSE.SHORT_NAME;
				tGeneralReqAndRes.FLongName = ((nEG_RESPONSE.LONG_NAME != null) ? nEG_RESPONSE.LONG_NAME.PrimitiveValue : "");
				for (int j = 0; j < nEG_RESPONSE.params_.PARAM.Count; j++)
				{
					TDiagPara tDiagPara = new TDiagPara();
					odxLib.IPARAM parameter = nEG_RESPONSE.params_.PARAM[j];
					LoadParams(tDiagPara, parameter);
					tGeneralReqAndRes.FParams.Add(tDiagPara);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LoadComParamRefs(List<TCOMParamRef> ADstComparamRefs, odxLib.COMPARAM_REFS ASrcComparamRefs)
		{
			if (ASrcComparamRefs == null)
			{
				return;
			}
			for (int i = 0; i < ASrcComparamRefs.COMPARAM_REF.Count; i++)
			{
				odxLib.COMPARAM_REF cOMPARAM_REF = ASrcComparamRefs.COMPARAM_REF[i];
				TCOMParamRef tCOMParamRef = new TCOMParamRef();
				tCOMParamRef.FIDRef = cOMPARAM_REF.ID_REF;
				tCOMParamRef.FDocRef = cOMPARAM_REF.DOCREF;
				if (cOMPARAM_REF.DOCTYPE.HasValue)
				{
					tCOMParamRef.FDocType = (EDocTypes)cOMPARAM_REF.DOCTYPE.Value;
				}
				else
				{
					tCOMParamRef.FDocType = EDocTypes.Undef;
				}
				// COMPARAM_REF_Choice is read without a null check, so every reference must carry
				// a value choice.
				tCOMParamRef.FValue = cOMPARAM_REF.COMPARAM_REF_Choice.SIMPLE_VALUE;
				// Only the first description paragraph is kept, and any further paragraphs are
				// dropped. With no DESC, or a DESC with zero entries, FDesc keeps its constructor
				// value.
				if (cOMPARAM_REF.DESC != null && cOMPARAM_REF.DESC.DESCRIPTION_Choice.Count > 0)
				{
					tCOMParamRef.FDesc = cOMPARAM_REF.DESC.DESCRIPTION_Choice[0].P.PrimitiveValue;
				}
				// PROTOCOL_SNREF is optional. When it is absent, FProtocolSNRef is left unset.
				if (cOMPARAM_REF.PROTOCOL_SNREF != null)
				{
					tCOMParamRef.FProtocolSNRef = cOMPARAM_REF.PROTOCOL_SNREF.SHORT_NAME;
				}
				ADstComparamRefs.Add(tCOMParamRef);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LoadGlobalNegResponses(string ALongName, List<TGeneralReqAndRes> ADstGlobalNegResponses, odxLib.GLOBAL_NEG_RESPONSES ASrcGlobalNegResponses)
		{
			if (ASrcGlobalNegResponses == null)
			{
				return;
			}
			for (int i = 0; i < ASrcGlobalNegResponses.GLOBAL_NEG_RESPONSE.Count; i++)
			{
				odxLib.GLOBAL_NEG_RESPONSE gLOBAL_NEG_RESPONSE = ASrcGlobalNegResponses.GLOBAL_NEG_RESPONSE[i];
				TGeneralReqAndRes tGeneralReqAndRes = new TGeneralReqAndRes();
				tGeneralReqAndRes.FInherited = ALongName;
				ADstGlobalNegResponses.Add(tGeneralReqAndRes);
				tGeneralReqAndRes.FID = gLOBAL_NEG_RESPONSE.ID;
				tGeneralReqAndRes.FShortName = gLOBAL_NEG_RESPONSE.SHORT_NAME;
				tGeneralReqAndRes.FLongName = ((gLOBAL_NEG_RESPONSE.LONG_NAME != null) ? gLOBAL_NEG_RESPONSE.LONG_NAME.PrimitiveValue : "");
				for (int j = 0; j < gLOBAL_NEG_RESPONSE.params_.PARAM.Count; j++)
				{
					TDiagPara tDiagPara = new TDiagPara();
					odxLib.IPARAM parameter = gLOBAL_NEG_RESPONSE.params_.PARAM[j];
					LoadParams(tDiagPara, parameter);
					tGeneralReqAndRes.FParams.Add(tDiagPara);
				}
			}
		}

		/// <summary>
		/// Function classes inherit the owning package's long name through FInherited, the same way
		/// requests and responses do.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LoadFunctClasses(string ALongName, List<TFunctClass> ADstFunctClasses, odxLib.FUNCT_CLASSS ASrcFunctClasses)
		{
			if (ASrcFunctClasses == null)
			{
				return;
			}
			for (int i = 0; i < ASrcFunctClasses.FUNCT_CLASS.Count; i++)
			{
				odxLib.FUNCT_CLASS fUNCT_CLASS = ASrcFunctClasses.FUNCT_CLASS[i];
				TFunctClass tFunctClass = new TFunctClass();
				ADstFunctClasses.Add(tFunctClass);
				tFunctClass.FID = fUNCT_CLASS.ID;
				tFunctClass.FInherited = ALongName;
				tFunctClass.FShortName = fUNCT_CLASS.SHORT_NAME;
				tFunctClass.FLongName = ((fUNCT_CLASS.LONG_NAME != null) ? fUNCT_CLASS.LONG_NAME.PrimitiveValue : "");
			}
		}

		/// <summary>
		/// Copies each DIAG_SERVICE into a TDiagService. Entries whose choice holds no DIAG_SERVICE
		/// are skipped and produce no list item.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LoadDiagComms(string ALongName, List<TDiagService> ADstDiagComms, odxLib.DIAG_COMMS ASrcDiagComms)
		{
			if (ASrcDiagComms == null)
			{
				return;
			}
			for (int i = 0; i < ASrcDiagComms.DIAG_COMMS_Choice.Count; i++)
			{
				odxLib.DIAG_SERVICE dIAG_SERVICE = ASrcDiagComms.DIAG_COMMS_Choice[i].DIAG_COMMS_Choice_Choice.DIAG_SERVICE;
				if (dIAG_SERVICE == null)
				{
					continue;
				}
				TDiagService tDiagService = new TDiagService();
				ADstDiagComms.Add(tDiagService);
				tDiagService.FID = dIAG_SERVICE.ID;
				tDiagService.FInherited = ALongName;
				tDiagService.FSemantic = dIAG_SERVICE.SEMANTIC;
				// ADDRESSING is read through .Value, so a service without an ADDRESSING attribute
				// throws here.
				tDiagService.FAddressing = (FDDRESSING)dIAG_SERVICE.ADDRESSING.Value;
				tDiagService.FShortName = dIAG_SERVICE.SHORT_NAME;
				tDiagService.FLongName = ((dIAG_SERVICE.LONG_NAME != null) ? dIAG_SERVICE.LONG_NAME.PrimitiveValue : "");
				LoadSDGs(tDiagService.FSDGList, dIAG_SERVICE.SDGS);
				if (dIAG_SERVICE.FUNCT_CLASS_REFS != null)
				{
					for (int j = 0; j < dIAG_SERVICE.FUNCT_CLASS_REFS.FUNCT_CLASS_REF.Count; j++)
					{
						tDiagService.FFunctClassRefs.Add(dIAG_SERVICE.FUNCT_CLASS_REFS.FUNCT_CLASS_REF[j].ID_REF);
					}
				}
				// Both audience flags default to false, whether AUDIENCE is missing entirely or
				// only one of its attributes is missing.
				if (dIAG_SERVICE.AUDIENCE != null)
				{
					if (dIAG_SERVICE.AUDIENCE.IS_SUPPLIER.HasValue)
					{
						tDiagService.AudienceIsSupplier = dIAG_SERVICE.AUDIENCE.IS_SUPPLIER.Value;
					}
					else
					{
						tDiagService.AudienceIsSupplier = false;
					}
					if (dIAG_SERVICE.AUDIENCE.IS_AFTERMARKET.HasValue)
					{
						tDiagService.AudienceIsAfterMarket = dIAG_SERVICE.AUDIENCE.IS_AFTERMARKET.Value;
					}
					else
					{
						tDiagService.AudienceIsAfterMarket = false;
					}
				}
				else
				{
					tDiagService.AudienceIsSupplier = false;
					tDiagService.AudienceIsAfterMarket = false;
				}
				// REQUEST_REF is passed on as is, so any handling of a missing request reference
				// is left to LoadDocRef.
				LoadDocRef(tDiagService.FRequestRef, dIAG_SERVICE.REQUEST_REF);
				if (dIAG_SERVICE.POS_RESPONSE_REFS != null)
				{
					for (int k = 0; k < dIAG_SERVICE.POS_RESPONSE_REFS.POS_RESPONSE_REF.Count; k++)
					{
						TDocRefDef tDocRefDef = new TDocRefDef();
						// Each reference is added to the list before it is filled, which keeps
						// list order equal to document order.
						tDiagService.FPosResponseRefs.Add(tDocRefDef);
						LoadDocRef(tDocRefDef, dIAG_SERVICE.POS_RESPONSE_REFS.POS_RESPONSE_REF[k]);
					}
				}
				// This continue only skips the negative-reference loop. The service itself was
				// already added above.
				if (dIAG_SERVICE.NEG_RESPONSE_REFS == null)
				{
					continue;
				}
				for (int l = 0; l < dIAG_SERVICE.NEG_RESPONSE_REFS.NEG_RESPONSE_REF.Count; l++)
				{
					TDocRefDef tDocRefDef2 = new TDocRefDef();
					tDiagService.FNegResponseRefs.Add(tDocRefDef2);
					LoadDocRef(tDocRefDef2, dIAG_SERVICE.NEG_RESPONSE_REFS.NEG_RESPONSE_REF[l]);
				}
			}
		}

		/// <summary>
		/// Returns true when any entry in FDataObjectPropList has an FID equal to AID. This is an
		/// ordinal, case-sensitive string comparison. An empty list always gives false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool CheckExisting(TDataObjectProps ADataObjectProps, string AID)
		{
			for (int i = 0; i < ADataObjectProps.FDataObjectPropList.Count; i++)
			{
				if (ADataObjectProps.FDataObjectPropList[i].FID == AID)
				{
					return true;
				}
			}
			return false;
		}
	}
}
