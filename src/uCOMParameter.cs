/*
 * A WinForms user control that shows the first communication parameter spec of the loaded data as
 * a fixed tree on the left and a table on the right. LoadComParamUI rebuilds the tree as a root,
 * one spec node and three section nodes, each tagged with an ENodeKind. Selecting a node rebuilds
 * the table's columns through SetDataObjItems and, for the three sections, adds one row per source
 * object, keeping that object in the row's Tag. A double-click handler attached per section reads
 * that Tag to open a data object property window. mComparamSpec and mShownNodeKind carry the state
 * between a load and later clicks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.IO.Compression;




namespace NormeRen
{
    /// <summary>
    /// Shows the communication parameter specification of the loaded ODX data.
    /// </summary>
    /// 
    public class uCOMParameter : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The spec shown, taken as the first of the loaded list; it stays null until a load finds
        /// at least one spec, and the select handler returns while it is null.
        /// </summary>
        private TComparamSpec mComparamSpec;
        /// <summary>
        /// Stored in each tree node's Tag to tell the select handler which section to build; other
        /// marks that no section is shown yet.
        /// </summary>
        private enum ENodeKind { other, comparamSpecsTree, comparamSpecTree, comparamTree, dataObjPropTree, unitSpecTree };
        private ENodeKind mShownNodeKind;
        /// <summary>
        /// Each list gives the columns SetDataObjItems builds, in order, so the rows filled in
        /// treeView1_AfterSelect must add their cells in the same order.
        /// </summary>
        private List<string> columnHeader_ComparamSpecs = new List<string>() { "ShortName", "LongName", "Description" };
        private List<string> columnHeader_ComparamSpec = new List<string>() { "ShortName", "LongName", "SubSystem", "ParamClass", "Description" };
        private List<string> columnHeader_Comparam = new List<string>() { "ShortName", "LongName", "Description" };
        private List<string> columnHeader_DataObjProp = new List<string>() { "ShortName", "LongName", "Description" };
        /// <summary>
        /// Seven columns; unit spec rows fill ShortName, LongName and DisplayName and put empty
        /// strings in the rest so the filled cells land under the right headers.
        /// </summary>
        private List<string> columnHeader_UnitSpecDim = new List<string>() { "ShortName", "LongName", "Description", "DisplayName", "Scale", "Offset", "PhysDim_LongName" };

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel Panel1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader ColumnHeader1;
        private System.Windows.Forms.ColumnHeader ColumnHeader2;
        private System.Windows.Forms.ColumnHeader ColumnHeader3;



        public uCOMParameter()
        {
            //
            // Required for designer support.
            //
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("ComparamSpecs");

            this.treeView1 = new System.Windows.Forms.TreeView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader3 = new System.Windows.Forms.ColumnHeader();

            this.SuspendLayout();
            // 
            // TreeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "TreeView1";
            //
            // TreeNode1
            //
            treeNode1.Name = "ComparamSpecs";
            treeNode1.Text = "ComparamSpecs";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
                    treeNode1});
            this.treeView1.Size = new System.Drawing.Size(217, 578);
            this.treeView1.TabIndex = 5;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // Splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(217, 0);
            this.splitter1.Name = "Splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 578);
            this.splitter1.TabIndex = 8;
            this.splitter1.TabStop = false;
            // 
            // Panel1
            // 
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel1.Location = new System.Drawing.Point(220, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(747, 45);
            this.Panel1.TabIndex = 9;
            // 
            // ListView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                    this.ColumnHeader1,
                    this.ColumnHeader2,
                    this.ColumnHeader3});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(220, 45);
            this.listView1.Name = "ListView1";
            this.listView1.Size = new System.Drawing.Size(747, 533);
            this.listView1.TabIndex = 10;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeader1
            // 
            this.ColumnHeader1.Width = 100;
            // 
            // uCOMParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.treeView1);
            this.Name = "uCOMParameter";
            this.Size = new System.Drawing.Size(967, 578);
            this.ResumeLayout(false);

        }
        #endregion

        public void LoadComParamUI(TOdxData AOdxJsonDataObject)
        {
            // InitializeComponent already attached this handler, and this method can run on each
            // load, so detaching first keeps a single subscription after the re-attach below.
            this.treeView1.AfterSelect -= this.treeView1_AfterSelect;
            // The rows shown belong to the data loaded before, so they go, and the next click
            // rebuilds its section even when it is the one shown last.
            this.listView1.Items.Clear();
            mShownNodeKind = ENodeKind.other;
            // Paired with an EndUpdate in both branches so the tree never stays frozen.
            this.treeView1.BeginUpdate();

            if (AOdxJsonDataObject.FComparamSpecs.Count > 0) 
            {
                // Only the first spec is shown; any further specs in the list are ignored.
                mComparamSpec = AOdxJsonDataObject.FComparamSpecs[0];

                // This also removes the designer's placeholder root, whose Tag is null and would
                // make the cast in treeView1_AfterSelect throw.
                this.treeView1.Nodes.Clear();

                TreeNode mRootNode = this.treeView1.Nodes.Add("ComparamSpecs");
                mRootNode.Tag = ENodeKind.comparamSpecsTree;

                // The spec node is labelled with the spec's FID.
                TreeNode mSpecNode = mRootNode.Nodes.Add(mComparamSpec.FID);
                mSpecNode.Tag = ENodeKind.comparamSpecTree;

                TreeNode mComParamItemNode = mSpecNode.Nodes.Add("ComParam");
                mComParamItemNode.Tag = ENodeKind.comparamTree;

                TreeNode mDataObjPropNode = mSpecNode.Nodes.Add("DataObjectProperties");
                mDataObjPropNode.Tag = ENodeKind.dataObjPropTree;

                TreeNode mUnitSpecNode = mSpecNode.Nodes.Add("UnitSpecs");
                mUnitSpecNode.Tag = ENodeKind.unitSpecTree;

                this.treeView1.ExpandAll();
                this.treeView1.EndUpdate();

                // Re-attached only on this branch, so after a load with no specs the handler stays
                // detached and clicks in the tree do nothing.
                this.treeView1.AfterSelect += this.treeView1_AfterSelect;
            }
            else
            {
                this.treeView1.EndUpdate();
            }
        }

        private void SetDataObjItems(List<string> AItemList)
        {
            this.listView1.Clear();
            this.listView1.Columns.Clear();
            // Each section attaches its own double-click handler, so the one of the section shown
            // before goes first.
            this.listView1.DoubleClick -= comParamDoubleClick;
            // Removing a handler that is not attached does nothing, so both removals are safe
            // whichever section was shown before.
            this.listView1.DoubleClick -= listViewItemDoubleClick;

            // With three headers, columns 0 and 1 get width 160 and column 2 gets 200 and is then
            // auto-resized.
            for (int i=0; i < AItemList.Count; i++)
            {
                ColumnHeader header = this.listView1.Columns.Add(AItemList[i]);

                if (i < (AItemList.Count - 1))
                {
                    header.Width = 160;
                }
                else
                {
                    header.Width = 200;
                    // HeaderSize on the last column sizes it to its header text or stretches it to
                    // fill the rest of the list view, replacing the 200 set just before.
                    this.listView1.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.HeaderSize);
                }
            }

        }

        private void treeView1_AfterSelect(object sender, System.EventArgs e)
        {

            if (mComparamSpec == null) return;
            if (this.treeView1.SelectedNode == null) return;

            // Every node built by LoadComParamUI carries an ENodeKind Tag, so the unboxing cast
            // holds for them; a node with a null Tag would throw here.
            ENodeKind nodeKind = (ENodeKind)this.treeView1.SelectedNode.Tag;

            // Clicking the section already shown does nothing, so the table is only rebuilt when
            // the selection moves to another section. mShownNodeKind starts as other, which no
            // node carries, so the first click always rebuilds.
            if (nodeKind == mShownNodeKind) return;
            mShownNodeKind = nodeKind;

            // The two upper nodes only set column headers; no rows are added for them.
            if ((nodeKind == ENodeKind.comparamSpecsTree))
            {
                this.SetDataObjItems(this.columnHeader_ComparamSpecs);
            }
            else if ((nodeKind == ENodeKind.comparamSpecTree))
            {
                this.SetDataObjItems(this.columnHeader_ComparamSpec);
            }
            else if ((nodeKind == ENodeKind.comparamTree))
            {
                this.SetDataObjItems(this.columnHeader_Comparam);
 
                // Each row gets three cells, matching columnHeader_Comparam: short name, long
                // name, description.
                for (int j = 0; (j < mComparamSpec.FComParams.FComParamList.Count); j++)
                {
                    ListViewItem refItem = new ListViewItem();
                    refItem.Text = mComparamSpec.FComParams.FComParamList[j].FShortName;

                    refItem.SubItems.Add(mComparamSpec.FComParams.FComParamList[j].FLongName);
                    refItem.SubItems.Add(mComparamSpec.FComParams.FComParamList[j].FDesc);
                    // The row keeps the TComParam so comParamDoubleClick can read its
                    // FDataObjectPropRef.
                    refItem.Tag = mComparamSpec.FComParams.FComParamList[j];


                    this.listView1.Items.Add(refItem);

                }

                // Attached after SetDataObjItems removed both handlers, so this section has
                // exactly one double-click handler.
                this.listView1.DoubleClick += new EventHandler(comParamDoubleClick);

            }
            else if ((nodeKind == ENodeKind.dataObjPropTree))
            {
                this.SetDataObjItems(this.columnHeader_DataObjProp);
 

                for (int j = 0; (j < mComparamSpec.FDataObjectProps.FDataObjectPropList.Count); j++)
                {
                    ListViewItem refItem = new ListViewItem();
                    refItem.Text = mComparamSpec.FDataObjectProps.FDataObjectPropList[j].FShortName;

                    refItem.SubItems.Add(mComparamSpec.FDataObjectProps.FDataObjectPropList[j].FLongName);
                    // The description cell is left empty so later columns stay aligned.
                    refItem.SubItems.Add("");

                    // listViewItemDoubleClick casts this Tag back to TDataObjectProp to open its
                    // window.
                    refItem.Tag = mComparamSpec.FDataObjectProps.FDataObjectPropList[j];

                    this.listView1.Items.Add(refItem);

                }

                this.listView1.DoubleClick += new EventHandler(listViewItemDoubleClick);
            }
            else if ((nodeKind == ENodeKind.unitSpecTree))
            {
                this.SetDataObjItems(this.columnHeader_UnitSpecDim);

                // No double-click handler is attached for unit specs, so after SetDataObjItems
                // removed the previous one a double-click in this section does nothing.
                for (int j = 0; (j < mComparamSpec.FUnitSpecs.FUnitSpecList.Count); j++)
                {
                    ListViewItem refItem = new ListViewItem();
                    refItem.Text = mComparamSpec.FUnitSpecs.FUnitSpecList[j].FShortName;

                    refItem.SubItems.Add(mComparamSpec.FUnitSpecs.FUnitSpecList[j].FLongName);
                    refItem.SubItems.Add("");
                    refItem.SubItems.Add(mComparamSpec.FUnitSpecs.FUnitSpecList[j].FDisplayName);
                    refItem.SubItems.Add("");
                    refItem.SubItems.Add("");
                    refItem.SubItems.Add("");

                    refItem.Tag = mComparamSpec.FUnitSpecs.FUnitSpecList[j];

                    this.listView1.Items.Add(refItem);

                }
            }
        }

        /// <summary>
        /// Runs on double-click in the table and opens the data object property that the parameter
        /// behind the first selected row names in the same spec.
        /// </summary>
        void comParamDoubleClick(object sender, System.EventArgs e) 
		{
			if (this.listView1.SelectedItems.Count > 0) 
            {
				TComParam comParam = this.listView1.SelectedItems[0].Tag as TComParam;
				// Looks the referenced property up by matching its FID against the parameter's
				// FDataObjectPropRef; Find returns null when none matches, and then nothing opens.
				TDataObjectProp dataObjProp = mComparamSpec.FDataObjectProps.FDataObjectPropList.Find(p => p.FID == comParam.FDataObjectPropRef);
				if (dataObjProp != null)
				{
					// The window opens non-modally, so each double-click opens another one.
					new fDataObjectProp(dataObjProp).Show();
				}
			}
		}


        /// <summary>
        /// Runs on double-click in the table and opens the data object property behind the first
        /// selected row.
        /// </summary>
        void listViewItemDoubleClick(object sender, System.EventArgs e) 
		{
			if (this.listView1.SelectedItems.Count > 0) 
            {
				TDataObjectProp dataObjProp = this.listView1.SelectedItems[0].Tag as TDataObjectProp;
				// In the data object property section every row's Tag was set to a
				// TDataObjectProp, so the cast gives that object.
				new fDataObjectProp(dataObjProp).Show();
			}
		}
    }
}
