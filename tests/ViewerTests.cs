/*
 * Drives the main form and checks its service-type mapping. The viewer test points the startup
 * path at the shared ODX folder and opens the form. It then checks the layer tree and the comparam
 * tree, and the list of rows shown for a selected node. It opens a DOP detail form and reloads the
 * comparam control with new data. The global path is set before the form is built and cleared
 * afterwards.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace NormeRen.Tests
{
    public class ViewerTests
    {
        private static T Find<T>(Control AParent, string AName) where T : Control
        {
            // Controls.Find with true searches nested child controls. Single fails the test if the
            // name is missing or is used more than once.
            return (T)AParent.Controls.Find(AName, true).Single();
        }

        private static string[] Texts(TreeNodeCollection ANodes)
        {
            return ANodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void TheViewerShowsTheStartupFolderAndOpensADataObjectPropertyOnce()
        {
            // The form reads this static path when it is built, so the path must be set before the
            // constructor runs. The finally block resets it.
            utilGlobal.StartupOdxFilePath = TestData.OdxFolder;
            frmODXParser form = new frmODXParser();
            try
            {
                form.Show();

                TreeView layers = Find<TreeView>(form, "treeLayers");
                Assert.Equal(new[] { "UDS", "EngineGroup", "EngineBase", "EngineV1" }, Texts(layers.Nodes));
                TreeNode baseProtocol = layers.Nodes[2].Nodes[0];
                // Each node's text joins the service's long name, its numbers and the label of the
                // layer it came from, with no separators. A service the layer defines itself ends
                // with an empty label.
                Assert.Equal(new[] { "Read record34256 UDS protocol" }, Texts(baseProtocol.Nodes[0].Nodes));
                Assert.Equal(new[] { "Session control of the engine163 ", "ECU reset17 Engine group" }, Texts(baseProtocol.Nodes[1].Nodes));
                Assert.Equal(new[] { "Actuator test47 " }, Texts(baseProtocol.Nodes[2].Nodes));
                Assert.Equal(new[] { "Start routine49 " }, Texts(layers.Nodes[3].Nodes[0].Nodes[3].Nodes));

                TreeView comparams = Find<TreeView>(form, "TreeView1");
                ListView rows = Find<ListView>(form, "ListView1");
                TreeNode spec = comparams.Nodes[0].Nodes[0];
                Assert.Equal(new[] { "ComParam", "DataObjectProperties", "UnitSpecs" }, Texts(spec.Nodes));
                Find<TabControl>(form, "tabControl1").SelectedIndex = 1;
                comparams.SelectedNode = spec.Nodes[2];
                Assert.Equal(new[] { "ms" }, rows.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).ToArray());
                // Moving the selection away and back checks that the row list is rebuilt each time
                // rather than added to.
                comparams.SelectedNode = spec.Nodes[1];
                comparams.SelectedNode = spec.Nodes[0];
                comparams.SelectedNode = spec.Nodes[1];
                Assert.Equal(new[] { "Time", "Baud" }, rows.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
                rows.Items[0].Selected = true;
                // OnDoubleClick is protected, so it is called through reflection to raise the
                // list's double-click as a user would.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rows, new object[] { EventArgs.Empty });

                fDataObjectProp shown = Application.OpenForms.OfType<fDataObjectProp>().Single();
                Assert.Equal("DOP_Time", Find<TextBox>(shown, "tbName").Text);
                Assert.Equal("Time in ms", Find<TextBox>(shown, "txtObjId").Text);
                shown.Close();

                TOdxData other = new TOdxData();
                other.AddComparamSpec(new TComparamSpec { FID = "Other" });
                other.FComparamSpecs[0].FDataObjectProps.FDataObjectPropList.Add(new TDataObjectProp { FShortName = "Speed" });
                // The control is reloaded with data built in code. The rows are cleared at once,
                // and the rebuilt tree shows the new spec's DOPs only once its node is selected.
                Find<uCOMParameter>(form, "uCOMParameter1").LoadComParamUI(other);
                Assert.Empty(rows.Items);
                comparams.SelectedNode = comparams.Nodes[0].Nodes[0].Nodes[1];
                Assert.Equal(new[] { "Speed" }, rows.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            }
            finally
            {
                form.Close();
                utilGlobal.StartupOdxFilePath = "";
            }
        }

        [Fact]
        public void EachServiceIDHasItsCategory()
        {
            int[] ids = { 0x22, 0x2f, 0x31, 0x19, 0x85, 0x36 };

            // Each ID is mapped through the static method, and the results keep the order of the
            // input array.
            TDiagServiceType[] types = ids.Select(TDiagServicePackage.GetServieType).ToArray();

            Assert.Equal(new[] { TDiagServiceType.TD_DATA_TRANSMISSION, TDiagServiceType.TD_IO_CONTROL, TDiagServiceType.TD_REMOTE_ROUTINE, TDiagServiceType.TD_STORED_DATA_TRANSMISSION, TDiagServiceType.TD_DIAG_AND_COM_MANAGEMENT, TDiagServiceType.TD_UPLOAD_DOWNLOAD }, types);
        }
    }
}
