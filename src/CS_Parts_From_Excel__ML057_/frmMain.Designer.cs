using System;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using System.ComponentModel;
using System.Drawing;

namespace CS_Parts_From_Excel__ML057_
{
    partial class frmMain
    {
        #region Designer code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.saveLoad1 = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gBGeneral = new System.Windows.Forms.GroupBox();
            this.iEndRow = new System.Windows.Forms.TextBox();
            this.iStartRow = new System.Windows.Forms.TextBox();
            this.iSheet = new System.Windows.Forms.ComboBox();
            this.lEndRow = new System.Windows.Forms.Label();
            this.lRow = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btAddData = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.iAddData = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.attrTextBox7 = new System.Windows.Forms.TextBox();
            this.attrTextBox6 = new System.Windows.Forms.TextBox();
            this.attrTextBox5 = new System.Windows.Forms.TextBox();
            this.attrTextBox4 = new System.Windows.Forms.TextBox();
            this.attrTextBox3 = new System.Windows.Forms.TextBox();
            this.attrTextBox2 = new System.Windows.Forms.TextBox();
            this.attrTextBox1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btRemove = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.lLBArrangedAttributes = new System.Windows.Forms.ListBox();
            this.lBAttributes = new System.Windows.Forms.ListBox();
            this.lSortedAttr = new System.Windows.Forms.Label();
            this.lAttributes = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.lURL = new System.Windows.Forms.Label();
            this.lVer = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.iProgLabel = new System.Windows.Forms.Label();
            this.iProg = new System.Windows.Forms.ProgressBar();
            this.btCancel = new System.Windows.Forms.Button();
            this.bCreate = new System.Windows.Forms.Button();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gBGeneral.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveLoad1
            // 
            this.structuresExtender.SetAttributeName(this.saveLoad1, null);
            this.structuresExtender.SetAttributeTypeName(this.saveLoad1, null);
            this.saveLoad1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.saveLoad1, null);
            this.saveLoad1.Dock = System.Windows.Forms.DockStyle.Top;
            this.saveLoad1.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.saveLoad1.HelpKeyword = "";
            this.saveLoad1.HelpUrl = "";
            this.saveLoad1.Location = new System.Drawing.Point(0, 0);
            this.saveLoad1.Name = StringResources.GetString(27960);
            this.saveLoad1.SaveAsText = "";
            this.saveLoad1.Size = new System.Drawing.Size(451, 43);
            this.saveLoad1.TabIndex = 0;
            this.saveLoad1.UserDefinedHelpFilePath = null;
            this.saveLoad1.AttributesLoaded += new System.EventHandler(this.OnAttributesLoaded);
            this.saveLoad1.AttributesSavedAs += new System.EventHandler(this.AttributeFileSavedAs);
            this.saveLoad1.AttributesSaveClicked += new System.EventHandler(this.AttributeFileSaveOrLoad);
            // 
            // tabControl1
            // 
            this.structuresExtender.SetAttributeName(this.tabControl1, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl1, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl1, null);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(2, 43);
            this.tabControl1.Name = StringResources.GetString(27959);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(449, 218);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.structuresExtender.SetAttributeName(this.tabPage1, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage1, null);
            this.structuresExtender.SetBindPropertyName(this.tabPage1, null);
            this.tabPage1.Controls.Add(this.gBGeneral);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = StringResources.GetString(27916);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(441, 192);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = StringResources.GetString(27909);
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gBGeneral
            // 
            this.structuresExtender.SetAttributeName(this.gBGeneral, null);
            this.structuresExtender.SetAttributeTypeName(this.gBGeneral, null);
            this.structuresExtender.SetBindPropertyName(this.gBGeneral, null);
            this.gBGeneral.Controls.Add(this.iEndRow);
            this.gBGeneral.Controls.Add(this.iStartRow);
            this.gBGeneral.Controls.Add(this.iSheet);
            this.gBGeneral.Controls.Add(this.lEndRow);
            this.gBGeneral.Controls.Add(this.lRow);
            this.gBGeneral.Controls.Add(this.label2);
            this.gBGeneral.Controls.Add(this.btAddData);
            this.gBGeneral.Controls.Add(this.label1);
            this.gBGeneral.Controls.Add(this.iAddData);
            this.gBGeneral.Location = new System.Drawing.Point(8, 6);
            this.gBGeneral.Name = StringResources.GetString(27923);
            this.gBGeneral.Size = new System.Drawing.Size(427, 184);
            this.gBGeneral.TabIndex = 0;
            this.gBGeneral.TabStop = false;
            this.gBGeneral.Text = StringResources.GetString(28392);
            // 
            // iEndRow
            // 
            this.structuresExtender.SetAttributeName(this.iEndRow, StringResources.GetString(28010));
            this.structuresExtender.SetAttributeTypeName(this.iEndRow, StringResources.GetString(28007));
            this.structuresExtender.SetBindPropertyName(this.iEndRow, StringResources.GetString(31328));
            this.iEndRow.Location = new System.Drawing.Point(85, 136);
            this.iEndRow.Name = StringResources.GetString(28031);
            this.iEndRow.Size = new System.Drawing.Size(51, 20);
            this.iEndRow.TabIndex = 8;
            // 
            // iStartRow
            // 
            this.structuresExtender.SetAttributeName(this.iStartRow, StringResources.GetString(28022));
            this.structuresExtender.SetAttributeTypeName(this.iStartRow, StringResources.GetString(28007));
            this.structuresExtender.SetBindPropertyName(this.iStartRow, StringResources.GetString(31328));
            this.iStartRow.Location = new System.Drawing.Point(85, 110);
            this.iStartRow.Name = StringResources.GetString(27969);
            this.iStartRow.Size = new System.Drawing.Size(51, 20);
            this.iStartRow.TabIndex = 7;
            // 
            // iSheet
            // 
            this.structuresExtender.SetAttributeName(this.iSheet, StringResources.GetString(27998));
            this.structuresExtender.SetAttributeTypeName(this.iSheet, StringResources.GetString(28007));
            this.structuresExtender.SetBindPropertyName(this.iSheet, StringResources.GetString(28075));
            this.iSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.iSheet.FormattingEnabled = true;
            this.iSheet.Location = new System.Drawing.Point(85, 83);
            this.iSheet.Name = StringResources.GetString(28069);
            this.iSheet.Size = new System.Drawing.Size(184, 21);
            this.iSheet.TabIndex = 6;
            // 
            // lEndRow
            // 
            this.structuresExtender.SetAttributeName(this.lEndRow, null);
            this.structuresExtender.SetAttributeTypeName(this.lEndRow, null);
            this.lEndRow.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lEndRow, null);
            this.lEndRow.Location = new System.Drawing.Point(6, 139);
            this.lEndRow.Name = StringResources.GetString(28093);
            this.lEndRow.Size = new System.Drawing.Size(71, 13);
            this.lEndRow.TabIndex = 5;
            this.lEndRow.Text = StringResources.GetString(28043);
            // 
            // lRow
            // 
            this.structuresExtender.SetAttributeName(this.lRow, null);
            this.structuresExtender.SetAttributeTypeName(this.lRow, null);
            this.lRow.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lRow, null);
            this.lRow.Location = new System.Drawing.Point(6, 113);
            this.lRow.Name = StringResources.GetString(28038);
            this.lRow.Size = new System.Drawing.Size(74, 13);
            this.lRow.TabIndex = 4;
            this.lRow.Text = StringResources.GetString(28050);
            // 
            // label2
            // 
            this.structuresExtender.SetAttributeName(this.label2, null);
            this.structuresExtender.SetAttributeTypeName(this.label2, null);
            this.label2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label2, null);
            this.label2.Location = new System.Drawing.Point(6, 86);
            this.label2.Name = StringResources.GetString(28131);
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = StringResources.GetString(28154);
            // 
            // btAddData
            // 
            this.structuresExtender.SetAttributeName(this.btAddData, null);
            this.structuresExtender.SetAttributeTypeName(this.btAddData, null);
            this.structuresExtender.SetBindPropertyName(this.btAddData, null);
            this.btAddData.Location = new System.Drawing.Point(393, 44);
            this.btAddData.Name = StringResources.GetString(28151);
            this.btAddData.Size = new System.Drawing.Size(28, 23);
            this.btAddData.TabIndex = 2;
            this.btAddData.Text = StringResources.GetString(30082);
            this.btAddData.UseVisualStyleBackColor = true;
            this.btAddData.Click += new System.EventHandler(this.btAddData_Click);
            // 
            // label1
            // 
            this.structuresExtender.SetAttributeName(this.label1, null);
            this.structuresExtender.SetAttributeTypeName(this.label1, null);
            this.label1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label1, null);
            this.label1.Location = new System.Drawing.Point(6, 30);
            this.label1.Name = StringResources.GetString(28111);
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = StringResources.GetString(28103);
            // 
            // iAddData
            // 
            this.structuresExtender.SetAttributeName(this.iAddData, StringResources.GetString(28125));
            this.structuresExtender.SetAttributeTypeName(this.iAddData, StringResources.GetString(28116));
            this.structuresExtender.SetBindPropertyName(this.iAddData, StringResources.GetString(31328));
            this.iAddData.Location = new System.Drawing.Point(9, 46);
            this.iAddData.Name = StringResources.GetString(27693);
            this.iAddData.Size = new System.Drawing.Size(378, 20);
            this.iAddData.TabIndex = 0;
            this.iAddData.TextChanged += new System.EventHandler(this.iAddData_TextChanged);
            // 
            // tabPage2
            // 
            this.structuresExtender.SetAttributeName(this.tabPage2, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage2, null);
            this.structuresExtender.SetBindPropertyName(this.tabPage2, null);
            this.tabPage2.Controls.Add(this.attrTextBox7);
            this.tabPage2.Controls.Add(this.attrTextBox6);
            this.tabPage2.Controls.Add(this.attrTextBox5);
            this.tabPage2.Controls.Add(this.attrTextBox4);
            this.tabPage2.Controls.Add(this.attrTextBox3);
            this.tabPage2.Controls.Add(this.attrTextBox2);
            this.tabPage2.Controls.Add(this.attrTextBox1);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = StringResources.GetString(27686);
            this.tabPage2.Size = new System.Drawing.Size(441, 192);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = StringResources.GetString(27708);
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // attrTextBox7
            // 
            this.structuresExtender.SetAttributeName(this.attrTextBox7, StringResources.GetString(27653));
            this.structuresExtender.SetAttributeTypeName(this.attrTextBox7, StringResources.GetString(28116));
            this.structuresExtender.SetBindPropertyName(this.attrTextBox7, StringResources.GetString(31328));
            this.attrTextBox7.Location = new System.Drawing.Point(406, 19);
            this.attrTextBox7.Name = StringResources.GetString(27678);
            this.attrTextBox7.Size = new System.Drawing.Size(19, 20);
            this.attrTextBox7.TabIndex = 148;
            this.attrTextBox7.Visible = false;
            // 
            // attrTextBox6
            // 
            this.structuresExtender.SetAttributeName(this.attrTextBox6, StringResources.GetString(27755));
            this.structuresExtender.SetAttributeTypeName(this.attrTextBox6, StringResources.GetString(28116));
            this.structuresExtender.SetBindPropertyName(this.attrTextBox6, StringResources.GetString(31328));
            this.attrTextBox6.Location = new System.Drawing.Point(381, 19);
            this.attrTextBox6.Name = StringResources.GetString(27756);
            this.attrTextBox6.Size = new System.Drawing.Size(19, 20);
            this.attrTextBox6.TabIndex = 147;
            this.attrTextBox6.Visible = false;
            // 
            // attrTextBox5
            // 
            this.structuresExtender.SetAttributeName(this.attrTextBox5, StringResources.GetString(27769));
            this.structuresExtender.SetAttributeTypeName(this.attrTextBox5, StringResources.GetString(28116));
            this.structuresExtender.SetBindPropertyName(this.attrTextBox5, StringResources.GetString(31328));
            this.attrTextBox5.Location = new System.Drawing.Point(356, 19);
            this.attrTextBox5.Name = StringResources.GetString(27762);
            this.attrTextBox5.Size = new System.Drawing.Size(19, 20);
            this.attrTextBox5.TabIndex = 146;
            this.attrTextBox5.Visible = false;
            // 
            // attrTextBox4
            // 
            this.structuresExtender.SetAttributeName(this.attrTextBox4, StringResources.GetString(27727));
            this.structuresExtender.SetAttributeTypeName(this.attrTextBox4, StringResources.GetString(28116));
            this.structuresExtender.SetBindPropertyName(this.attrTextBox4, StringResources.GetString(31328));
            this.attrTextBox4.Location = new System.Drawing.Point(331, 19);
            this.attrTextBox4.Name = StringResources.GetString(27712);
            this.attrTextBox4.Size = new System.Drawing.Size(19, 20);
            this.attrTextBox4.TabIndex = 145;
            this.attrTextBox4.Visible = false;
            // 
            // attrTextBox3
            // 
            this.structuresExtender.SetAttributeName(this.attrTextBox3, StringResources.GetString(27741));
            this.structuresExtender.SetAttributeTypeName(this.attrTextBox3, StringResources.GetString(28116));
            this.structuresExtender.SetBindPropertyName(this.attrTextBox3, StringResources.GetString(31328));
            this.attrTextBox3.Location = new System.Drawing.Point(306, 19);
            this.attrTextBox3.Name = StringResources.GetString(27734);
            this.attrTextBox3.Size = new System.Drawing.Size(19, 20);
            this.attrTextBox3.TabIndex = 144;
            this.attrTextBox3.Visible = false;
            // 
            // attrTextBox2
            // 
            this.structuresExtender.SetAttributeName(this.attrTextBox2, StringResources.GetString(27811));
            this.structuresExtender.SetAttributeTypeName(this.attrTextBox2, StringResources.GetString(28116));
            this.structuresExtender.SetBindPropertyName(this.attrTextBox2, StringResources.GetString(31328));
            this.attrTextBox2.Location = new System.Drawing.Point(281, 19);
            this.attrTextBox2.Name = StringResources.GetString(27812);
            this.attrTextBox2.Size = new System.Drawing.Size(19, 20);
            this.attrTextBox2.TabIndex = 143;
            this.attrTextBox2.Visible = false;
            // 
            // attrTextBox1
            // 
            this.structuresExtender.SetAttributeName(this.attrTextBox1, StringResources.GetString(27825));
            this.structuresExtender.SetAttributeTypeName(this.attrTextBox1, StringResources.GetString(28116));
            this.structuresExtender.SetBindPropertyName(this.attrTextBox1, StringResources.GetString(31328));
            this.attrTextBox1.Location = new System.Drawing.Point(256, 19);
            this.attrTextBox1.Name = StringResources.GetString(27786);
            this.attrTextBox1.Size = new System.Drawing.Size(19, 20);
            this.attrTextBox1.TabIndex = 142;
            this.attrTextBox1.Visible = false;
            // 
            // groupBox2
            // 
            this.structuresExtender.SetAttributeName(this.groupBox2, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox2, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox2, null);
            this.groupBox2.Controls.Add(this.btRemove);
            this.groupBox2.Controls.Add(this.btAdd);
            this.groupBox2.Controls.Add(this.lLBArrangedAttributes);
            this.groupBox2.Controls.Add(this.lBAttributes);
            this.groupBox2.Controls.Add(this.lSortedAttr);
            this.groupBox2.Controls.Add(this.lAttributes);
            this.groupBox2.Location = new System.Drawing.Point(8, 6);
            this.groupBox2.Name = StringResources.GetString(27783);
            this.groupBox2.Size = new System.Drawing.Size(427, 184);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = StringResources.GetString(27794);
            // 
            // btRemove
            // 
            this.structuresExtender.SetAttributeName(this.btRemove, null);
            this.structuresExtender.SetAttributeTypeName(this.btRemove, null);
            this.structuresExtender.SetBindPropertyName(this.btRemove, null);
            this.btRemove.Location = new System.Drawing.Point(180, 108);
            this.btRemove.Name = StringResources.GetString(27899);
            this.btRemove.Size = new System.Drawing.Size(71, 23);
            this.btRemove.TabIndex = 134;
            this.btRemove.Text = StringResources.GetString(27892);
            this.btRemove.UseVisualStyleBackColor = true;
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            // 
            // btAdd
            // 
            this.structuresExtender.SetAttributeName(this.btAdd, null);
            this.structuresExtender.SetAttributeTypeName(this.btAdd, null);
            this.structuresExtender.SetBindPropertyName(this.btAdd, null);
            this.btAdd.Location = new System.Drawing.Point(180, 79);
            this.btAdd.Name = StringResources.GetString(27840);
            this.btAdd.Size = new System.Drawing.Size(71, 23);
            this.btAdd.TabIndex = 133;
            this.btAdd.Text = StringResources.GetString(27868);
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // lLBArrangedAttributes
            // 
            this.structuresExtender.SetAttributeName(this.lLBArrangedAttributes, null);
            this.structuresExtender.SetAttributeTypeName(this.lLBArrangedAttributes, null);
            this.structuresExtender.SetBindPropertyName(this.lLBArrangedAttributes, null);
            this.lLBArrangedAttributes.FormattingEnabled = true;
            this.lLBArrangedAttributes.Location = new System.Drawing.Point(257, 43);
            this.lLBArrangedAttributes.Name = StringResources.GetString(25387);
            this.lLBArrangedAttributes.Size = new System.Drawing.Size(156, 121);
            this.lLBArrangedAttributes.TabIndex = 132;
            this.lLBArrangedAttributes.Click += new System.EventHandler(this.lLBArrangedAttributes_SelectedIndexChanged);
            this.lLBArrangedAttributes.DoubleClick += new System.EventHandler(this.lLBArrangedAttributes_DoubleClick);
            // 
            // lBAttributes
            // 
            this.structuresExtender.SetAttributeName(this.lBAttributes, null);
            this.structuresExtender.SetAttributeTypeName(this.lBAttributes, null);
            this.structuresExtender.SetBindPropertyName(this.lBAttributes, null);
            this.lBAttributes.FormattingEnabled = true;
            this.lBAttributes.Location = new System.Drawing.Point(15, 43);
            this.lBAttributes.Name = StringResources.GetString(25401);
            this.lBAttributes.Size = new System.Drawing.Size(160, 121);
            this.lBAttributes.TabIndex = 131;
            // 
            // lSortedAttr
            // 
            this.structuresExtender.SetAttributeName(this.lSortedAttr, null);
            this.structuresExtender.SetAttributeTypeName(this.lSortedAttr, null);
            this.lSortedAttr.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lSortedAttr, null);
            this.lSortedAttr.Location = new System.Drawing.Point(254, 23);
            this.lSortedAttr.Name = StringResources.GetString(25352);
            this.lSortedAttr.Size = new System.Drawing.Size(103, 13);
            this.lSortedAttr.TabIndex = 130;
            this.lSortedAttr.Text = StringResources.GetString(25349);
            // 
            // lAttributes
            // 
            this.structuresExtender.SetAttributeName(this.lAttributes, null);
            this.structuresExtender.SetAttributeTypeName(this.lAttributes, null);
            this.lAttributes.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lAttributes, null);
            this.lAttributes.Location = new System.Drawing.Point(12, 23);
            this.lAttributes.Name = StringResources.GetString(25448);
            this.lAttributes.Size = new System.Drawing.Size(121, 13);
            this.lAttributes.TabIndex = 129;
            this.lAttributes.Text = StringResources.GetString(25464);
            // 
            // tabPage3
            // 
            this.structuresExtender.SetAttributeName(this.tabPage3, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage3, null);
            this.structuresExtender.SetBindPropertyName(this.tabPage3, null);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.lURL);
            this.tabPage3.Controls.Add(this.lVer);
            this.tabPage3.Controls.Add(this.pictureBox1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = StringResources.GetString(25414);
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(441, 192);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = StringResources.GetString(25438);
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.structuresExtender.SetAttributeName(this.label5, null);
            this.structuresExtender.SetAttributeTypeName(this.label5, null);
            this.label5.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label5, null);
            this.label5.Location = new System.Drawing.Point(166, 14);
            this.label5.Name = StringResources.GetString(25515);
            this.label5.Size = new System.Drawing.Size(0, 13);
            this.label5.TabIndex = 11;
            // 
            // lURL
            // 
            this.structuresExtender.SetAttributeName(this.lURL, null);
            this.structuresExtender.SetAttributeTypeName(this.lURL, null);
            this.lURL.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lURL, null);
            this.lURL.Location = new System.Drawing.Point(93, 14);
            this.lURL.Name = StringResources.GetString(25510);
            this.lURL.Size = new System.Drawing.Size(55, 13);
            this.lURL.TabIndex = 10;
            this.lURL.Text = StringResources.GetString(25534);
            // 
            // lVer
            // 
            this.structuresExtender.SetAttributeName(this.lVer, null);
            this.structuresExtender.SetAttributeTypeName(this.lVer, null);
            this.lVer.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lVer, null);
            this.lVer.Location = new System.Drawing.Point(35, 14);
            this.lVer.Name = StringResources.GetString(30297);
            this.lVer.Size = new System.Drawing.Size(52, 13);
            this.lVer.TabIndex = 9;
            this.lVer.Text = StringResources.GetString(25483);
            // 
            // pictureBox1
            // 
            this.structuresExtender.SetAttributeName(this.pictureBox1, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBox1, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBox1, null);
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(25473))));
            this.pictureBox1.Location = new System.Drawing.Point(15, 30);
            this.pictureBox1.Name = StringResources.GetString(25495);
            this.pictureBox1.Size = new System.Drawing.Size(155, 155);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.structuresExtender.SetAttributeName(this.panel1, null);
            this.structuresExtender.SetAttributeTypeName(this.panel1, null);
            this.structuresExtender.SetBindPropertyName(this.panel1, null);
            this.panel1.Controls.Add(this.iProgLabel);
            this.panel1.Controls.Add(this.iProg);
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.bCreate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 261);
            this.panel1.Name = StringResources.GetString(25571);
            this.panel1.Size = new System.Drawing.Size(451, 85);
            this.panel1.TabIndex = 2;
            // 
            // iProgLabel
            // 
            this.structuresExtender.SetAttributeName(this.iProgLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.iProgLabel, null);
            this.iProgLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.iProgLabel, null);
            this.iProgLabel.Location = new System.Drawing.Point(9, 10);
            this.iProgLabel.Name = StringResources.GetString(25595);
            this.iProgLabel.Size = new System.Drawing.Size(60, 13);
            this.iProgLabel.TabIndex = 25;
            this.iProgLabel.Text = StringResources.GetString(28307);
            // 
            // iProg
            // 
            this.structuresExtender.SetAttributeName(this.iProg, null);
            this.structuresExtender.SetAttributeTypeName(this.iProg, null);
            this.structuresExtender.SetBindPropertyName(this.iProg, null);
            this.iProg.Location = new System.Drawing.Point(12, 26);
            this.iProg.Name = StringResources.GetString(25547);
            this.iProg.Size = new System.Drawing.Size(429, 18);
            this.iProg.TabIndex = 24;
            // 
            // btCancel
            // 
            this.structuresExtender.SetAttributeName(this.btCancel, null);
            this.structuresExtender.SetAttributeTypeName(this.btCancel, null);
            this.structuresExtender.SetBindPropertyName(this.btCancel, null);
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(367, 55);
            this.btCancel.Name = StringResources.GetString(25543);
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 23;
            this.btCancel.Text = StringResources.GetString(25565);
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // bCreate
            // 
            this.structuresExtender.SetAttributeName(this.bCreate, null);
            this.structuresExtender.SetAttributeTypeName(this.bCreate, null);
            this.structuresExtender.SetBindPropertyName(this.bCreate, null);
            this.bCreate.Location = new System.Drawing.Point(11, 55);
            this.bCreate.Name = StringResources.GetString(25129);
            this.bCreate.Size = new System.Drawing.Size(75, 23);
            this.bCreate.TabIndex = 22;
            this.bCreate.Text = StringResources.GetString(28392);
            this.bCreate.UseVisualStyleBackColor = true;
            this.bCreate.Click += new System.EventHandler(this.bCreate_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = StringResources.GetString(25127);
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmMain
            // 
            this.AcceptButton = this.bCreate;
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(451, 346);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.saveLoad1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(29986))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringResources.GetString(25107);
            this.ShowInTaskbar = true;
            this.Text = StringResources.GetString(25195);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gBGeneral.ResumeLayout(false);
            this.gBGeneral.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lURL;
        private System.Windows.Forms.Label lVer;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label iProgLabel;
        private System.Windows.Forms.ProgressBar iProg;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button bCreate;
        private System.Windows.Forms.GroupBox gBGeneral;
        private System.Windows.Forms.TextBox iEndRow;
        private System.Windows.Forms.TextBox iStartRow;
        private System.Windows.Forms.ComboBox iSheet;
        private System.Windows.Forms.Label lEndRow;
        private System.Windows.Forms.Label lRow;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btAddData;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox iAddData;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btRemove;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.ListBox lLBArrangedAttributes;
        private System.Windows.Forms.ListBox lBAttributes;
        private System.Windows.Forms.Label lSortedAttr;
        private System.Windows.Forms.Label lAttributes;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox attrTextBox7;
        private System.Windows.Forms.TextBox attrTextBox6;
        private System.Windows.Forms.TextBox attrTextBox5;
        private System.Windows.Forms.TextBox attrTextBox4;
        private System.Windows.Forms.TextBox attrTextBox3;
        private System.Windows.Forms.TextBox attrTextBox2;
        private System.Windows.Forms.TextBox attrTextBox1;
        #endregion
    }
}
