using System.Linq;
using LiquidTechnologies.Runtime;
using Xunit;

namespace NormeRen.Tests
{
    public class LoaderRuleTests
    {
        private static readonly TOdxData Data = TestData.Load(TestData.OdxFolder);
        private static readonly TDiagLayerContainer Container = Data.FDiagLayerContainer;
        private static readonly TDiag_Data_Dictionary_Spec Dictionary = Container.FProtocols.FProtocolList[0].FDiagDataDictionarySpec;

        private static TDataObjectProp Dop(string AID)
        {
            return Dictionary.FDataObjectProps.FDataObjectPropList.Single(p => p.FID == AID);
        }

        [Fact]
        public void EachLayerInheritsItsParentsAndReplacesWhatItOverrides()
        {
            TDiagServicePackage group = Container.FFunctionalGroups.FFunctionalGroupList[0];
            TDiagServicePackage baseVariant = Container.FBaseVariants.FBaseVariantList[0];
            TDiagServicePackage ecuVariant = Container.FECUVariants.FECUVariantList[0];

            Assert.Equal(new[] { "RQ_SessionControl", "RQ_ReadRecord_FG", "RQ_ECUReset" }, group.FRealRequests.Select(r => r.FShortName));
            Assert.Equal(new[] { "UDS protocol", "Engine group", "Engine group" }, group.FRealRequests.Select(r => r.FInherited));
            Assert.Equal(new[] { "PR_SessionControl", "PR_ReadRecord" }, group.FRealPosResponses.Select(r => r.FID));
            Assert.Equal("NR_General", group.FRealNegResponses.Single().FID);
            Assert.Equal("GNR_General", group.FRealGlobalNegResponses.Single().FID);
            Assert.Equal(new[] { "Session control of the engine", "Read record", "ECU reset", "Actuator test" }, baseVariant.FRealDiagComms.Select(s => s.FLongName));
            Assert.Equal(new[] { "DS_SessionControl", "DS_ReadRecord", "DS_ECUReset", "DS_IOControl", "DS_RoutineControl" }, ecuVariant.FRealDiagComms.Select(s => s.FID));
            Assert.Same(baseVariant, ecuVariant.FParent);
            Assert.Same(Container.FProtocols.FProtocolList[0].FDiagComms, Container.FProtocols.FProtocolList[0].FRealDiagComms);
        }

        [Fact]
        public void EachParameterKindKeepsItsOwnFields()
        {
            TDiagServicePackage protocol = Container.FProtocols.FProtocolList[0];
            TDiagPara[] readRequest = protocol.FRequests[1].FParams.ToArray();
            TDiagPara[] sessionResponse = protocol.FPosResponses[0].FParams.ToArray();
            TDiagPara[] readResponse = protocol.FPosResponses[1].FParams.ToArray();
            TDiagPara reserved = Dictionary.FDataStructs.FDataStructureList[0].FParams[1];
            TDiagPara globalSid = protocol.FGlobalNegResponses[0].FParams[0];

            Assert.Equal(34, protocol.FRequests[1].FServiceID);
            Assert.Equal(new[] { TPARATYPE.CODED_CONST, TPARATYPE.CODED_CONST, TPARATYPE.TABLE_KEY }, readRequest.Select(p => p.FXSIType).ToArray());
            Assert.Equal(61840, readRequest[1].FCodedValue);
            Assert.Equal(16u, readRequest[1].FCodedType.FBitLength);
            Assert.Equal("TK_DID", readRequest[2].FID);
            Assert.Equal(new[] { TPARATYPE.CODED_CONST, TPARATYPE.MACHINE_REQUEST_PARAM, TPARATYPE.PHYS_CONST }, sessionResponse.Select(p => p.FXSIType).ToArray());
            Assert.Equal(1, sessionResponse[1].FReqBytePos);
            Assert.Equal("50", sessionResponse[2].FPhysConstraintValue);
            Assert.Equal("DOP_Identical", sessionResponse[2].FDOPRef.FIdRef);
            Assert.Equal("LK_Len", readResponse[0].FID);
            Assert.Equal(TPARATYPE.TABLE_STRUCT, readResponse[1].FXSIType);
            Assert.Equal("TK_DID", readResponse[1].FDOPRef.FIdRef);
            Assert.Equal(TPARATYPE.NRC_CONST, protocol.FNegResponses[0].FParams[0].FXSIType);
            Assert.Equal(TPARATYPE.VALUE, Dictionary.FEnvDatas.FEnvDataList[0].FParams[0].FXSIType);
            Assert.Equal(new object[] { TPARATYPE.RESERVED, 4u, 4u, EDIAGCODEDTYPE.diagCodedTypeSTANDARD_LENGTH }, new object[] { reserved.FXSIType, reserved.FBitPosition, reserved.FCodedType.FBitLength, reserved.FCodedType.FXSIType });
            Assert.True(globalSid.FDynamicBytePosition);
            Assert.Equal(uint.MaxValue, globalSid.FBytePosition);
        }

