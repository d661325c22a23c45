/*
 * Lays out a window of five tabs filling the form, holding text boxes, combo boxes, group boxes
 * and a list view. The constructor builds every control through InitializeComponent, and the base
 * form releases them when the window is disposed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NormeRen
{
    public partial class fDataObjectProp : Form
    {
        public fDataObjectProp()
        {
            // Must run before any control field is read, because until then every field below is
            // null.
            InitializeComponent();
        }

        /// <summary>
        /// Shows one data object property: each box holds the field its label names.
        /// </summary>
        public fDataObjectProp(TDataObjectProp ADataObjectProp) : this()
        {
            // The five boxes are stacked top to bottom in this order, and each label sits beside
            // its box by position: tbName is beside Object ID, and the box under it is beside
            // Description.
            this.tbName.Text = ADataObjectProp.FID;
            this.txtObjId.Text = ADataObjectProp.FLongName;
            this.tbtDesc.Text = ADataObjectProp.FDesc;
            this.tbObjectShortname.Text = ADataObjectProp.FShortName;
            // GetType() returns the runtime class, so an instance of a subclass shows its own
            // class name here.
            this.tbObjectType.Text = ADataObjectProp.GetType().Name;
            // FPhysicalType is read without a null check, so the object must carry one. Both combo
            // boxes have no items, so the text only appears in their edit field.
            this.comboBoxdatadefPhyType.Text = ADataObjectProp.FPhysicalType.FBaseDataType.ToString();
            this.comboBoxPhyDataType.Text = ADataObjectProp.FPhysicalType.FDisplayRadix;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form disposes every child control, so the tab control and all its pages go
            // with it.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabContromain = new System.Windows.Forms.TabControl();
            this.tabObjectInfo = new System.Windows.Forms.TabPage();
            this.tbObjectType = new System.Windows.Forms.TextBox();
            this.tbObjectShortname = new System.Windows.Forms.TextBox();
            this.tbtDesc = new System.Windows.Forms.TextBox();
            this.txtObjId = new System.Windows.Forms.TextBox();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblObjDesc = new System.Windows.Forms.Label();
            this.lblObjectType = new System.Windows.Forms.Label();
            this.lblShortName = new System.Windows.Forms.Label();
            this.lblObjID = new System.Windows.Forms.Label();
            this.comboBoxDataDef = new System.Windows.Forms.ComboBox();
            this.comboBoxdatadefPhyType = new System.Windows.Forms.ComboBox();
            this.lblObjPhyDataDef = new System.Windows.Forms.Label();
            this.lblDefPhyDat = new System.Windows.Forms.Label();
            this.comboBoxPhyDataType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.grpDiags = new System.Windows.Forms.GroupBox();
            this.grpIntern = new System.Windows.Forms.GroupBox();
            this.grpComp = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listViewDataObjectPropertiesobjects = new System.Windows.Forms.ListView();
            this.tabDiagInfo = new System.Windows.Forms.TabPage();
            this.tabIntInfo = new System.Windows.Forms.TabPage();
            this.tabCompInfo = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabContromain.SuspendLayout();
            this.tabObjectInfo.SuspendLayout();
            this.tabDiagInfo.SuspendLayout();
            this.tabIntInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabContromain
            // 
            this.tabContromain.Controls.Add(this.tabObjectInfo);
            this.tabContromain.Controls.Add(this.tabDiagInfo);
            this.tabContromain.Controls.Add(this.tabIntInfo);
            this.tabContromain.Controls.Add(this.tabCompInfo);
            this.tabContromain.Controls.Add(this.tabPage5);
            this.tabContromain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabContromain.Location = new System.Drawing.Point(0, 0);
            this.tabContromain.Name = "tabContromain";
            this.tabContromain.SelectedIndex = 0;
            this.tabContromain.Size = new System.Drawing.Size(805, 473);
            this.tabContromain.TabIndex = 0;
            // 
            // tabObjectInfo
            // 
            this.tabObjectInfo.Controls.Add(this.tbObjectType);
            this.tabObjectInfo.Controls.Add(this.tbObjectShortname);
            this.tabObjectInfo.Controls.Add(this.tbtDesc);
            this.tabObjectInfo.Controls.Add(this.txtObjId);
            this.tabObjectInfo.Controls.Add(this.tbName);
            this.tabObjectInfo.Controls.Add(this.lblDesc);
            this.tabObjectInfo.Controls.Add(this.lblObjDesc);
            this.tabObjectInfo.Controls.Add(this.lblObjectType);
            this.tabObjectInfo.Controls.Add(this.lblShortName);
            this.tabObjectInfo.Controls.Add(this.lblObjID);
            this.tabObjectInfo.Location = new System.Drawing.Point(4, 22);
            this.tabObjectInfo.Name = "tabObjectInfo";
            this.tabObjectInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabObjectInfo.Size = new System.Drawing.Size(797, 447);
            this.tabObjectInfo.TabIndex = 0;
            this.tabObjectInfo.Text = "Object Info";
            this.tabObjectInfo.UseVisualStyleBackColor = true;
            // 
            // tbObjectType
            // 
            this.tbObjectType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbObjectType.Location = new System.Drawing.Point(102, 177);
            this.tbObjectType.Multiline = true;
            this.tbObjectType.Name = "tbObjectType";
            this.tbObjectType.Size = new System.Drawing.Size(646, 251);
            this.tbObjectType.TabIndex = 9;
            // 
            // tbObjectShortname
            // 
            this.tbObjectShortname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbObjectShortname.Location = new System.Drawing.Point(102, 139);
            this.tbObjectShortname.Name = "tbObjectShortname";
            this.tbObjectShortname.Size = new System.Drawing.Size(646, 21);
            this.tbObjectShortname.TabIndex = 8;
            // 
            // tbtDesc
            // 
            this.tbtDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbtDesc.Location = new System.Drawing.Point(102, 101);
            this.tbtDesc.Name = "tbtDesc";
            this.tbtDesc.Size = new System.Drawing.Size(646, 21);
            this.tbtDesc.TabIndex = 7;
            // 
            // txtObjId
            // 
            this.txtObjId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtObjId.Location = new System.Drawing.Point(102, 65);
            this.txtObjId.Name = "txtObjId";
            this.txtObjId.Size = new System.Drawing.Size(646, 21);
            this.txtObjId.TabIndex = 6;
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Location = new System.Drawing.Point(102, 31);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(646, 21);
            this.tbName.TabIndex = 5;
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(28, 104);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(17, 12);
            this.lblDesc.TabIndex = 2;
            this.lblDesc.Text = "Desc";
            // 
            // lblObjDesc
            // 
            this.lblObjDesc.AutoSize = true;
            this.lblObjDesc.Location = new System.Drawing.Point(28, 68);
            this.lblObjDesc.Name = "lblObjDesc";
            this.lblObjDesc.Size = new System.Drawing.Size(65, 12);
            this.lblObjDesc.TabIndex = 1;
            this.lblObjDesc.Text = "Description";
            // 
            // lblObjectType
            // 
            this.lblObjectType.AutoSize = true;
            this.lblObjectType.Location = new System.Drawing.Point(28, 180);
            this.lblObjectType.Name = "lblObjectType";
            this.lblObjectType.Size = new System.Drawing.Size(71, 12);
            this.lblObjectType.TabIndex = 4;
            this.lblObjectType.Text = "Object Type";
            // 
            // lblShortName
            // 
            this.lblShortName.AutoSize = true;
            this.lblShortName.Location = new System.Drawing.Point(28, 139);
            this.lblShortName.Name = "lblShortName";
            this.lblShortName.Size = new System.Drawing.Size(23, 12);
            this.lblShortName.TabIndex = 3;
            this.lblShortName.Text = "Short Name";
            // 
            // lblObjID
            // 
            this.lblObjID.AutoSize = true;
            this.lblObjID.Location = new System.Drawing.Point(28, 34);
            this.lblObjID.Name = "lblObjID";
            this.lblObjID.Size = new System.Drawing.Size(59, 12);
            this.lblObjID.TabIndex = 0;
            this.lblObjID.Text = "Object ID";
            // 
            // comboBoxDataDef
            // 
            this.comboBoxDataDef.FormattingEnabled = true;
            this.comboBoxDataDef.Location = new System.Drawing.Point(101, 25);
            this.comboBoxDataDef.Name = "comboBoxDataDef";
            this.comboBoxDataDef.Size = new System.Drawing.Size(121, 20);
            this.comboBoxDataDef.TabIndex = 3;
            // 
            // comboBoxdatadefPhyType
            // 
            this.comboBoxdatadefPhyType.FormattingEnabled = true;
            this.comboBoxdatadefPhyType.Location = new System.Drawing.Point(101, 56);
            this.comboBoxdatadefPhyType.Name = "comboBoxdatadefPhyType";
            this.comboBoxdatadefPhyType.Size = new System.Drawing.Size(121, 20);
            this.comboBoxdatadefPhyType.TabIndex = 4;
            // 
            // lblObjPhyDataDef
            // 
            this.lblObjPhyDataDef.AutoSize = true;
            this.lblObjPhyDataDef.Location = new System.Drawing.Point(24, 28);
            this.lblObjPhyDataDef.Name = "lblObjPhyDataDef";
            this.lblObjPhyDataDef.Size = new System.Drawing.Size(59, 12);
            this.lblObjPhyDataDef.TabIndex = 1;
            this.lblObjPhyDataDef.Text = "       ";
            // 
            // lblDefPhyDat
            // 
            this.lblDefPhyDat.AutoSize = true;
            this.lblDefPhyDat.Location = new System.Drawing.Point(24, 59);
            this.lblDefPhyDat.Name = "lblDefPhyDat";
            this.lblDefPhyDat.Size = new System.Drawing.Size(53, 12);
            this.lblDefPhyDat.TabIndex = 2;
            this.lblDefPhyDat.Text = "Phy Type";
            // 
            // comboBoxPhyDataType
            // 
            this.comboBoxPhyDataType.FormattingEnabled = true;
            this.comboBoxPhyDataType.Location = new System.Drawing.Point(101, 93);
            this.comboBoxPhyDataType.Name = "comboBoxPhyDataType";
            this.comboBoxPhyDataType.Size = new System.Drawing.Size(121, 20);
            this.comboBoxPhyDataType.TabIndex = 6;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(24, 96);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(59, 12);
            this.lblType.TabIndex = 5;
            this.lblType.Text = "Radix";
            // 
            // grpDiags
            // 
            this.grpDiags.Location = new System.Drawing.Point(283, 6);
            this.grpDiags.Name = "grpDiags";
            this.grpDiags.Size = new System.Drawing.Size(263, 127);
            this.grpDiags.TabIndex = 8;
            this.grpDiags.TabStop = false;
            this.grpDiags.Text = "Diag";
            // 
            // grpIntern
            // 
            this.grpIntern.Location = new System.Drawing.Point(283, 139);
            this.grpIntern.Name = "grpIntern";
            this.grpIntern.Size = new System.Drawing.Size(263, 74);
            this.grpIntern.TabIndex = 9;
            this.grpIntern.TabStop = false;
            this.grpIntern.Text = "Internal";
            // 
            // grpComp
            // 
            this.grpComp.Location = new System.Drawing.Point(26, 135);
            this.grpComp.Name = "grpComp";
            this.grpComp.Size = new System.Drawing.Size(251, 225);
            this.grpComp.TabIndex = 7;
            this.grpComp.TabStop = false;
            this.grpComp.Text = "Compret";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(797, 65);
            this.panel1.TabIndex = 1;
            // 
            // listViewDataObjectPropertiesobjects
            // 
            this.listViewDataObjectPropertiesobjects.HideSelection = false;
            this.listViewDataObjectPropertiesobjects.Location = new System.Drawing.Point(67, 99);
            this.listViewDataObjectPropertiesobjects.Name = "listViewDataObjectPropertiesobjects";
            this.listViewDataObjectPropertiesobjects.Size = new System.Drawing.Size(121, 97);
            this.listViewDataObjectPropertiesobjects.TabIndex = 0;
            this.listViewDataObjectPropertiesobjects.UseCompatibleStateImageBehavior = false;
            // 
            // tabDiagInfo
            // 
            this.tabDiagInfo.Controls.Add(this.grpIntern);
            this.tabDiagInfo.Controls.Add(this.grpDiags);
            this.tabDiagInfo.Controls.Add(this.grpComp);
            this.tabDiagInfo.Controls.Add(this.comboBoxPhyDataType);
            this.tabDiagInfo.Controls.Add(this.lblType);
            this.tabDiagInfo.Controls.Add(this.comboBoxdatadefPhyType);
            this.tabDiagInfo.Controls.Add(this.comboBoxDataDef);
            this.tabDiagInfo.Controls.Add(this.lblDefPhyDat);
            this.tabDiagInfo.Controls.Add(this.lblObjPhyDataDef);
            this.tabDiagInfo.Location = new System.Drawing.Point(4, 22);
            this.tabDiagInfo.Name = "tabDiagInfo";
            this.tabDiagInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabDiagInfo.Size = new System.Drawing.Size(797, 447);
            this.tabDiagInfo.TabIndex = 1;
            this.tabDiagInfo.Text = "Diagnostics";
            this.tabDiagInfo.UseVisualStyleBackColor = true;
            // 
            // tabIntInfo
            // 
            this.tabIntInfo.Controls.Add(this.panel1);
            this.tabIntInfo.Controls.Add(this.listViewDataObjectPropertiesobjects);
            this.tabIntInfo.Location = new System.Drawing.Point(4, 22);
            this.tabIntInfo.Name = "tabIntInfo";
            this.tabIntInfo.Size = new System.Drawing.Size(797, 447);
            this.tabIntInfo.TabIndex = 2;
            this.tabIntInfo.Text = "Internal";
            this.tabIntInfo.UseVisualStyleBackColor = true;
            // 
            // tabCompInfo
            // 
            this.tabCompInfo.Location = new System.Drawing.Point(4, 22);
            this.tabCompInfo.Name = "tabCompInfo";
            this.tabCompInfo.Size = new System.Drawing.Size(797, 447);
            this.tabCompInfo.TabIndex = 3;
            this.tabCompInfo.Text = "Compret";
            this.tabCompInfo.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(797, 447);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // fParameterInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 473);
            this.Controls.Add(this.tabContromain);
            this.Name = "fParameterInfo";
            this.Text = "fParameterInfo";
            this.tabContromain.ResumeLayout(false);
            this.tabObjectInfo.ResumeLayout(false);
            this.tabObjectInfo.PerformLayout();
            this.tabDiagInfo.ResumeLayout(false);
            this.tabDiagInfo.PerformLayout();
            this.tabIntInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private IContainer components;
        /// <summary>
        /// Fills the form, so it resizes with the window, and each of its pages is 797 by 447.
        /// </summary>
        private TabControl tabContromain;
        private TabPage tabObjectInfo;
        private TabPage tabDiagInfo;
        private TabPage tabIntInfo;
        private TabPage tabCompInfo;
        /// <summary>
        /// tabCompInfo and tabPage5 have no child controls, so they show as empty pages.
        /// </summary>
        private TabPage tabPage5;
        /// <summary>
        /// Anchored on all four sides and multiline, so it is the only Object Info box that also
        /// stretches vertically when the form is resized.
        /// </summary>
        private TextBox tbObjectType;
        private TextBox tbObjectShortname;
        private TextBox tbtDesc;
        private TextBox txtObjId;
        private TextBox tbName;
        private Label lblDesc;
        private Label lblObjDesc;
        private Label lblObjectType;
        private Label lblShortName;
        private Label lblObjID;
        private ComboBox comboBoxDataDef;
        /// <summary>
        /// On the Diagnostics tab, this box sits beside the Phy Type label and comboBoxPhyDataType
        /// sits beside Radix.
        /// </summary>
        private ComboBox comboBoxdatadefPhyType;
        private Label lblObjPhyDataDef;
        private Label lblDefPhyDat;
        private ComboBox comboBoxPhyDataType;
        private Label lblType;
        private GroupBox grpDiags;
        private GroupBox grpIntern;
        private GroupBox grpComp;
        /// <summary>
        /// Docked to the top of the Internal tab at 65 pixels high, so the list view at y 99 sits
        /// below it.
        /// </summary>
        private Panel panel1;
        private ListView listViewDataObjectPropertiesobjects;

        #endregion
    }
}
