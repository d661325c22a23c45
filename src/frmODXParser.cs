/*
 * Builds a window with a menu and two tabs, then loads a diagnostic database from one of three
 * places: the startup path, a chosen file or package, or a chosen folder. All three routes call
 * LoadDatabase, and the only difference is the flag telling a file or package from a folder. A
 * successful load rebuilds the layer tree from four layer lists and passes the same loaded data
 * object to the communication parameter control.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace NormeRen
{
    /// <summary>
    /// The main window: opens an ODX file, a package or a folder and shows its diagnostic layers
    /// and its communication parameters.
    /// </summary>
    public class frmODXParser : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenFile;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenFolder;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabLayers;
        private System.Windows.Forms.TabPage tabComParams;
        private System.Windows.Forms.TreeView treeLayers;
        private uCOMParameter uCOMParameter1;

        /// <summary>
        /// InitializeComponent also hooks the Load event, so the startup path is opened when the
        /// form loads, not during construction.
        /// </summary>
        public frmODXParser()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The menu strip is added after the tab control, which fills the form, so the strip takes
        /// the top 24 pixels and the tabs fill the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabLayers = new System.Windows.Forms.TabPage();
            this.tabComParams = new System.Windows.Forms.TabPage();
            this.treeLayers = new System.Windows.Forms.TreeView();
            this.uCOMParameter1 = new NormeRen.uCOMParameter();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabLayers.SuspendLayout();
            this.tabComParams.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.mnuFile});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.mnuOpenFile,
                    this.mnuOpenFolder,
                    this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "&File";
            // 
            // mnuOpenFile
            // 
            this.mnuOpenFile.Name = "mnuOpenFile";
            this.mnuOpenFile.Text = "&Open ODX File or Package...";
            this.mnuOpenFile.Click += new System.EventHandler(this.mnuOpenFile_Click);
            // 
            // mnuOpenFolder
            // 
            this.mnuOpenFolder.Name = "mnuOpenFolder";
            this.mnuOpenFolder.Text = "Open &Folder...";
            this.mnuOpenFolder.Click += new System.EventHandler(this.mnuOpenFolder_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabLayers);
            this.tabControl1.Controls.Add(this.tabComParams);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(984, 604);
            this.tabControl1.TabIndex = 1;
            // 
            // tabLayers
            // 
            this.tabLayers.Controls.Add(this.treeLayers);
            this.tabLayers.Name = "tabLayers";
            this.tabLayers.Text = "Diagnostic Layers";
            // 
            // tabComParams
            // 
            this.tabComParams.Controls.Add(this.uCOMParameter1);
            this.tabComParams.Name = "tabComParams";
            this.tabComParams.Text = "Communication Parameters";
            // 
            // treeLayers
            // 
            this.treeLayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeLayers.Name = "treeLayers";
            this.treeLayers.TabIndex = 0;
            // 
            // uCOMParameter1
            // 
            this.uCOMParameter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uCOMParameter1.Name = "uCOMParameter1";
            this.uCOMParameter1.TabIndex = 0;
            // 
            // frmODXParser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 628);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmODXParser";
            this.Text = "ODX Parser";
            this.Load += new System.EventHandler(this.frmODXParser_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabLayers.ResumeLayout(false);
            this.tabComParams.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// A startup path given on the command line is opened at once: a folder as a folder, any
        /// other path as a file or package.
        /// </summary>
        private void frmODXParser_Load(object sender, EventArgs e)
        {
            if (utilGlobal.StartupOdxFilePath != "")
            {
                // An existing folder passes false. Any other path passes true, including one that
                // does not exist, so a missing path is tried as a file.
                LoadDatabase(!Directory.Exists(utilGlobal.StartupOdxFilePath), utilGlobal.StartupOdxFilePath);
            }
        }

        private void mnuOpenFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The pattern *.odx* also matches longer extensions that start with .odx, such as
                // .odx-d.
                dialog.Filter = "ODX files (*.pdx;*.odx*)|*.pdx;*.odx*|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    LoadDatabase(true, dialog.FileName);
                }
            }
        }

        private void mnuOpenFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    LoadDatabase(false, dialog.SelectedPath);
                }
            }
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Loads the file, package or folder and shows it; a load that fails or gives no model shows
        /// the message the command line prints and keeps what is shown.
        /// </summary>
        private void LoadDatabase(bool AIsPackageFile, string APath)
        {
            uOdx odx = null;
            int versionNum = 0;
            // A load that reports success but leaves odx null still counts as a failure.
            if (!odxFactory.LoadDiagnosticDatabase(ref odx, AIsPackageFile, APath, ref versionNum) || odx == null)
            {
                MessageBox.Show(StringResources.Get(4316));
                return;
            }

            // The four lists below are read without null checks, so the loaded container must
            // supply all of them.
            TDiagLayerContainer container = odx.FOdxJsonDataObject.FDiagLayerContainer;
            this.treeLayers.Nodes.Clear();
            // Top-level nodes come in this order: protocols, functional groups, base variants,
            // then ECU variants. Each node is labelled with its short name, and the package then
            // fills its own node's children.
            foreach (TDiagServicePackage package in container.FProtocols.FProtocolList
                .Concat(container.FFunctionalGroups.FFunctionalGroupList)
                .Concat(container.FBaseVariants.FBaseVariantList)
                .Concat(container.FECUVariants.FECUVariantList))
            {
                package.LoadToTreeUI(this.treeLayers.Nodes.Add(package.FShortName));
            }
            this.uCOMParameter1.LoadComParamUI(odx.FOdxJsonDataObject);
        }
    }
}
