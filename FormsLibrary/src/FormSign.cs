/*
 * Edits one animal sign. LoadData loads or creates a Sign, binds its text fields and unit lists,
 * and loads the files and additional data. It also embeds a FormObjectEmbedded on the General tab
 * for the date and place. Edits are tracked in three flags: was_changed, the notes control and the
 * embedded form. WasChanged combines them. SaveData writes the sign, then the additional data,
 * then clears all three flags. LoadData must run before the form is shown, since WasChanged and
 * Form_Load use frm_emb.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;
using FieldDiaryData;

namespace FormsLibrary
{
	/// <summary>
	/// Следы жизнедеятельности животного: вид, тип, размеры, положение.
	/// </summary>
	public class FormSign : System.Windows.Forms.Form, ISightingForms
	{
		private System.Windows.Forms.TabControl tabControl_Sign;
		private System.Windows.Forms.TabPage tab_General;
		private System.Windows.Forms.TabPage tab_Notes;
		private System.Windows.Forms.TabPage tab_Files;
		private System.Windows.Forms.TabPage tab_UDD;
		private Controls_Notes.ControlNotes_v2 ctrl_Notes;
		private ControlFiles.Control_Files ctrl_Files;
		private UserDDControl.UDDControl ctrl_UDD;
		private System.Windows.Forms.GroupBox group_Species;
		private System.Windows.Forms.Label lab_Science;
		private System.Windows.Forms.TextBox txt_Science;
		private System.Windows.Forms.Label lab_Common;
		private System.Windows.Forms.TextBox txt_Common;
		private System.Windows.Forms.Button btn_Species;
		private System.Windows.Forms.GroupBox group_Sign;
		private System.Windows.Forms.Label lab_Type;
		private System.Windows.Forms.TextBox txt_Type;
		private System.Windows.Forms.Label lab_AnotherType;
		private System.Windows.Forms.TextBox txt_AnotherType;
		private System.Windows.Forms.Label lab_Descr;
		private System.Windows.Forms.TextBox txt_Descr;
		private System.Windows.Forms.Label lab_Width;
		private System.Windows.Forms.TextBox txt_Width;
		private System.Windows.Forms.Label lab_Length;
		private System.Windows.Forms.TextBox txt_Length;
		private System.Windows.Forms.Label lab_Height;
		private System.Windows.Forms.TextBox txt_Height;
		private System.Windows.Forms.Label lab_SizeUnits;
		private System.Windows.Forms.ComboBox cmb_SizeUnits;
		private System.Windows.Forms.Label lab_Weight;
		private System.Windows.Forms.TextBox txt_Weight;
		private System.Windows.Forms.Label lab_WeightUnits;
		private System.Windows.Forms.ComboBox cmb_WeightUnits;
		private System.Windows.Forms.Label lab_Position;
		private System.Windows.Forms.TextBox txt_Position;
		private System.Windows.Forms.Button btn_Save;
		private System.Windows.Forms.Button btn_Close;
		private System.Windows.Forms.Button btn_Escape;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stays null until LoadData creates it.
		/// </summary>
		private FormObjectEmbedded frm_emb = null;
		private Sign sign = new Sign();
		private bool was_created = false;
		private bool was_changed = false;

		public FormSign()
		{
			System.Threading.Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
			InitializeComponent();
		}

		/// <summary>
		/// Открыть след; если его нет в базе (или Guid пустой) - новый след записи
		/// с переданными датой и местом.
		/// </summary>
		public void LoadData(Guid SignGuid, Guid EntryGuid, DateTime EntryDate, Guid EntryPlaceGuid, string EntryPlaceType)
		{
			sign = Sign.GetSignByGuid(SignGuid);
			// An empty Guid always yields a new sign, even if a record was returned.
			if (sign == null || SignGuid == Guid.Empty)
			{
				sign = new Sign();
				// Keeps a non-empty requested Guid. Otherwise the new Sign keeps the Guid its
				// constructor gives it.
				if (SignGuid != Guid.Empty) sign.SignGuid = SignGuid;
				sign.EntryGuid = EntryGuid;
				// Date and place come from the entry only for a new sign. An existing sign keeps
				// its own.
				sign.ObjectDateTime = EntryDate;
				sign.PlaceGuid = EntryPlaceGuid;
				sign.PlaceType = EntryPlaceType;
			}
			// Binding fills the text boxes, whose TextChanged runs Changed and sets was_changed,
			// hence the reset at the end.
			InitializeData();
			// Runs after the sign is settled, so the files and additional data use its final Guid.
			ctrl_Files.LoadData(sign.SignGuid);
			ctrl_UDD.LoadData("Sign", sign.SignGuid);

			frm_emb = new FormObjectEmbedded();
			// A Form must stop being top-level before it can be added as a child control.
			frm_emb.TopLevel = false;
			tab_General.Controls.Add(frm_emb);
			frm_emb.Location = new Point(8, 8);
			frm_emb.BindDateTime(sign, "ObjectDateTime");
			frm_emb.BindPlace(sign, "PlaceGuid", "PlaceType");
			frm_emb.Show();
			// Загрузка правкой не считается.
			was_changed = false;
		}

		public bool WasCreated
		{
			get { return was_created; }
		}

		/// <summary>
		/// True if any of the three flags is set. The setter writes the same value to all three.
		/// </summary>
		public bool WasChanged
		{
			get { return was_changed || ctrl_Notes.TextWasChanged || frm_emb.WasChanged; }
			set
			{
				was_changed = value;
				ctrl_Notes.TextWasChanged = value;
				frm_emb.WasChanged = value;
			}
		}

		/// <summary>
		/// Привязки полей к следу.
		/// </summary>
		private void InitializeData()
		{
			txt_Science.DataBindings.Add("Text", sign, "AnimalScienceName");
			txt_Common.DataBindings.Add("Text", sign, "AnimalCommon_Name");
			txt_Type.DataBindings.Add("Text", sign, "SignType");
			txt_AnotherType.DataBindings.Add("Text", sign, "AnotherType");
			txt_Descr.DataBindings.Add("Text", sign, "SignDescr");
			txt_Width.DataBindings.Add("Text", sign, "SignWidth");
			txt_Length.DataBindings.Add("Text", sign, "SignLength");
			txt_Height.DataBindings.Add("Text", sign, "SignHeight");
			txt_Weight.DataBindings.Add("Text", sign, "SignWeight");
			txt_Position.DataBindings.Add("Text", sign, "SignPosition");
			FormSpecies.BindUnits(cmb_SizeUnits, CommonData.FillSizesUnits(), "size_name", "Unit", sign, "SizeUnits");
			FormSpecies.BindUnits(cmb_WeightUnits, CommonData.FillWeightUnits(), "WeightUnit_name", "WeightUnit", sign, "WeightUnits");
			Binding b = new Binding("RTFText", sign, "SignNotes");
			b.Format += new ConvertEventHandler(rtf_Format);
			ctrl_Notes.DataBindings.Add(b);
		}

		private void InitializeComponent()
		{
			// Свойства заданы здесь же, без файла ресурсов
			this.tabControl_Sign = new System.Windows.Forms.TabControl();
			this.tab_General = new System.Windows.Forms.TabPage();
			this.tab_Notes = new System.Windows.Forms.TabPage();
			this.tab_Files = new System.Windows.Forms.TabPage();
			this.tab_UDD = new System.Windows.Forms.TabPage();
			this.ctrl_Notes = new Controls_Notes.ControlNotes_v2();
			this.ctrl_Files = new ControlFiles.Control_Files();
			this.ctrl_UDD = new UserDDControl.UDDControl();
			this.group_Species = new System.Windows.Forms.GroupBox();
			this.lab_Science = new System.Windows.Forms.Label();
			this.txt_Science = new System.Windows.Forms.TextBox();
			this.lab_Common = new System.Windows.Forms.Label();
			this.txt_Common = new System.Windows.Forms.TextBox();
			this.btn_Species = new System.Windows.Forms.Button();
			this.group_Sign = new System.Windows.Forms.GroupBox();
			this.lab_Type = new System.Windows.Forms.Label();
			this.txt_Type = new System.Windows.Forms.TextBox();
			this.lab_AnotherType = new System.Windows.Forms.Label();
			this.txt_AnotherType = new System.Windows.Forms.TextBox();
			this.lab_Descr = new System.Windows.Forms.Label();
			this.txt_Descr = new System.Windows.Forms.TextBox();
			this.lab_Width = new System.Windows.Forms.Label();
			this.txt_Width = new System.Windows.Forms.TextBox();
			this.lab_Length = new System.Windows.Forms.Label();
			this.txt_Length = new System.Windows.Forms.TextBox();
			this.lab_Height = new System.Windows.Forms.Label();
			this.txt_Height = new System.Windows.Forms.TextBox();
			this.lab_SizeUnits = new System.Windows.Forms.Label();
			this.cmb_SizeUnits = new System.Windows.Forms.ComboBox();
			this.lab_Weight = new System.Windows.Forms.Label();
			this.txt_Weight = new System.Windows.Forms.TextBox();
			this.lab_WeightUnits = new System.Windows.Forms.Label();
			this.cmb_WeightUnits = new System.Windows.Forms.ComboBox();
			this.lab_Position = new System.Windows.Forms.Label();
			this.txt_Position = new System.Windows.Forms.TextBox();
			this.btn_Save = new System.Windows.Forms.Button();
			this.btn_Close = new System.Windows.Forms.Button();
			this.btn_Escape = new System.Windows.Forms.Button();
			this.tabControl_Sign.SuspendLayout();
			this.tab_General.SuspendLayout();
			this.tab_Notes.SuspendLayout();
			this.tab_Files.SuspendLayout();
			this.tab_UDD.SuspendLayout();
			this.group_Species.SuspendLayout();
			this.group_Sign.SuspendLayout();
			this.SuspendLayout();
			// tabControl_Sign
			this.tabControl_Sign.Controls.Add(this.tab_General);
			this.tabControl_Sign.Controls.Add(this.tab_Notes);
			this.tabControl_Sign.Controls.Add(this.tab_Files);
			this.tabControl_Sign.Controls.Add(this.tab_UDD);
			this.tabControl_Sign.Location = new System.Drawing.Point(8, 8);
			this.tabControl_Sign.Name = "tabControl_Sign";
			this.tabControl_Sign.Size = new System.Drawing.Size(704, 536);
			this.tabControl_Sign.TabIndex = 0;
			// tab_General
			this.tab_General.Controls.Add(this.group_Species);
			this.tab_General.Controls.Add(this.group_Sign);
			this.tab_General.Name = "tab_General";
			this.tab_General.TabIndex = 0;
			this.tab_General.Text = "General";
			// tab_Notes
			this.tab_Notes.Controls.Add(this.ctrl_Notes);
			this.tab_Notes.Name = "tab_Notes";
			this.tab_Notes.TabIndex = 1;
			this.tab_Notes.Text = "Notes";
			// tab_Files
			this.tab_Files.Controls.Add(this.ctrl_Files);
			this.tab_Files.Name = "tab_Files";
			this.tab_Files.TabIndex = 2;
			this.tab_Files.Text = "Files";
			// tab_UDD
			this.tab_UDD.Controls.Add(this.ctrl_UDD);
			this.tab_UDD.Name = "tab_UDD";
			this.tab_UDD.TabIndex = 3;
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
			// group_Species
			this.group_Species.Controls.Add(this.lab_Science);
			this.group_Species.Controls.Add(this.txt_Science);
			this.group_Species.Controls.Add(this.lab_Common);
			this.group_Species.Controls.Add(this.txt_Common);
			this.group_Species.Controls.Add(this.btn_Species);
			this.group_Species.Location = new System.Drawing.Point(8, 112);
			this.group_Species.Name = "group_Species";
			this.group_Species.Size = new System.Drawing.Size(680, 80);
			this.group_Species.TabIndex = 0;
			this.group_Species.Text = "Species";
			// lab_Science
			this.lab_Science.Location = new System.Drawing.Point(8, 24);
			this.lab_Science.Name = "lab_Science";
			this.lab_Science.Size = new System.Drawing.Size(112, 16);
			this.lab_Science.Text = "Latin name:";
			// txt_Science
			this.txt_Science.Location = new System.Drawing.Point(128, 21);
			this.txt_Science.Name = "txt_Science";
			this.txt_Science.Size = new System.Drawing.Size(432, 20);
			this.txt_Science.TabIndex = 0;
			this.txt_Science.TextChanged += new System.EventHandler(this.Changed);
			// lab_Common
			this.lab_Common.Location = new System.Drawing.Point(8, 52);
			this.lab_Common.Name = "lab_Common";
			this.lab_Common.Size = new System.Drawing.Size(112, 16);
			this.lab_Common.Text = "Common name:";
			// txt_Common
			this.txt_Common.Location = new System.Drawing.Point(128, 49);
			this.txt_Common.Name = "txt_Common";
			this.txt_Common.Size = new System.Drawing.Size(432, 20);
			this.txt_Common.TabIndex = 1;
			this.txt_Common.TextChanged += new System.EventHandler(this.Changed);
			// btn_Species
			this.btn_Species.Location = new System.Drawing.Point(576, 20);
			this.btn_Species.Name = "btn_Species";
			this.btn_Species.Size = new System.Drawing.Size(96, 50);
			this.btn_Species.TabIndex = 2;
			this.btn_Species.Text = "List...";
			this.btn_Species.Click += new System.EventHandler(this.btn_Species_Click);
			// group_Sign
			this.group_Sign.Controls.Add(this.lab_Type);
			this.group_Sign.Controls.Add(this.txt_Type);
			this.group_Sign.Controls.Add(this.lab_AnotherType);
			this.group_Sign.Controls.Add(this.txt_AnotherType);
			this.group_Sign.Controls.Add(this.lab_Descr);
			this.group_Sign.Controls.Add(this.txt_Descr);
			this.group_Sign.Controls.Add(this.lab_Width);
			this.group_Sign.Controls.Add(this.txt_Width);
			this.group_Sign.Controls.Add(this.lab_Length);
			this.group_Sign.Controls.Add(this.txt_Length);
			this.group_Sign.Controls.Add(this.lab_Height);
			this.group_Sign.Controls.Add(this.txt_Height);
			this.group_Sign.Controls.Add(this.lab_SizeUnits);
			this.group_Sign.Controls.Add(this.cmb_SizeUnits);
			this.group_Sign.Controls.Add(this.lab_Weight);
			this.group_Sign.Controls.Add(this.txt_Weight);
			this.group_Sign.Controls.Add(this.lab_WeightUnits);
			this.group_Sign.Controls.Add(this.cmb_WeightUnits);
			this.group_Sign.Controls.Add(this.lab_Position);
			this.group_Sign.Controls.Add(this.txt_Position);
			this.group_Sign.Location = new System.Drawing.Point(8, 200);
			this.group_Sign.Name = "group_Sign";
			this.group_Sign.Size = new System.Drawing.Size(680, 220);
			this.group_Sign.TabIndex = 1;
			this.group_Sign.Text = "Sign";
			// lab_Type
			this.lab_Type.Location = new System.Drawing.Point(8, 24);
			this.lab_Type.Name = "lab_Type";
			this.lab_Type.Size = new System.Drawing.Size(112, 16);
			this.lab_Type.Text = "Sign type:";
			// txt_Type
			this.txt_Type.Location = new System.Drawing.Point(128, 21);
			this.txt_Type.Name = "txt_Type";
			this.txt_Type.Size = new System.Drawing.Size(200, 20);
			this.txt_Type.TabIndex = 0;
			this.txt_Type.TextChanged += new System.EventHandler(this.Changed);
			// lab_AnotherType
			this.lab_AnotherType.Location = new System.Drawing.Point(336, 24);
			this.lab_AnotherType.Name = "lab_AnotherType";
			this.lab_AnotherType.Size = new System.Drawing.Size(112, 16);
			this.lab_AnotherType.Text = "Another type:";
			// txt_AnotherType
			this.txt_AnotherType.Location = new System.Drawing.Point(456, 21);
			this.txt_AnotherType.Name = "txt_AnotherType";
			this.txt_AnotherType.Size = new System.Drawing.Size(216, 20);
			this.txt_AnotherType.TabIndex = 1;
			this.txt_AnotherType.TextChanged += new System.EventHandler(this.Changed);
			// lab_Descr
			this.lab_Descr.Location = new System.Drawing.Point(8, 52);
			this.lab_Descr.Name = "lab_Descr";
			this.lab_Descr.Size = new System.Drawing.Size(112, 16);
			this.lab_Descr.Text = "Description:";
			// txt_Descr
			this.txt_Descr.Location = new System.Drawing.Point(128, 49);
			this.txt_Descr.Name = "txt_Descr";
			this.txt_Descr.Size = new System.Drawing.Size(544, 48);
			this.txt_Descr.Multiline = true;
			this.txt_Descr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txt_Descr.TabIndex = 2;
			this.txt_Descr.TextChanged += new System.EventHandler(this.Changed);
			// lab_Width
			this.lab_Width.Location = new System.Drawing.Point(8, 108);
			this.lab_Width.Name = "lab_Width";
			this.lab_Width.Size = new System.Drawing.Size(112, 16);
			this.lab_Width.Text = "Width:";
			// txt_Width
			this.txt_Width.Location = new System.Drawing.Point(128, 105);
			this.txt_Width.Name = "txt_Width";
			this.txt_Width.Size = new System.Drawing.Size(72, 20);
			this.txt_Width.TabIndex = 3;
			this.txt_Width.TextChanged += new System.EventHandler(this.Changed);
			// lab_Length
			this.lab_Length.Location = new System.Drawing.Point(208, 108);
			this.lab_Length.Name = "lab_Length";
			this.lab_Length.Size = new System.Drawing.Size(80, 16);
			this.lab_Length.Text = "Length:";
			// txt_Length
			this.txt_Length.Location = new System.Drawing.Point(296, 105);
			this.txt_Length.Name = "txt_Length";
			this.txt_Length.Size = new System.Drawing.Size(72, 20);
			this.txt_Length.TabIndex = 4;
			this.txt_Length.TextChanged += new System.EventHandler(this.Changed);
			// lab_Height
			this.lab_Height.Location = new System.Drawing.Point(376, 108);
			this.lab_Height.Name = "lab_Height";
			this.lab_Height.Size = new System.Drawing.Size(80, 16);
			this.lab_Height.Text = "Height:";
			// txt_Height
			this.txt_Height.Location = new System.Drawing.Point(464, 105);
			this.txt_Height.Name = "txt_Height";
			this.txt_Height.Size = new System.Drawing.Size(72, 20);
			this.txt_Height.TabIndex = 5;
			this.txt_Height.TextChanged += new System.EventHandler(this.Changed);
			// lab_SizeUnits
			this.lab_SizeUnits.Location = new System.Drawing.Point(536, 108);
			this.lab_SizeUnits.Name = "lab_SizeUnits";
			this.lab_SizeUnits.Size = new System.Drawing.Size(40, 16);
			this.lab_SizeUnits.Text = "Units:";
			// cmb_SizeUnits
			this.cmb_SizeUnits.Location = new System.Drawing.Point(584, 105);
			this.cmb_SizeUnits.Name = "cmb_SizeUnits";
			this.cmb_SizeUnits.Size = new System.Drawing.Size(88, 20);
			this.cmb_SizeUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_SizeUnits.TabIndex = 6;
			this.cmb_SizeUnits.SelectedValueChanged += new System.EventHandler(this.Changed);
			// lab_Weight
			this.lab_Weight.Location = new System.Drawing.Point(8, 136);
			this.lab_Weight.Name = "lab_Weight";
			this.lab_Weight.Size = new System.Drawing.Size(112, 16);
			this.lab_Weight.Text = "Weight:";
			// txt_Weight
			this.txt_Weight.Location = new System.Drawing.Point(128, 133);
			this.txt_Weight.Name = "txt_Weight";
			this.txt_Weight.Size = new System.Drawing.Size(72, 20);
			this.txt_Weight.TabIndex = 7;
			this.txt_Weight.TextChanged += new System.EventHandler(this.Changed);
			// lab_WeightUnits
			this.lab_WeightUnits.Location = new System.Drawing.Point(208, 136);
			this.lab_WeightUnits.Name = "lab_WeightUnits";
			this.lab_WeightUnits.Size = new System.Drawing.Size(80, 16);
			this.lab_WeightUnits.Text = "Units:";
			// cmb_WeightUnits
			this.cmb_WeightUnits.Location = new System.Drawing.Point(296, 133);
			this.cmb_WeightUnits.Name = "cmb_WeightUnits";
			this.cmb_WeightUnits.Size = new System.Drawing.Size(160, 20);
			this.cmb_WeightUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_WeightUnits.TabIndex = 8;
			this.cmb_WeightUnits.SelectedValueChanged += new System.EventHandler(this.Changed);
			// lab_Position
			this.lab_Position.Location = new System.Drawing.Point(8, 164);
			this.lab_Position.Name = "lab_Position";
			this.lab_Position.Size = new System.Drawing.Size(112, 16);
			this.lab_Position.Text = "Position:";
			// txt_Position
			this.txt_Position.Location = new System.Drawing.Point(128, 161);
			this.txt_Position.Name = "txt_Position";
			this.txt_Position.Size = new System.Drawing.Size(544, 48);
			this.txt_Position.Multiline = true;
			this.txt_Position.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txt_Position.TabIndex = 9;
			this.txt_Position.TextChanged += new System.EventHandler(this.Changed);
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
			// FormSign
			this.AcceptButton = this.btn_Close;
			this.CancelButton = this.btn_Escape;
			this.ClientSize = new System.Drawing.Size(720, 590);
			this.Controls.Add(this.tabControl_Sign);
			this.Controls.Add(this.btn_Save);
			this.Controls.Add(this.btn_Close);
			this.Controls.Add(this.btn_Escape);
			this.Name = "FormSign";
			this.Text = "Animal sign";
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Closed += new System.EventHandler(this.Form_Closed);
			this.Load += new System.EventHandler(this.Form_Load);
			this.tabControl_Sign.ResumeLayout(false);
			this.tab_General.ResumeLayout(false);
			this.tab_Notes.ResumeLayout(false);
			this.tab_Files.ResumeLayout(false);
			this.tab_UDD.ResumeLayout(false);
			this.group_Species.ResumeLayout(false);
			this.group_Sign.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Marks the form dirty and pushes the control's value into the bound sign.
		/// </summary>
		private void Changed(object sender, EventArgs e)
		{
			was_changed = true;
			UpdateManager.UpdateBindObject(sender);
		}

		private void rtf_Format(object sender, ConvertEventArgs e)
		{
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

		private void btn_Species_Click(object sender, EventArgs e)
		{
			FormSpeciesList form = new FormSpeciesList();
			// Hands over the two name boxes themselves plus table and column names. The dialog's
			// result is not checked.
			form.LoadData(txt_Science, txt_Common, "TBL_ANIMAL_SPECIES", "LATIN_NAME", "COMMON_NAME");
			form.ShowDialog();
		}

		private bool SaveData()
		{
			UpdateManager.UpdateBindObject(ctrl_Notes);
			// Unlike a route, no biotope is saved. Additional data is saved only after the sign
			// succeeds.
			if (sign.SaveSign())
			{
				ctrl_UDD.Save();
				was_created = true;
				// Clears all three flags, so a caller checking WasChanged sees no unsaved edits.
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
				DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// Load fires on first show, so frm_emb must already exist from LoadData.
		/// </summary>
		private void Form_Load(object sender, EventArgs e)
		{
			// Mono запрещает все открытые формы на время диалога, и встроенную тоже.
			frm_emb.Enabled = true;
		}

		private void Form_Closed(object sender, EventArgs e)
		{
			// Runs on every close, Cancel included, and stores the file list's view and sort.
			ObjectState.SaveListViewState(ctrl_Files.LisViewClassName, ctrl_Files.ViewState, ctrl_Files.SortType);
		}
	}
}
