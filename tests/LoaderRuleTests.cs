/*
 * Checks what the ODX loader builds from the shared test folder and from small documents written
 * on the fly. Most tests read from one data set that is loaded once and shared: the inherited
 * service lists of each layer, the fields kept for each parameter kind, coded types, compu scales,
 * and flash memories. The other tests write their own folders to check a load that fails, a load
 * that repeats IDs, and a load that changes culture. The last test calls AddComparamSpec directly
 * to check that it replaces a spec in place.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using LiquidTechnologies.Runtime;
using Xunit;

namespace NormeRen.Tests
{
    public class LoaderRuleTests
    {
        /// <summary>
        /// Static fields are set once for the whole class, so every test reads the same loaded
        /// object tree. If this load fails, every test in the class fails with a type
        /// initialization error rather than an assertion.
        /// </summary>
        private static readonly TOdxData Data = TestData.Load(TestData.OdxFolder);
        private static readonly TDiagLayerContainer Container = Data.FDiagLayerContainer;
        /// <summary>
        /// Only the first protocol is used, and its data dictionary holds every DOP, structure and
        /// env-data that the tests look up.
        /// </summary>
        private static readonly TDiag_Data_Dictionary_Spec Dictionary = Container.FProtocols.FProtocolList[0].FDiagDataDictionarySpec;

        private static TDataObjectProp Dop(string AID)
        {
            // Single throws if no DOP has this ID or if more than one has it, so a repeated ID in
            // the test data fails loudly instead of picking one.
            return Dictionary.FDataObjectProps.FDataObjectPropList.Single(p => p.FID == AID);
        }

        [Fact]
        public void EachLayerInheritsItsParentsAndReplacesWhatItOverrides()
        {
            TDiagServicePackage group = Container.FFunctionalGroups.FFunctionalGroupList[0];
            TDiagServicePackage baseVariant = Container.FBaseVariants.FBaseVariantList[0];
            TDiagServicePackage ecuVariant = Container.FECUVariants.FECUVariantList[0];

            Assert.Equal(new[] { "RQ_SessionControl", "RQ_ReadRecord_FG", "RQ_ECUReset" }, group.FRealRequests.Select(r => r.FShortName));
            // FInherited holds the label of the layer each request came from, so the first request
            // is taken from the protocol and the other two belong to the group itself.
            Assert.Equal(new[] { "UDS protocol", "Engine group", "Engine group" }, group.FRealRequests.Select(r => r.FInherited));
            Assert.Equal(new[] { "PR_SessionControl", "PR_ReadRecord" }, group.FRealPosResponses.Select(r => r.FID));
            Assert.Equal("NR_General", group.FRealNegResponses.Single().FID);
            Assert.Equal("GNR_General", group.FRealGlobalNegResponses.Single().FID);
            // The base variant's real list adds one service of its own after the three that the
            // group passes down.
            Assert.Equal(new[] { "Session control of the engine", "Read record", "ECU reset", "Actuator test" }, baseVariant.FRealDiagComms.Select(s => s.FLongName));
            // The ECU variant lists its parent's services first and its own after them.
            Assert.Equal(new[] { "DS_SessionControl", "DS_ReadRecord", "DS_ECUReset", "DS_IOControl", "DS_RoutineControl", "DS_Unknown" }, ecuVariant.FRealDiagComms.Select(s => s.FID));
            Assert.Same(baseVariant, ecuVariant.FParent);
            // A protocol has no parent layer, so its real list must be the same object as its own
            // list and not a merged copy.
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
            // A parameter taken from the request keeps the byte position it is read from in the
            // request.
            Assert.Equal(1, sessionResponse[1].FReqBytePos);
            Assert.Equal("50", sessionResponse[2].FPhysConstraintValue);
            Assert.Equal("DOP_Identical", sessionResponse[2].FDOPRef.FIdRef);
            Assert.Equal("LK_Len", readResponse[0].FID);
            Assert.Equal(TPARATYPE.TABLE_STRUCT, readResponse[1].FXSIType);
            Assert.Equal("TK_DID", readResponse[1].FDOPRef.FIdRef);
            Assert.Equal(TPARATYPE.NRC_CONST, protocol.FNegResponses[0].FParams[0].FXSIType);
            Assert.Equal(TPARATYPE.VALUE, Dictionary.FEnvDatas.FEnvDataList[0].FParams[0].FXSIType);
            // Both arrays hold boxed values, and boxed Equals checks the type as well as the
            // value. So 4u must stay uint, because a boxed int 4 would not equal the loaded uint.
            Assert.Equal(new object[] { TPARATYPE.RESERVED, 4u, 4u, EDIAGCODEDTYPE.diagCodedTypeSTANDARD_LENGTH }, new object[] { reserved.FXSIType, reserved.FBitPosition, reserved.FCodedType.FBitLength, reserved.FCodedType.FXSIType });
            Assert.True(globalSid.FDynamicBytePosition);
            // When the byte position is marked dynamic, the fixed position is set to uint.MaxValue
            // instead of being left at zero.
            Assert.Equal(uint.MaxValue, globalSid.FBytePosition);
        }

        [Fact]
        public void AParameterOfAnUnhandledKindStopsTheLoad()
        {
            // The env-data holds a single parameter of kind DYNAMIC, which the loader does not
            // handle.
            string layer = TestData.Odx("<DIAG-LAYER-CONTAINER ID='C'><SHORT-NAME>C</SHORT-NAME><PROTOCOLS><PROTOCOL ID='P'><SHORT-NAME>P</SHORT-NAME><DIAG-DATA-DICTIONARY-SPEC>"
                + "<ENV-DATAS><ENV-DATA ID='E'><SHORT-NAME>E</SHORT-NAME><PARAMS><PARAM xsi:type='DYNAMIC'><SHORT-NAME>D</SHORT-NAME></PARAM></PARAMS></ENV-DATA></ENV-DATAS>"
                + "</DIAG-DATA-DICTIONARY-SPEC></PROTOCOL></PROTOCOLS></DIAG-LAYER-CONTAINER>");

            // Assert.Throws matches the exact exception type, so a subclass of
            // LtInvalidValueException would fail this test.
            LtInvalidValueException error = Assert.Throws<LtInvalidValueException>(() => TestData.Load(TestData.NewFolder(layer)));

            // The message joins the method name, the parameter kind and a fixed text with no
            // separators, and this assertion pins that exact text.
            Assert.Equal("TParPara.ParaFromODXDYNAMICUnhandled Para type when loading container", error.Message);
        }

        [Fact]
        public void EachCodedTypeKindIsRecognised()
        {
            // Each DOP is chosen so that its coded type is a different kind. The variable names
            // give the kind each one is expected to load as.
            TDiagCodedType standard = Dop("DOP_Identical").FDiagCodedType;
            TDiagCodedType linear = Dop("DOP_Linear").FDiagCodedType;
            TDiagCodedType leading = Dop("DOP_ScaleLinear").FDiagCodedType;
            TDiagCodedType minMax = Dop("DOP_TextTable").FDiagCodedType;
            TDiagCodedType paramLength = Dop("DOP_Payload").FDiagCodedType;

            // The standard coded type keeps its bit mask as the string "0F", and its encoding is
            // NONE when the document gives none.
            Assert.Equal(new object[] { EDIAGCODEDTYPE.diagCodedTypeSTANDARD_LENGTH, false, "0F", 8u, FENCODING.NONE }, new object[] { standard.FXSIType, standard.FIsMotorola, standard.FBitMask, standard.FBitLength, standard.FBaseTypeEncoding });
            Assert.Equal(new object[] { FENCODING._2C, EBaseDataType.A_INT32, true }, new object[] { linear.FBaseTypeEncoding, linear.FBaseDataType, linear.FIsMotorola });
            Assert.Equal(new object[] { EDIAGCODEDTYPE.diagCodedTypeLEADING_LENGTH_INFO, 8u }, new object[] { leading.FXSIType, leading.FBitLength });
            Assert.Equal(new object[] { EDIAGCODEDTYPE.diagCodedTypeMIN_MAX_LENGTH, EBaseDataType.A_BYTEFIELD, 1u, 1u }, new object[] { minMax.FXSIType, minMax.FBaseDataType, minMax.FMinLength, minMax.FMaxLength });
            // A length-key reference that names no document keeps the Undef document type.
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
            // The three values are the offset, factor and denominator of the linear method's
            // single scale.
            Assert.Equal(new[] { 10.0, 0.5, 2.0 }, new[] { linear.FCompuInternlToPhys[0].FOffset, linear.FCompuInternlToPhys[0].FFactor, linear.FCompuInternlToPhys[0].FDenominator });
            Assert.Equal(TCompType.SCALE_LINEAR, scaleLinear.FCategory);
            Assert.Equal(new[] { 0.0, 100.0, -40.0, 1.0, 1.0 }, new[] { scaleLinear.FCompuInternlToPhys[0].FLowerLimit, scaleLinear.FCompuInternlToPhys[0].FUpperLimit, scaleLinear.FCompuInternlToPhys[0].FOffset, scaleLinear.FCompuInternlToPhys[0].FFactor, scaleLinear.FCompuInternlToPhys[0].FDenominator });
            // The second scale gets its own denominator, so values are not shared between the
            // scales of one method.
            Assert.Equal(4.0, scaleLinear.FCompuInternlToPhys[1].FDenominator);
            Assert.Equal(TCompType.TEXT_TABLE, textTable.FCategory);
            // The text table keeps one scale for each entry, in document order, with the text in
            // FCompuConst and the range start in FLowerLimit.
            Assert.Equal(new[] { "Off", "On" }, textTable.FCompuInternlToPhys.Select(s => s.FCompuConst));
            Assert.Equal(new[] { 10.0, 31.0 }, textTable.FCompuInternlToPhys.Select(s => s.FLowerLimit));
            Assert.Equal(new[] { 10.0, 255.0 }, new[] { Dop("DOP_HexScale").FCompMethod.FCompuInternlToPhys[0].FLowerLimit, Dop("DOP_HexScale").FCompMethod.FCompuInternlToPhys[0].FUpperLimit });
        }

        [Fact]
        public void ALimitReadsTheSameInACultureWithADecimalComma()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // In de-DE the decimal separator is a comma. A limit written as 0.5 must still read as
            // 0.5 here, so the parser cannot depend on the thread culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // The data is loaded again rather than read from the shared field, because that
                // field was loaded under whatever culture was active first.
                TDiag_Data_Dictionary_Spec dictionary = TestData.Load(TestData.OdxFolder).FDiagLayerContainer.FProtocols.FProtocolList[0].FDiagDataDictionarySpec;

                Assert.Equal(0.5, dictionary.FDataObjectProps.FDataObjectPropList.Single(p => p.FID == "DOP_Linear").FInternalConstr.FLowerLimit);
            }
            finally
            {
                // The culture is restored in finally so a failed assertion cannot leave de-DE in
                // place for later tests. TestData turns off parallel runs, so no other test sees
                // the change.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ALoadKeepsTheFirstOfARepeatedIDAndAddsTheLaterOnes()
        {
            string layers = "";
            foreach (string kind in new[] { "PROTOCOL", "FUNCTIONAL-GROUP", "BASE-VARIANT", "ECU-VARIANT" })
            {
                // Each collection gets ID A twice, named First and then Again, followed by ID B
                // named New.
                layers += "<" + kind + "S><" + kind + " ID='A'><SHORT-NAME>First</SHORT-NAME></" + kind + "><" + kind + " ID='A'><SHORT-NAME>Again</SHORT-NAME></" + kind + ">"
                    + "<" + kind + " ID='B'><SHORT-NAME>New</SHORT-NAME></" + kind + "></" + kind + "S>";
            }

            TDiagLayerContainer container = TestData.Load(TestData.NewFolder(TestData.Odx("<DIAG-LAYER-CONTAINER ID='C'><SHORT-NAME>C</SHORT-NAME>" + layers + "</DIAG-LAYER-CONTAINER>"))).FDiagLayerContainer;

            string[] firstAndNew = { "First", "New" };
            // For each of the four kinds, the loader keeps the first A, drops Again, and appends
            // B. The expected result is First then New.
            Assert.Equal(firstAndNew, container.FProtocols.FProtocolList.Select(p => p.FShortName));
            Assert.Equal(firstAndNew, container.FFunctionalGroups.FFunctionalGroupList.Select(p => p.FShortName));
            Assert.Equal(firstAndNew, container.FBaseVariants.FBaseVariantList.Select(p => p.FShortName));
            Assert.Equal(firstAndNew, container.FECUVariants.FECUVariantList.Select(p => p.FShortName));
            // This check reads the shared data, and it expects the comparam spec's DOPs in the
            // order Time then Baud.
            Assert.Equal(new[] { "Time", "Baud" }, Data.FComparamSpecs[0].FDataObjectProps.FDataObjectPropList.Select(p => p.FShortName));
        }

        [Fact]
        public void AFlashMemoryLoadsWithoutItsOptionalElements()
        {
            // The memory leaves out security entries, the segments of the second data block, the
            // data block's flash-data reference and its own idents. The connector's session list
            // is empty.
            string flash = TestData.Odx("<FLASH ID='F'><SHORT-NAME>F</SHORT-NAME><ECU-MEMS><ECU-MEM ID='EM'><SHORT-NAME>EM</SHORT-NAME><MEM>"
                + "<SESSIONS><SESSION ID='S'><SHORT-NAME>S</SHORT-NAME><DATABLOCK-REFS><DATABLOCK-REF ID-REF='DB'/></DATABLOCK-REFS></SESSION></SESSIONS>"
                + "<DATABLOCKS><DATABLOCK ID='DB' TYPE='CODE'><SHORT-NAME>DB</SHORT-NAME><SEGMENTS><SEGMENT ID='SG'><SHORT-NAME>SG</SHORT-NAME>"
                + "<SOURCE-START-ADDRESS>8000</SOURCE-START-ADDRESS><SOURCE-END-ADDRESS>8FFF</SOURCE-END-ADDRESS></SEGMENT></SEGMENTS></DATABLOCK>"
                + "<DATABLOCK ID='DB2' TYPE='DATA'><SHORT-NAME>DB2</SHORT-NAME></DATABLOCK></DATABLOCKS>"
                + "<FLASHDATAS><FLASHDATA ID='FD' xsi:type='INTERN-FLASHDATA'><SHORT-NAME>FD</SHORT-NAME><DATAFORMAT SELECTION='BINARY'/><DATA>00</DATA></FLASHDATA></FLASHDATAS>"
                + "</MEM></ECU-MEM></ECU-MEMS><ECU-MEM-CONNECTORS><ECU-MEM-CONNECTOR ID='C'><SHORT-NAME>C</SHORT-NAME><SESSION-DESCS/><ECU-MEM-REF ID-REF='EM'/></ECU-MEM-CONNECTOR></ECU-MEM-CONNECTORS></FLASH>");

            TFlash loaded = TestData.Load(TestData.NewFolder(flash)).FFlash;

            TDataBlock block = loaded.FECU_Mems.FECUMemList.Single().MEM.FDataBlocks[0];
            // A missing element loads as an empty list, not as null.
            Assert.Empty(loaded.FECU_Mems.FECUMemList[0].MEM.FDataBlocks[1].FSegments);
            Assert.Empty(loaded.FECU_Mems.FECUMemList[0].MEM.FSessions.Single().FSecurities);
            // A missing flash-data reference loads as an empty string. The start address text
            // "8000" becomes 32768, which shows that addresses are read as hexadecimal.
            Assert.Equal(new object[] { "", 0, 32768ul }, new object[] { block.FFlashDataRef, block.FOwnIdents.Count, block.FSegments.Single().FSouceStartAddress });
            Assert.Equal("00", loaded.FECU_Mems.FECUMemList[0].MEM.FFlashDatas.Single().FData);
            Assert.Equal("EM", loaded.FECUMemConnectors.FECUMemConnectorList.Single().FECUMemRef);
        }

        [Fact]
        public void AComparamSpecReplacesTheOneWithItsID()
        {
            // An empty TOdxData is used, so the only specs in it are the three added here.
            TOdxData data = new TOdxData();
            TComparamSpec first = new TComparamSpec { FID = "A" };
            TComparamSpec second = new TComparamSpec { FID = "B" };
            TComparamSpec replacement = new TComparamSpec { FID = "A" };

            data.AddComparamSpec(first);
            data.AddComparamSpec(second);
            data.AddComparamSpec(replacement);

            // The replacement takes the place of the first spec and is not added at the end, so
            // the order stays A then B. This differs from layer loading, which keeps the first
            // entry for a repeated ID.
            Assert.Equal(new[] { replacement, second }, data.FComparamSpecs);
        }
    }
}