        [Fact]
        public void AParameterOfAnUnhandledKindStopsTheLoad()
        {
            string layer = TestData.Odx("<DIAG-LAYER-CONTAINER ID='C'><SHORT-NAME>C</SHORT-NAME><PROTOCOLS><PROTOCOL ID='P'><SHORT-NAME>P</SHORT-NAME><DIAG-DATA-DICTIONARY-SPEC>"
                + "<ENV-DATAS><ENV-DATA ID='E'><SHORT-NAME>E</SHORT-NAME><PARAMS><PARAM xsi:type='DYNAMIC'><SHORT-NAME>D</SHORT-NAME></PARAM></PARAMS></ENV-DATA></ENV-DATAS>"
                + "</DIAG-DATA-DICTIONARY-SPEC></PROTOCOL></PROTOCOLS></DIAG-LAYER-CONTAINER>");

            LtInvalidValueException error = Assert.Throws<LtInvalidValueException>(() => TestData.Load(TestData.NewFolder(layer)));

            Assert.Equal("TParPara.ParaFromODXDYNAMICUnhandled Para type when loading container", error.Message);
        }

        [Fact]
        public void EachCodedTypeKindIsRecognised()
        {
            TDiagCodedType standard = Dop("DOP_Identical").FDiagCodedType;
            TDiagCodedType linear = Dop("DOP_Linear").FDiagCodedType;
            TDiagCodedType leading = Dop("DOP_ScaleLinear").FDiagCodedType;
            TDiagCodedType minMax = Dop("DOP_TextTable").FDiagCodedType;
            TDiagCodedType paramLength = Dop("DOP_Payload").FDiagCodedType;

            Assert.Equal(new object[] { EDIAGCODEDTYPE.diagCodedTypeSTANDARD_LENGTH, false, "0F", 8u, FENCODING.NONE }, new object[] { standard.FXSIType, standard.FIsMotorola, standard.FBitMask, standard.FBitLength, standard.FBaseTypeEncoding });
            Assert.Equal(new object[] { FENCODING._2C, EBaseDataType.A_INT32, true }, new object[] { linear.FBaseTypeEncoding, linear.FBaseDataType, linear.FIsMotorola });
            Assert.Equal(new object[] { EDIAGCODEDTYPE.diagCodedTypeLEADING_LENGTH_INFO, 8u }, new object[] { leading.FXSIType, leading.FBitLength });
            Assert.Equal(new object[] { EDIAGCODEDTYPE.diagCodedTypeMIN_MAX_LENGTH, EBaseDataType.A_BYTEFIELD, 1u, 1u }, new object[] { minMax.FXSIType, minMax.FBaseDataType, minMax.FMinLength, minMax.FMaxLength });
            Assert.Equal(new object[] { EDIAGCODEDTYPE.diagCodedTypePARAM_LENGTH_INFO, "LK_Len", EDocTypes.Undef }, new object[] { paramLength.FXSIType, paramLength.FLengthKeyRef.FIdRef, paramLength.FLengthKeyRef.FDocType });
            Assert.Equal(EPHYSICAL_DATA_TYPE.Pdt_FLOAT, Dop("DOP_Linear").FPhysicalType.FBaseDataType);
            Assert.Equal(EPHYSICAL_DATA_TYPE.Pdt_INT, Dop("DOP_Identical").FPhysicalType.FBaseDataType);
            Assert.Equal(EPHYSICAL_DATA_TYPE.Pdt_BLOB, Dop("DOP_Payload").FPhysicalType.FBaseDataType);
        }

