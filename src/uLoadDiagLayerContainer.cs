/*
 * Converts parsed odxLib diagnostic layers (functional groups and ECU variants) into the program's
 * own T-types. Each layer whose ID is new becomes a TDiagServicePackage built by
 * CreateDiagServicePackage. That method hands each ODX section to a loader, which appends
 * converted items to a list owned by the package. Each loader shown here returns early on a null
 * source section, so a missing optional section leaves its list empty. The layer's long name is
 * passed down and stored in FInherited on every request, response, functional class and service
 * that the layer contributes.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace NormeRen
{
	public partial class uLoadDiagLayerContainer
	{
		/// <summary>
		/// Walks FUNCTIONAL_GROUP in document order and appends each accepted group's package to
		/// FFunctionalGroupList, so list order follows the source file minus skipped duplicates.
		/// </summary>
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
				// A missing LONG_NAME becomes "" rather than null. That string is then stamped as
				// FInherited on the group's children, so children of an unnamed group all carry
				// "".
				ADstFunctionalGroupsObj.FFunctionalGroupList.Add(CreateDiagServicePackage(functionalGroup.ID, functionalGroup.SHORT_NAME, (functionalGroup.LONG_NAME != null) ? functionalGroup.LONG_NAME.PrimitiveValue : "", functionalGroup.SDGS, functionalGroup.ADMIN_DATA, functionalGroup.FUNCT_CLASSS, functionalGroup.COMPANY_DATAS, functionalGroup.DIAG_DATA_DICTIONARY_SPEC, functionalGroup.DIAG_COMMS, functionalGroup.REQUESTS, functionalGroup.POS_RESPONSES, functionalGroup.NEG_RESPONSES, functionalGroup.GLOBAL_NEG_RESPONSES, functionalGroup.COMPARAM_REFS, functionalGroup.IMPORT_REFS, functionalGroup.PARENT_REFS, null));
			}
		}

		/// <summary>
		/// Same pattern as LoadFunctionalGroups, but the packages go into FECUVariantList and the
		/// duplicate check uses the variant collection's own checkExisting.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LoadECUVariants(TECUVariants ADstECUVariantsObj, odxLib.ECU_VARIANTS AECUVariants)
		{
			for (int i = 0; i < AECUVariants.ECU_VARIANT.Count; i++)
			{
				odxLib.ECU_VARIANT ecuVariant = AECUVariants.ECU_VARIANT[i];
				// As with functional groups, a variant whose ID already exists is skipped and the
				// later variants are still added.
				if (ADstECUVariantsObj.checkExisting(ecuVariant.ID))
				{
					continue;
				}
				ADstECUVariantsObj.FECUVariantList.Add(CreateDiagServicePackage(ecuVariant.ID, ecuVariant.SHORT_NAME, (ecuVariant.LONG_NAME != null) ? ecuVariant.LONG_NAME.PrimitiveValue : "", ecuVariant.SDGS, ecuVariant.ADMIN_DATA, ecuVariant.FUNCT_CLASSS, ecuVariant.COMPANY_DATAS, ecuVariant.DIAG_DATA_DICTIONARY_SPEC, ecuVariant.DIAG_COMMS, ecuVariant.REQUESTS, ecuVariant.POS_RESPONSES, ecuVariant.NEG_RESPONSES, ecuVariant.GLOBAL_NEG_RESPONSES, ecuVariant.COMPARAM_REFS, ecuVariant.IMPORT_REFS, ecuVariant.PARENT_REFS, null));
			}
		}

		/// <summary>
		/// Every section arrives as object and is cast to its concrete odxLib type inside. A null
		/// argument passes the cast unchanged and reaches the loader, while a non-null object of
		/// the wrong type makes the cast throw. The package starts with no parent (FParent is
		/// null).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static TDiagServicePackage CreateDiagServicePackage(object AID, object AShortName, object ALongName, object ASDGs, object AAdminData, object AFunctClasses, object ACompanyDatas, object ADiagDataDictionarySpec, object ADiagComms, object ARequests, object APosResponses, object ANegResponses, object AGlobalNegResponses, object AComParamRefs, object AImportRefs, object AParentRefs, object AComParamSpecRef)
		{
			TDiagServicePackage tDiagServicePackage = new TDiagServicePackage();
			// The string casts let a null ID or short name through as null, so these fields are
			// not guaranteed non-empty.
			tDiagServicePackage.FID = (string)AID;
			tDiagServicePackage.FShortName = (string)AShortName;
			tDiagServicePackage.FLongName = (string)ALongName;
			tDiagServicePackage.FParent = null;
			LoadSDGs(tDiagServicePackage.FSDGList, (odxLib.SDGS)ASDGs);
			LoadAdminData(tDiagServicePackage.FAdminDatas, (odxLib.ADMIN_DATA)AAdminData);
			LoadCompanyData(tDiagServicePackage.FCompanyDatas, (odxLib.COMPANY_DATAS)ACompanyDatas);
			// FLongName, not FID, is what the child loaders receive. FInherited therefore holds
			// the layer's long name, which may be "" and is not checked for uniqueness.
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
		/// Each REQUEST becomes a TGeneralReqAndRes that is added to the list before its fields are
		/// filled. Because the list holds the reference, later assignments still show. If loading a
		/// request throws midway, the partly filled entry stays in the list.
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
				ARequests.Add(tGeneralReqAndRes);
				odxLib.REQUEST request = ASrcRequests.REQUEST[i];
				tGeneralReqAndRes.FID = request.ID;
				tGeneralReqAndRes.FShortName = request.SHORT_NAME;
				tGeneralReqAndRes.FLongName = ((request.LONG_NAME != null) ? request.LONG_NAME.PrimitiveValue : "");
				// params_ is dereferenced without a null check. Parameters are converted one by
				// one through LoadParams, so FParams keeps their document order.
				for (int j = 0; j < request.params_.PARAM.Count; j++)
				{
					TDiagPara tDiagPara = new TDiagPara();
					odxLib.IPARAM parameter = request.params_.PARAM[j];
					LoadParams(tDiagPara, parameter);
					tGeneralReqAndRes.FParams.Add(tDiagPara);
				}
				// Runs only after the parameter loop, so FParams is complete when GetServiceID is
				// called. Requests are the only items here that get an FServiceID; responses never
				// do.
				tGeneralReqAndRes.FServiceID = tGeneralReqAndRes.GetServiceID();
			}
		}

		/// <summary>
		/// Each IMPORT_REF becomes a fresh TDocRefDef filled by LoadDocRef and appended in source
		/// order.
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

		/// <summary>
		/// Copies each PARENT_REF's DOCREF, DOCTYPE and ID_REF into a TParentRef, and also records
		/// the reference object's runtime type name.
		/// </summary>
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
				// DOCTYPE is optional. When present it is cast to EDocTypes by numeric value; when
				// absent the field is set to EDocTypes.Undef rather than left at the enum default.
				if (ASrcParentRefs.PARENT_REF[i].DOCTYPE.HasValue)
				{
					tParentRef.FDocType = (EDocTypes)ASrcParentRefs.PARENT_REF[i].DOCTYPE.Value;
				}
				else
				{
					tParentRef.FDocType = EDocTypes.Undef;
				}
				tParentRef.FIDRef = ASrcParentRefs.PARENT_REF[i].ID_REF;
				// Type.ToString gives the namespace-qualified runtime type name. A subclass of the
				// parent-ref type therefore records its own name here, not the base name.
				tParentRef.FXSIType = ASrcParentRefs.PARENT_REF[i].GetType().ToString();
				ADstParentRefs.Add(tParentRef);
			}
		}

		/// <summary>
		/// Same conversion as LoadRequests, including FInherited and ordered parameters, but no
		/// service ID is computed for positive responses.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LoadPosResponses(string ALongName, List<TGeneralReqAndRes> ADstPosResponses, odxLib.POS_RESPONSES ASrcPosResponses)
		{
			if (ASrcPosResponses == null)
			{
				return;
			}
			for (int i = 0; i < ASrcPosResponses.POS_RESPONSE.Count; i++)
			{
				odxLib.POS_RESPONSE posResponse = ASrcPosResponses.POS_RESPONSE[i];
				TGeneralReqAndRes tGeneralReqAndRes = new TGeneralReqAndRes();
				tGeneralReqAndRes.FInherited = ALongName;
				ADstPosResponses.Add(tGeneralReqAndRes);
				tGeneralReqAndRes.FID = posResponse.ID;
				tGeneralReqAndRes.FShortName = posResponse.SHORT_NAME;
				tGeneralReqAndRes.FLongName = ((posResponse.LONG_NAME != null) ? posResponse.LONG_NAME.PrimitiveValue : "");
				for (int j = 0; j < posResponse.params_.PARAM.Count; j++)
				{
					TDiagPara tDiagPara = new TDiagPara();
					odxLib.IPARAM parameter = posResponse.params_.PARAM[j];
					LoadParams(tDiagPara, parameter);
					tGeneralReqAndRes.FParams.Add(tDiagPara);
				}
			}
		}

		/// <summary>
		/// Mirrors LoadPosResponses for NEG_RESPONSE entries. Each is stamped with the layer long
		/// name and carries its parameters in source order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LoadNegResponses(string ALongName, List<TGeneralReqAndRes> ADstNegResponses, odxLib.NEG_RESPONSES ASrcNegResponses)
		{
			if (ASrcNegResponses == null)
			{
				return;
			}
			for (int i = 0; i < ASrcNegResponses.NEG_RESPONSE.Count; i++)
			{
				odxLib.NEG_RESPONSE negResponse = ASrcNegResponses.NEG_RESPONSE[i];
				TGeneralReqAndRes tGeneralReqAndRes = new TGeneralReqAndRes();
				tGeneralReqAndRes.FInherited = ALongName;
				ADstNegResponses.Add(tGeneralReqAndRes);
				tGeneralReqAndRes.FID = negResponse.ID;
				tGeneralReqAndRes.FShortName = negResponse.SHORT_NAME;
				tGeneralReqAndRes.FLongName = ((negResponse.LONG_NAME != null) ? negResponse.LONG_NAME.PrimitiveValue : "");
				for (int j = 0; j < negResponse.params_.PARAM.Count; j++)
				{
					TDiagPara tDiagPara = new TDiagPara();
					odxLib.IPARAM parameter = negResponse.params_.PARAM[j];
					LoadParams(tDiagPara, parameter);
					tGeneralReqAndRes.FParams.Add(tDiagPara);
				}
			}
		}

		/// <summary>
		/// Copies each COMPARAM_REF into a TCOMParamRef: the ID and doc reference, the doc type
		/// (Undef when absent), the simple value, an optional description and an optional protocol
		/// short name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LoadComParamRefs(List<TCOMParamRef> ADstComparamRefs, odxLib.COMPARAM_REFS ASrcComparamRefs)
		{
			if (ASrcComparamRefs == null)
			{
				return;
			}
			for (int i = 0; i < ASrcComparamRefs.COMPARAM_REF.Count; i++)
			{
				odxLib.COMPARAM_REF comparamRef = ASrcComparamRefs.COMPARAM_REF[i];
				TCOMParamRef tCOMParamRef = new TCOMParamRef();
				tCOMParamRef.FIDRef = comparamRef.ID_REF;
				tCOMParamRef.FDocRef = comparamRef.DOCREF;
				if (comparamRef.DOCTYPE.HasValue)
				{
					tCOMParamRef.FDocType = (EDocTypes)comparamRef.DOCTYPE.Value;
				}
				else
				{
					tCOMParamRef.FDocType = EDocTypes.Undef;
				}
				// Only the SIMPLE_VALUE branch of the choice is read; nothing else in
				// COMPARAM_REF_Choice is copied.
				tCOMParamRef.FValue = comparamRef.COMPARAM_REF_Choice.SIMPLE_VALUE;
				// Only the first description entry's paragraph text is kept. For example, a DESC
				// with three entries yields FDesc from index 0, and an empty or missing DESC
				// leaves FDesc unset.
				if (comparamRef.DESC != null && comparamRef.DESC.DESCRIPTION_Choice.Count > 0)
				{
					tCOMParamRef.FDesc = comparamRef.DESC.DESCRIPTION_Choice[0].P.PrimitiveValue;
				}
				// PROTOCOL_SNREF is optional; without it FProtocolSNRef keeps whatever value a new
				// TCOMParamRef starts with.
				if (comparamRef.PROTOCOL_SNREF != null)
				{
					tCOMParamRef.FProtocolSNRef = comparamRef.PROTOCOL_SNREF.SHORT_NAME;
				}
				ADstComparamRefs.Add(tCOMParamRef);
			}
		}

		/// <summary>
		/// Same conversion as LoadNegResponses, applied to GLOBAL_NEG_RESPONSE entries and written
		/// to the package's separate global list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LoadGlobalNegResponses(string ALongName, List<TGeneralReqAndRes> ADstGlobalNegResponses, odxLib.GLOBAL_NEG_RESPONSES ASrcGlobalNegResponses)
		{
			if (ASrcGlobalNegResponses == null)
			{
				return;
			}
			for (int i = 0; i < ASrcGlobalNegResponses.GLOBAL_NEG_RESPONSE.Count; i++)
			{
				odxLib.GLOBAL_NEG_RESPONSE globalNegResponse = ASrcGlobalNegResponses.GLOBAL_NEG_RESPONSE[i];
				TGeneralReqAndRes tGeneralReqAndRes = new TGeneralReqAndRes();
				tGeneralReqAndRes.FInherited = ALongName;
				ADstGlobalNegResponses.Add(tGeneralReqAndRes);
				tGeneralReqAndRes.FID = globalNegResponse.ID;
				tGeneralReqAndRes.FShortName = globalNegResponse.SHORT_NAME;
				tGeneralReqAndRes.FLongName = ((globalNegResponse.LONG_NAME != null) ? globalNegResponse.LONG_NAME.PrimitiveValue : "");
				for (int j = 0; j < globalNegResponse.params_.PARAM.Count; j++)
				{
					TDiagPara tDiagPara = new TDiagPara();
					odxLib.IPARAM parameter = globalNegResponse.params_.PARAM[j];
					LoadParams(tDiagPara, parameter);
					tGeneralReqAndRes.FParams.Add(tDiagPara);
				}
			}
		}

		/// <summary>
		/// Functional classes carry only ID, short name, long name (or "") and the inherited layer
		/// name; they have no parameters.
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
				odxLib.FUNCT_CLASS functClass = ASrcFunctClasses.FUNCT_CLASS[i];
				TFunctClass tFunctClass = new TFunctClass();
				ADstFunctClasses.Add(tFunctClass);
				tFunctClass.FID = functClass.ID;
				tFunctClass.FInherited = ALongName;
				tFunctClass.FShortName = functClass.SHORT_NAME;
				tFunctClass.FLongName = ((functClass.LONG_NAME != null) ? functClass.LONG_NAME.PrimitiveValue : "");
			}
		}

		/// <summary>
		/// Converts each DIAG_SERVICE in the diag-comms choice list into a TDiagService. It copies
		/// the service's identity, semantic, addressing, SDGs, functional-class ID refs, audience
		/// flags and request/response references.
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
				// The choice can hold kinds other than DIAG_SERVICE; for those this property is
				// null and the entry is skipped, so only diagnostic services are loaded.
				odxLib.DIAG_SERVICE diagService = ASrcDiagComms.DIAG_COMMS_Choice[i].DIAG_COMMS_Choice_Choice.DIAG_SERVICE;
				if (diagService == null)
				{
					continue;
				}
				TDiagService tDiagService = new TDiagService();
				ADstDiagComms.Add(tDiagService);
				tDiagService.FID = diagService.ID;
				tDiagService.FInherited = ALongName;
				tDiagService.FSemantic = diagService.SEMANTIC;
				// ADDRESSING is cast to FDDRESSING by numeric value.
				tDiagService.FAddressing = (FDDRESSING)diagService.ADDRESSING.Value;
				tDiagService.FShortName = diagService.SHORT_NAME;
				tDiagService.FLongName = ((diagService.LONG_NAME != null) ? diagService.LONG_NAME.PrimitiveValue : "");
				LoadSDGs(tDiagService.FSDGList, diagService.SDGS);
				if (diagService.FUNCT_CLASS_REFS != null)
				{
					for (int j = 0; j < diagService.FUNCT_CLASS_REFS.FUNCT_CLASS_REF.Count; j++)
					{
						tDiagService.FFunctClassRefs.Add(diagService.FUNCT_CLASS_REFS.FUNCT_CLASS_REF[j].ID_REF);
					}
				}
				// Both audience flags fall back to false, whether the whole AUDIENCE element is
				// missing or just one attribute is.
				if (diagService.AUDIENCE != null)
				{
					if (diagService.AUDIENCE.IS_SUPPLIER.HasValue)
					{
						tDiagService.AudienceIsSupplier = diagService.AUDIENCE.IS_SUPPLIER.Value;
					}
					else
					{
						tDiagService.AudienceIsSupplier = false;
					}
					if (diagService.AUDIENCE.IS_AFTERMARKET.HasValue)
					{
						tDiagService.AudienceIsAfterMarket = diagService.AUDIENCE.IS_AFTERMARKET.Value;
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
				// REQUEST_REF is loaded into the TDocRefDef the service already owns; no new
				// object is created for it.
				LoadDocRef(tDiagService.FRequestRef, diagService.REQUEST_REF);
				if (diagService.POS_RESPONSE_REFS != null)
				{
					for (int k = 0; k < diagService.POS_RESPONSE_REFS.POS_RESPONSE_REF.Count; k++)
					{
						TDocRefDef posResponseRef = new TDocRefDef();
						tDiagService.FPosResponseRefs.Add(posResponseRef);
						LoadDocRef(posResponseRef, diagService.POS_RESPONSE_REFS.POS_RESPONSE_REF[k]);
					}
				}
				// This continue only skips the negative-reference loop, which ends the current
				// service's body, so the service itself is already in the list.
				if (diagService.NEG_RESPONSE_REFS == null)
				{
					continue;
				}
				for (int l = 0; l < diagService.NEG_RESPONSE_REFS.NEG_RESPONSE_REF.Count; l++)
				{
					TDocRefDef negResponseRef = new TDocRefDef();
					tDiagService.FNegResponseRefs.Add(negResponseRef);
					LoadDocRef(negResponseRef, diagService.NEG_RESPONSE_REFS.NEG_RESPONSE_REF[l]);
				}
			}
		}

		/// <summary>
		/// Linear scan of FDataObjectPropList comparing FID with ordinal, case-sensitive string
		/// equality. An empty list returns false. Each call is O(n), so checking every item of a
		/// bulk load this way grows quadratically.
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
