/*
 * These xUnit tests run the converter's entry point through TestData.RunMain, passing an input
 * folder, an output JSON path and "false" as the third argument. The returned console text and the
 * written file are then checked. One test parses the JSON with Newtonsoft's JObject and follows
 * property paths to values from the test input. The other two check what is printed when the input
 * is empty or is not ODX, and that no JSON file appears.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace NormeRen.Tests
{
    public class ConversionTests
    {
        /// <summary>
        /// Each assertion walks the output by the F-prefixed property names, so renaming a
        /// serialized field breaks the matching path here.
        /// </summary>
        [Fact]
        public void MainWritesTheFolderAsJson()
        {
            string json = Path.Combine(TestData.NewFolder(), "out.json");

            TestData.RunMain(TestData.OdxFolder, json, "false");

            JObject root = JObject.Parse(File.ReadAllText(json));
            JToken container = root["FDiagLayerContainer"];
            Assert.Equal("DLC_Engine", (string)container["FID"]);
            Assert.Equal("TM_Ann", (string)container["FAdminDatas"]["FDocRevisions"][0]["FTeamMemberRef"]);
            JToken protocol = container["FProtocols"]["FProtocolList"][0];
            Assert.Equal("CPSPEC_UDS", (string)protocol["FCOMParamSpecRef"]["FIdRef"]);
            // FValue is compared as the string "50", while FCodedValue on the next line is read as
            // an int, so the two are serialized with different JSON types.
            Assert.Equal("50", (string)protocol["FCOMParamRefs"][0]["FValue"]);
            Assert.Equal(61840, (int)protocol["FRequests"][1]["FParams"][1]["FCodedValue"]);
            // FXSIType on request parameters is written as a number, so the enum is cast to int
            // before comparing; the info component's FXSIType further down is a string instead.
            Assert.Equal((int)TPARATYPE.TABLE_KEY, (int)protocol["FRequests"][1]["FParams"][2]["FXSIType"]);
            Assert.Equal("RQ_SessionControl", (string)protocol["FDiagComms"][0]["FRequestRef"]["FIdRef"]);
            Assert.Equal("EngineGroup", (string)container["FFunctionalGroups"]["FFunctionalGroupList"][0]["FShortName"]);
            Assert.Single(container["FFunctionalGroups"]["FFunctionalGroupList"][0]["FSDGList"]);
            Assert.Equal("EV_Engine_V1", (string)container["FECUVariants"]["FECUVariantList"][0]["FID"]);
            JToken dictionary = protocol["FDiagDataDictionarySpec"];
            JToken linear = dictionary["FDataObjectProps"]["FDataObjectPropList"][1];
            // FFactor and FUpperLimit are read as doubles, whereas the mux case's FUpperLimit
            // below is compared as the string "3".
            Assert.Equal(0.5, (double)linear["FCompMethod"]["FCompuInternlToPhys"][0]["FFactor"]);
            Assert.Equal(255.0, (double)linear["FInternalConstr"]["FUpperLimit"]);
            Assert.Equal("P1234", (string)dictionary["FDTC_DOPs"]["FDTCDopList"][0]["FDTCs"][0]["FDisplayTroubleCode"]);
            Assert.Equal("One record", (string)dictionary["FDataStructs"]["FDataStructureList"][0]["FLongName"]);
            Assert.Equal("3", (string)dictionary["FMuxs"]["FMuxList"][0]["FCases"][0]["FUpperLimit"]);
            // Both references of the mux default case are checked in one array comparison, so a
            // mismatch in either fails the assertion.
            Assert.Equal(new[] { "STR_Empty", "" }, new[] { (string)dictionary["FMuxs"]["FMuxList"][0]["FDefaultCase"]["FStrctureRef"]["FIdRef"], (string)dictionary["FMuxs"]["FMuxList"][0]["FDefaultCase"]["FDopSNRef"] });
            Assert.Equal("DOP_Identical", (string)dictionary["FTables"]["FTableList"][0]["FKeyDOPRef"]["FIdRef"]);
            Assert.Equal("ED_Engine", (string)dictionary["FEnvDataDescs"]["FEnvDataDescList"][0]["FEnvDataRefs"][0]["FIdRef"]);
            Assert.Equal("DOP_Time", (string)root["FComparamSpecs"][0]["FComParams"]["FComParamList"][0]["FDataObjectPropRef"]);
            JToken link = root["FVehicleInfoSpec"]["FVehicleInformations"]["FVehicleInformationList"][0]["FLogicalLinks"][0];
            // The logical link's protocol reference carries its document type as the numeric value
            // of EDocTypes.CONTAINER.
            Assert.Equal((int)EDocTypes.CONTAINER, (int)link["FProtocolRef"]["FDocType"]);
            Assert.Equal("VEHICLE_MODEL", (string)root["FVehicleInfoSpec"]["FInfoComponents"]["FInfoComponentList"][0]["FXSIType"]);
            JToken block = root["FFlash"]["FECU_Mems"]["FECUMemList"][0]["MEM"]["FDataBlocks"][0];
            // The segment start address is read as a long rather than an int.
            Assert.Equal(32768, (long)block["FSegments"][0]["FSouceStartAddress"]);
            Assert.Equal("app.hex", (string)root["FFlash"]["FECU_Mems"]["FECUMemList"][0]["MEM"]["FFlashDatas"][0]["FExternFileName"]);
        }

        [Fact]
        public void AnEmptyFolderPrintsTheFailureAndWritesNoJson()
        {
            string folder = TestData.NewFolder();
            // The output path lies in the parent directory and is named after the folder, so the
            // folder stays empty when it is passed as input.
            string json = Path.Combine(folder, "..", Path.GetFileName(folder) + ".json");

            string output = TestData.RunMain(folder, json, "false");

            // The whole output must equal one resource string plus a newline, so any extra printed
            // line fails this test.
            Assert.Equal(StringResources.Get(4316) + Environment.NewLine, output);
            Assert.False(File.Exists(json));
        }

        [Fact]
        public void AFileThatIsNotOdxPrintsTheErrorWithItsMessage()
        {
            // The first folder's content is not well-formed XML, while the second is well-formed
            // XML whose root element is CATALOG.
            string notXml = TestData.NewFolder("not <xml");
            string notOdx = TestData.NewFolder("<CATALOG/>");

            string notXmlOutput = TestData.RunMain(notXml, Path.Combine(notXml, "..", "a.json"), "false");
            string notOdxOutput = TestData.RunMain(notOdx, Path.Combine(notOdx, "..", "b.json"), "false");

            // Only the prefix is matched against the resource string, because the parser's message
            // text follows it.
            Assert.StartsWith(StringResources.Get(4332), notXmlOutput);
            Assert.Contains("Data at the root level is invalid", notXmlOutput);
            Assert.Contains("Unexpected root element CATALOG", notOdxOutput);
        }
    }
}