        [Fact]
        public void EachCompuCategoryLoadsItsScales()
        {
            TCompuMethod linear = Dop("DOP_Linear").FCompMethod;
            TCompuMethod scaleLinear = Dop("DOP_ScaleLinear").FCompMethod;
            TCompuMethod textTable = Dop("DOP_TextTable").FCompMethod;

            Assert.Equal(TCompType.IDENTICAL, Dop("DOP_Identical").FCompMethod.FCategory);
            Assert.Empty(Dop("DOP_Identical").FCompMethod.FCompuInternlToPhys);
            Assert.Equal(TCompType.LINEAR, linear.FCategory);
            Assert.Equal(new[] { 10.0, 0.5, 2.0 }, new[] { linear.FCompuInternlToPhys[0].FOffset, linear.FCompuInternlToPhys[0].FFactor, linear.FCompuInternlToPhys[0].FDenominator });
            Assert.Equal(TCompType.SCALE_LINEAR, scaleLinear.FCategory);
            Assert.Equal(new[] { 0.0, 100.0, -40.0, 1.0, 1.0 }, new[] { scaleLinear.FCompuInternlToPhys[0].FLowerLimit, scaleLinear.FCompuInternlToPhys[0].FUpperLimit, scaleLinear.FCompuInternlToPhys[0].FOffset, scaleLinear.FCompuInternlToPhys[0].FFactor, scaleLinear.FCompuInternlToPhys[0].FDenominator });
            Assert.Equal(4.0, scaleLinear.FCompuInternlToPhys[1].FDenominator);
            Assert.Equal(TCompType.TEXT_TABLE, textTable.FCategory);
            Assert.Equal(new[] { "Off", "On" }, textTable.FCompuInternlToPhys.Select(s => s.FCompuConst));
            Assert.Equal(new[] { 10.0, 31.0 }, textTable.FCompuInternlToPhys.Select(s => s.FLowerLimit));
        }

        [Fact]
        public void ALoadKeepsTheFirstOfARepeatedID()
        {
            string again = TestData.Odx("<DIAG-LAYER-CONTAINER ID='C2'><SHORT-NAME>C2</SHORT-NAME>"
                + "<PROTOCOLS><PROTOCOL ID='PR_UDS'><SHORT-NAME>Again</SHORT-NAME></PROTOCOL><PROTOCOL ID='PR_New'><SHORT-NAME>New</SHORT-NAME></PROTOCOL></PROTOCOLS>"
                + "<FUNCTIONAL-GROUPS><FUNCTIONAL-GROUP ID='FG_Engine'><SHORT-NAME>Again</SHORT-NAME></FUNCTIONAL-GROUP><FUNCTIONAL-GROUP ID='FG_New'><SHORT-NAME>New</SHORT-NAME></FUNCTIONAL-GROUP></FUNCTIONAL-GROUPS>"
                + "</DIAG-LAYER-CONTAINER>");
            string folder = TestData.NewFolder(System.IO.File.ReadAllText(System.IO.Path.Combine(TestData.OdxFolder, "container.odx-d")), again);

            TDiagLayerContainer container = TestData.Load(folder).FDiagLayerContainer;

            Assert.Equal(new[] { "UDS", "New" }, container.FProtocols.FProtocolList.Select(p => p.FShortName));
            Assert.Equal(new[] { "EngineGroup" }, container.FFunctionalGroups.FFunctionalGroupList.Select(p => p.FShortName));
            Assert.Equal(new[] { "Time", "Baud" }, Data.FComparamSpecs[0].FDataObjectProps.FDataObjectPropList.Select(p => p.FShortName));
        }

        [Fact]
        public void AComparamSpecReplacesTheOneWithItsID()
        {
            TOdxData data = new TOdxData();
            TComparamSpec first = new TComparamSpec { FID = "A" };
            TComparamSpec second = new TComparamSpec { FID = "B" };
            TComparamSpec replacement = new TComparamSpec { FID = "A" };

            data.AddComparamSpec(first);
            data.AddComparamSpec(second);
            data.AddComparamSpec(replacement);

            Assert.Equal(new[] { replacement, second }, data.FComparamSpecs);
        }
    }
}
