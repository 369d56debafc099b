using System;
using System.Windows.Forms;
using CommonLibrary;

namespace FormsLibrary
{
    /// <summary>
    /// Вторая половина формы гнезда: разметка, кнопки, сохранение.
    /// </summary>
    public partial class FormNest
    {
        /// <summary>
        /// Разметка формы.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tt_Nest = new System.Windows.Forms.ToolTip(this.components);
            // Свойства заданы здесь же, без файла ресурсов
            this.tabControl_Nest = new System.Windows.Forms.TabControl();
            this.tab_General = new System.Windows.Forms.TabPage();
            this.tab_Nest = new System.Windows.Forms.TabPage();
            this.tab_Notes = new System.Windows.Forms.TabPage();
            this.tab_Files = new System.Windows.Forms.TabPage();
            this.tab_UDD = new System.Windows.Forms.TabPage();
            this.ctrl_Notes = new Controls_Notes.ControlNotes_v2();
            this.ctrl_Files = new ControlFiles.Control_Files();
            this.ctrl_UDD = new UserDDControl.UDDControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txt_Science = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txt_Common = new System.Windows.Forms.TextBox();
            this.btn_AnimalEdit = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Position = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_HeightAt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_UnitsAt = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Descr = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_Height = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_Diameter = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_WallWidth = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmb_SizeUnits = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_Weight = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmb_WeightUnits = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_EggsCount = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txt_Form = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_EggHeight = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_EggWidth = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmb_EggsSizeUnits = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_EggWeight = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmb_EggWeightUnits = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txt_Mark = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txt_PoultsCount = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txt_Age = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txt_PoultsDescr = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txt_Parents = new System.Windows.Forms.TextBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Escape = new System.Windows.Forms.Button();
            this.tabControl_Nest.SuspendLayout();
            this.tab_General.SuspendLayout();
            this.tab_Nest.SuspendLayout();
            this.tab_Notes.SuspendLayout();
            this.tab_Files.SuspendLayout();
            this.tab_UDD.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // tabControl_Nest
            this.tabControl_Nest.Controls.Add(this.tab_General);
            this.tabControl_Nest.Controls.Add(this.tab_Nest);
            this.tabControl_Nest.Controls.Add(this.tab_Notes);
            this.tabControl_Nest.Controls.Add(this.tab_Files);
            this.tabControl_Nest.Controls.Add(this.tab_UDD);
            this.tabControl_Nest.Location = new System.Drawing.Point(8, 8);
            this.tabControl_Nest.Name = "tabControl_Nest";
            this.tabControl_Nest.Size = new System.Drawing.Size(704, 536);
            this.tabControl_Nest.TabIndex = 0;
            // tab_General
            this.tab_General.Controls.Add(this.groupBox3);
            this.tab_General.Controls.Add(this.groupBox1);
            this.tab_General.Name = "tab_General";
            this.tab_General.TabIndex = 0;
            this.tab_General.Text = "General";
            // tab_Nest
            this.tab_Nest.Controls.Add(this.groupBox2);
            this.tab_Nest.Controls.Add(this.groupBox4);
            this.tab_Nest.Controls.Add(this.groupBox5);
            this.tab_Nest.Controls.Add(this.groupBox6);
            this.tab_Nest.Name = "tab_Nest";
            this.tab_Nest.TabIndex = 1;
            this.tab_Nest.Text = "Nest";
            // tab_Notes
            this.tab_Notes.Controls.Add(this.ctrl_Notes);
            this.tab_Notes.Name = "tab_Notes";
            this.tab_Notes.TabIndex = 2;
            this.tab_Notes.Text = "Notes";
            // tab_Files
            this.tab_Files.Controls.Add(this.ctrl_Files);
            this.tab_Files.Name = "tab_Files";
            this.tab_Files.TabIndex = 3;
            this.tab_Files.Text = "Files";
            // tab_UDD
            this.tab_UDD.Controls.Add(this.ctrl_UDD);
            this.tab_UDD.Name = "tab_UDD";
            this.tab_UDD.TabIndex = 4;
            this.tab_UDD.Text = "Additional";
            // ctrl_Notes
            this.ctrl_Notes.Name = "ctrl_Notes";
            this.ctrl_Notes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrl_Notes.TabIndex = 0;
            // ctrl_Files
            this.ctrl_Files.Name = "ctrl_Files";
            this.ctrl_Files.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrl_Files.TabIndex = 0;
            // ctrl_UDD
            this.ctrl_UDD.Name = "ctrl_UDD";
            this.ctrl_UDD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrl_UDD.TabIndex = 0;
            // groupBox3
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.txt_Science);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.txt_Common);
            this.groupBox3.Controls.Add(this.btn_AnimalEdit);
            this.groupBox3.Location = new System.Drawing.Point(8, 112);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(680, 80);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.Text = "Species";
            // label25
            this.label25.Location = new System.Drawing.Point(8, 24);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(112, 16);
            this.label25.Text = "Latin name:";
            // txt_Science
            this.txt_Science.Location = new System.Drawing.Point(128, 21);
            this.txt_Science.Name = "txt_Science";
            this.txt_Science.Size = new System.Drawing.Size(432, 20);
            this.txt_Science.TabIndex = 0;
            this.txt_Science.TextChanged += new System.EventHandler(this.Changed);
            // label26
            this.label26.Location = new System.Drawing.Point(8, 52);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(112, 16);
            this.label26.Text = "Common name:";
            // txt_Common
            this.txt_Common.Location = new System.Drawing.Point(128, 49);
            this.txt_Common.Name = "txt_Common";
            this.txt_Common.Size = new System.Drawing.Size(432, 20);
            this.txt_Common.TabIndex = 1;
            this.txt_Common.TextChanged += new System.EventHandler(this.Changed);
            // btn_AnimalEdit
            this.btn_AnimalEdit.Location = new System.Drawing.Point(576, 20);
            this.btn_AnimalEdit.Name = "btn_AnimalEdit";
            this.btn_AnimalEdit.Size = new System.Drawing.Size(96, 50);
            this.btn_AnimalEdit.TabIndex = 2;
            this.btn_AnimalEdit.Text = "List...";
            this.btn_AnimalEdit.Click += new System.EventHandler(this.btn_AnimalEdit_Click);
            // groupBox1
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_Position);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txt_HeightAt);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmb_UnitsAt);
            this.groupBox1.Location = new System.Drawing.Point(8, 200);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(680, 80);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.Text = "Nest site";
            // label2
            this.label2.Location = new System.Drawing.Point(8, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 16);
            this.label2.Text = "Position:";
            // txt_Position
            this.txt_Position.Location = new System.Drawing.Point(128, 21);
            this.txt_Position.Name = "txt_Position";
            this.txt_Position.Size = new System.Drawing.Size(544, 20);
            this.txt_Position.TabIndex = 0;
            this.txt_Position.TextChanged += new System.EventHandler(this.Changed);
            // label3
            this.label3.Location = new System.Drawing.Point(8, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 16);
            this.label3.Text = "Above ground:";
            // txt_HeightAt
            this.txt_HeightAt.Location = new System.Drawing.Point(128, 49);
            this.txt_HeightAt.Name = "txt_HeightAt";
            this.txt_HeightAt.Size = new System.Drawing.Size(72, 20);
            this.txt_HeightAt.TabIndex = 1;
            this.txt_HeightAt.TextChanged += new System.EventHandler(this.Changed);
            // label4
            this.label4.Location = new System.Drawing.Point(208, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 16);
            this.label4.Text = "Units:";
            // cmb_UnitsAt
            this.cmb_UnitsAt.Location = new System.Drawing.Point(296, 49);
            this.cmb_UnitsAt.Name = "cmb_UnitsAt";
            this.cmb_UnitsAt.Size = new System.Drawing.Size(160, 20);
            this.cmb_UnitsAt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_UnitsAt.TabIndex = 2;
            this.cmb_UnitsAt.SelectedValueChanged += new System.EventHandler(this.Changed);
            // groupBox2
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txt_Descr);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txt_Height);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txt_Diameter);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txt_WallWidth);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.cmb_SizeUnits);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txt_Weight);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.cmb_WeightUnits);
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(680, 136);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.Text = "Nest";
            // label1
            this.label1.Location = new System.Drawing.Point(8, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 16);
            this.label1.Text = "Description:";
            // txt_Descr
            this.txt_Descr.Location = new System.Drawing.Point(128, 21);
            this.txt_Descr.Name = "txt_Descr";
            this.txt_Descr.Size = new System.Drawing.Size(544, 48);
            this.txt_Descr.Multiline = true;
            this.txt_Descr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Descr.TabIndex = 0;
            this.txt_Descr.TextChanged += new System.EventHandler(this.Changed);
            // label5
            this.label5.Location = new System.Drawing.Point(8, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 16);
            this.label5.Text = "Height:";
            // txt_Height
            this.txt_Height.Location = new System.Drawing.Point(128, 77);
            this.txt_Height.Name = "txt_Height";
            this.txt_Height.Size = new System.Drawing.Size(72, 20);
            this.txt_Height.TabIndex = 1;
            this.txt_Height.TextChanged += new System.EventHandler(this.Changed);
            // label6
            this.label6.Location = new System.Drawing.Point(208, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 16);
            this.label6.Text = "Diameter:";
            // txt_Diameter
            this.txt_Diameter.Location = new System.Drawing.Point(296, 77);
            this.txt_Diameter.Name = "txt_Diameter";
            this.txt_Diameter.Size = new System.Drawing.Size(72, 20);
            this.txt_Diameter.TabIndex = 2;
            this.txt_Diameter.TextChanged += new System.EventHandler(this.Changed);
            // label7
            this.label7.Location = new System.Drawing.Point(376, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.Text = "Wall width:";
            // txt_WallWidth
            this.txt_WallWidth.Location = new System.Drawing.Point(464, 77);
            this.txt_WallWidth.Name = "txt_WallWidth";
            this.txt_WallWidth.Size = new System.Drawing.Size(72, 20);
            this.txt_WallWidth.TabIndex = 3;
            this.txt_WallWidth.TextChanged += new System.EventHandler(this.Changed);
            // label8
            this.label8.Location = new System.Drawing.Point(536, 80);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 16);
            this.label8.Text = "Units:";
            // cmb_SizeUnits
            this.cmb_SizeUnits.Location = new System.Drawing.Point(584, 77);
            this.cmb_SizeUnits.Name = "cmb_SizeUnits";
            this.cmb_SizeUnits.Size = new System.Drawing.Size(88, 20);
            this.cmb_SizeUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_SizeUnits.TabIndex = 4;
            this.cmb_SizeUnits.SelectedValueChanged += new System.EventHandler(this.Changed);
            // label10
            this.label10.Location = new System.Drawing.Point(8, 108);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(112, 16);
            this.label10.Text = "Weight:";
            // txt_Weight
            this.txt_Weight.Location = new System.Drawing.Point(128, 105);
            this.txt_Weight.Name = "txt_Weight";
            this.txt_Weight.Size = new System.Drawing.Size(72, 20);
            this.txt_Weight.TabIndex = 5;
            this.txt_Weight.TextChanged += new System.EventHandler(this.Changed);
            // label9
            this.label9.Location = new System.Drawing.Point(208, 108);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 16);
            this.label9.Text = "Units:";
            // cmb_WeightUnits
            this.cmb_WeightUnits.Location = new System.Drawing.Point(296, 105);
            this.cmb_WeightUnits.Name = "cmb_WeightUnits";
            this.cmb_WeightUnits.Size = new System.Drawing.Size(160, 20);
            this.cmb_WeightUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_WeightUnits.TabIndex = 6;
            this.cmb_WeightUnits.SelectedValueChanged += new System.EventHandler(this.Changed);
            // groupBox4
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.txt_EggsCount);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.txt_Form);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.txt_EggHeight);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.txt_EggWidth);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.cmb_EggsSizeUnits);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.txt_EggWeight);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.cmb_EggWeightUnits);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.txt_Mark);
            this.groupBox4.Location = new System.Drawing.Point(8, 152);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(680, 136);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.Text = "Eggs";
            // label14
            this.label14.Location = new System.Drawing.Point(8, 24);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(112, 16);
            this.label14.Text = "Count:";
            // txt_EggsCount
            this.txt_EggsCount.Location = new System.Drawing.Point(128, 21);
            this.txt_EggsCount.Name = "txt_EggsCount";
            this.txt_EggsCount.Size = new System.Drawing.Size(72, 20);
            this.txt_EggsCount.TabIndex = 0;
            this.txt_EggsCount.TextChanged += new System.EventHandler(this.Changed);
            // label17
            this.label17.Location = new System.Drawing.Point(208, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 16);
            this.label17.Text = "Form:";
            // txt_Form
            this.txt_Form.Location = new System.Drawing.Point(296, 21);
            this.txt_Form.Name = "txt_Form";
            this.txt_Form.Size = new System.Drawing.Size(376, 20);
            this.txt_Form.TabIndex = 1;
            this.txt_Form.TextChanged += new System.EventHandler(this.Changed);
            // label13
            this.label13.Location = new System.Drawing.Point(8, 52);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(112, 16);
            this.label13.Text = "Height:";
            // txt_EggHeight
            this.txt_EggHeight.Location = new System.Drawing.Point(128, 49);
            this.txt_EggHeight.Name = "txt_EggHeight";
            this.txt_EggHeight.Size = new System.Drawing.Size(72, 20);
            this.txt_EggHeight.TabIndex = 2;
            this.txt_EggHeight.TextChanged += new System.EventHandler(this.Changed);
            // label12
            this.label12.Location = new System.Drawing.Point(208, 52);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 16);
            this.label12.Text = "Max width:";
            // txt_EggWidth
            this.txt_EggWidth.Location = new System.Drawing.Point(296, 49);
            this.txt_EggWidth.Name = "txt_EggWidth";
            this.txt_EggWidth.Size = new System.Drawing.Size(72, 20);
            this.txt_EggWidth.TabIndex = 3;
            this.txt_EggWidth.TextChanged += new System.EventHandler(this.Changed);
            // label11
            this.label11.Location = new System.Drawing.Point(376, 52);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 16);
            this.label11.Text = "Units:";
            // cmb_EggsSizeUnits
            this.cmb_EggsSizeUnits.Location = new System.Drawing.Point(464, 49);
            this.cmb_EggsSizeUnits.Name = "cmb_EggsSizeUnits";
            this.cmb_EggsSizeUnits.Size = new System.Drawing.Size(160, 20);
            this.cmb_EggsSizeUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_EggsSizeUnits.TabIndex = 4;
            this.cmb_EggsSizeUnits.SelectedValueChanged += new System.EventHandler(this.Changed);
            // label16
            this.label16.Location = new System.Drawing.Point(8, 80);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(112, 16);
            this.label16.Text = "Weight:";
            // txt_EggWeight
            this.txt_EggWeight.Location = new System.Drawing.Point(128, 77);
            this.txt_EggWeight.Name = "txt_EggWeight";
            this.txt_EggWeight.Size = new System.Drawing.Size(72, 20);
            this.txt_EggWeight.TabIndex = 5;
            this.txt_EggWeight.TextChanged += new System.EventHandler(this.Changed);
            // label15
            this.label15.Location = new System.Drawing.Point(208, 80);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 16);
            this.label15.Text = "Units:";
            // cmb_EggWeightUnits
            this.cmb_EggWeightUnits.Location = new System.Drawing.Point(296, 77);
            this.cmb_EggWeightUnits.Name = "cmb_EggWeightUnits";
            this.cmb_EggWeightUnits.Size = new System.Drawing.Size(160, 20);
            this.cmb_EggWeightUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_EggWeightUnits.TabIndex = 6;
            this.cmb_EggWeightUnits.SelectedValueChanged += new System.EventHandler(this.Changed);
            // label18
            this.label18.Location = new System.Drawing.Point(8, 108);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(112, 16);
            this.label18.Text = "Marking:";
            // txt_Mark
            this.txt_Mark.Location = new System.Drawing.Point(128, 105);
            this.txt_Mark.Name = "txt_Mark";
            this.txt_Mark.Size = new System.Drawing.Size(544, 20);
            this.txt_Mark.TabIndex = 7;
            this.txt_Mark.TextChanged += new System.EventHandler(this.Changed);
            // groupBox5
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.txt_PoultsCount);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.txt_Age);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.txt_PoultsDescr);
            this.groupBox5.Location = new System.Drawing.Point(8, 296);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(680, 108);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.Text = "Poults";
            // label19
            this.label19.Location = new System.Drawing.Point(8, 24);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(112, 16);
            this.label19.Text = "Count:";
            // txt_PoultsCount
            this.txt_PoultsCount.Location = new System.Drawing.Point(128, 21);
            this.txt_PoultsCount.Name = "txt_PoultsCount";
            this.txt_PoultsCount.Size = new System.Drawing.Size(72, 20);
            this.txt_PoultsCount.TabIndex = 0;
            this.txt_PoultsCount.TextChanged += new System.EventHandler(this.Changed);
            // label20
            this.label20.Location = new System.Drawing.Point(208, 24);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(80, 16);
            this.label20.Text = "Age:";
            // txt_Age
            this.txt_Age.Location = new System.Drawing.Point(296, 21);
            this.txt_Age.Name = "txt_Age";
            this.txt_Age.Size = new System.Drawing.Size(72, 20);
            this.txt_Age.TabIndex = 1;
            this.txt_Age.TextChanged += new System.EventHandler(this.Changed);
            // label21
            this.label21.Location = new System.Drawing.Point(8, 52);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(112, 16);
            this.label21.Text = "Description:";
            // txt_PoultsDescr
            this.txt_PoultsDescr.Location = new System.Drawing.Point(128, 49);
            this.txt_PoultsDescr.Name = "txt_PoultsDescr";
            this.txt_PoultsDescr.Size = new System.Drawing.Size(544, 48);
            this.txt_PoultsDescr.Multiline = true;
            this.txt_PoultsDescr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_PoultsDescr.TabIndex = 2;
            this.txt_PoultsDescr.TextChanged += new System.EventHandler(this.Changed);
            // groupBox6
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.txt_Parents);
            this.groupBox6.Location = new System.Drawing.Point(8, 412);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(680, 64);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.Text = "Parents";
            // label22
            this.label22.Location = new System.Drawing.Point(8, 24);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(112, 16);
            this.label22.Text = "Behaviour:";
            // txt_Parents
            this.txt_Parents.Location = new System.Drawing.Point(128, 21);
            this.txt_Parents.Name = "txt_Parents";
            this.txt_Parents.Size = new System.Drawing.Size(544, 36);
            this.txt_Parents.Multiline = true;
            this.txt_Parents.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Parents.TabIndex = 0;
            this.txt_Parents.TextChanged += new System.EventHandler(this.Changed);
            // btn_Save
            this.btn_Save.Location = new System.Drawing.Point(8, 552);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(96, 28);
            this.btn_Save.TabIndex = 1;
            this.btn_Save.Text = "Save";
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // btn_Close
            this.btn_Close.Location = new System.Drawing.Point(528, 552);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(88, 28);
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Close.TabIndex = 2;
            this.btn_Close.Text = "OK";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // btn_Escape
            this.btn_Escape.Location = new System.Drawing.Point(624, 552);
            this.btn_Escape.Name = "btn_Escape";
            this.btn_Escape.Size = new System.Drawing.Size(88, 28);
            this.btn_Escape.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Escape.TabIndex = 3;
            this.btn_Escape.Text = "Cancel";
            // FormNest
            this.AcceptButton = this.btn_Close;
            this.CancelButton = this.btn_Escape;
            this.ClientSize = new System.Drawing.Size(720, 590);
            this.Controls.Add(this.tabControl_Nest);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Escape);
            this.Name = "FormNest";
            this.Text = "Nest";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Closed += new System.EventHandler(this.Form_Closed);
            this.Load += new System.EventHandler(this.Form_Load);
            this.tabControl_Nest.ResumeLayout(false);
            this.tab_General.ResumeLayout(false);
            this.tab_Nest.ResumeLayout(false);
            this.tab_Notes.ResumeLayout(false);
            this.tab_Files.ResumeLayout(false);
            this.tab_UDD.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.ResumeLayout(false);
            this.tt_Nest.SetToolTip(this.btn_AnimalEdit, "Species list");
        }

        /// <summary>
        /// Были ли изменения (поля, заметки, дата и место).
        /// </summary>
        public bool WasChanged
        {
            // Нужна загрузка данных: frm_emb создается в LoadData.
            get { return was_changed || ctrl_Notes.TextWasChanged || frm_emb.WasChanged; }
            set
            {
                was_changed = value;
                ctrl_Notes.TextWasChanged = value;
                frm_emb.WasChanged = value;
            }
        }

        /// <summary>
        /// Правка поля переносится в гнездо сразу.
        /// </summary>
        private void Changed(object sender, EventArgs e)
        {
            was_changed = true;
            UpdateManager.UpdateBindObject(sender);
        }

        private void rtf_Format(object sender, ConvertEventArgs e)
        {
            // Пустые заметки показываются пустым массивом.
            if (e.Value == null) e.Value = new byte[] { };
            else
            {
                try
                {
                    ctrl_Notes.RTFText = (byte[])e.Value;
                }
                catch
                {
                    e.Value = new byte[] { };
                }
            }
        }

        /// <summary>
        /// Выбор вида из списка в поля названий.
        /// </summary>
        private void btn_AnimalEdit_Click(object sender, EventArgs e)
        {
            FormSpeciesList form = new FormSpeciesList();
            form.LoadData(txt_Science, txt_Common, "TBL_ANIMAL_SPECIES", "LATIN_NAME", "COMMON_NAME");
            form.ShowDialog();
        }

        private bool SaveData()
        {
            // Заметки не сообщают о правке: забираем их перед записью.
            UpdateManager.UpdateBindObject(ctrl_Notes);
            if (nest.SaveNest())
            {
                // Поля пользователя - только после самого гнезда.
                ctrl_UDD.Save();
                was_created = true;
                WasChanged = false;
                return true;
            }
            return false;
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            if (SaveData()) ShowMessage.SimpleInfo(LocalManager.GetString("DataSaved"));
            else ShowMessage.SimpleError(LocalManager.GetString("UnknownError"));
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            if (!SaveData())
            {
                ShowMessage.SimpleError(LocalManager.GetString("UnknownError"));
                // Форма остается открытой.
                DialogResult = DialogResult.None;
            }
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Mono запрещает все открытые формы на время диалога, и встроенную тоже.
            frm_emb.Enabled = true;
        }

        private void Form_Closed(object sender, EventArgs e)
        {
            FieldDiaryData.ObjectState.SaveListViewState(ctrl_Files.LisViewClassName, ctrl_Files.ViewState,
                ctrl_Files.SortType);
        }
    }
}
