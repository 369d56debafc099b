/*
 * Edits one animal sighting and its ordered list of counted units in a modal dialog. LoadData
 * fetches or creates the Animal, binds the general fields to it through WinForms data binding,
 * embeds a FormObjectEmbedded for date and place, and loads files and user-defined data.
 * RefreshUnits then reads the unit rows, and ShowUnit rebinds the twenty unit controls to the
 * selected AnimalUnit. Every edit control reports to Changed, and WasChanged combines that flag
 * with the notes control and the embedded form. SaveData writes the animal, then the current unit,
 * then user-defined data. LoadData must run before the form is shown, because frm_emb and all
 * bindings are created there.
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
	/// Встреча с животными: вид, количество, расстояние и единицы учета (особи).
	/// </summary>
	public class FormSpecies : System.Windows.Forms.Form, ISightingForms
	{
		private System.Windows.Forms.TabControl tabControl_Animal;
		private System.Windows.Forms.TabPage tab_General;
		private System.Windows.Forms.TabPage tab_Units;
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
		private System.Windows.Forms.GroupBox group_Animal;
		private System.Windows.Forms.Label lab_Code;
		private System.Windows.Forms.TextBox txt_Code;
		private System.Windows.Forms.Label lab_Count;
		private System.Windows.Forms.ComboBox cmb_Count;
		private System.Windows.Forms.Label lab_ExactCount;
		private System.Windows.Forms.TextBox txt_ExactCount;
		private System.Windows.Forms.Label lab_Distance;
		private System.Windows.Forms.TextBox txt_Distance;
		private System.Windows.Forms.Label lab_DistanceUnits;
		private System.Windows.Forms.ComboBox cmb_DistanceUnits;
		private System.Windows.Forms.Label lab_Descr;
		private System.Windows.Forms.TextBox txt_Descr;
		private System.Windows.Forms.DataGrid grid_Units;
		private System.Windows.Forms.Button btn_AddUnit;
		private System.Windows.Forms.Button btn_RemoveUnit;
		private System.Windows.Forms.Button btn_UnitUp;
		private System.Windows.Forms.Button btn_UnitDown;
		private System.Windows.Forms.GroupBox group_Unit;
		private System.Windows.Forms.Label lab_UnitCount;
		private System.Windows.Forms.TextBox txt_UnitCount;
		private System.Windows.Forms.Label lab_Sex;
		private System.Windows.Forms.ComboBox cmb_Sex;
		private System.Windows.Forms.Label lab_Age;
		private System.Windows.Forms.TextBox txt_Age;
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
		private System.Windows.Forms.Label lab_UnitDescr;
		private System.Windows.Forms.TextBox txt_UnitDescr;
		private System.Windows.Forms.Label lab_Behaviour;
		private System.Windows.Forms.TextBox txt_Behaviour;
		private System.Windows.Forms.Label lab_Sounds;
		private System.Windows.Forms.TextBox txt_Sounds;
		private System.Windows.Forms.Label lab_Head;
		private System.Windows.Forms.TextBox txt_Head;
		private System.Windows.Forms.Label lab_Beak;
		private System.Windows.Forms.TextBox txt_Beak;
		private System.Windows.Forms.Label lab_Breast;
		private System.Windows.Forms.TextBox txt_Breast;
		private System.Windows.Forms.Label lab_Back;
		private System.Windows.Forms.TextBox txt_Back;
		private System.Windows.Forms.Label lab_Wings;
		private System.Windows.Forms.TextBox txt_Wings;
		private System.Windows.Forms.Label lab_Tail;
		private System.Windows.Forms.TextBox txt_Tail;
		private System.Windows.Forms.Label lab_Legs;
		private System.Windows.Forms.TextBox txt_Legs;
		private System.Windows.Forms.Label lab_Features;
		private System.Windows.Forms.TextBox txt_Features;
		private System.Windows.Forms.Button btn_Save;
		private System.Windows.Forms.Button btn_Close;
		private System.Windows.Forms.Button btn_Escape;
		private System.Windows.Forms.DataGridTableStyle style_Units;
		private System.Windows.Forms.DataGridTextBoxColumn col_Number;
		private System.Windows.Forms.DataGridTextBoxColumn col_UnitDescr;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Null until LoadData runs; WasChanged and Form_Load dereference it.
		/// </summary>
		private FormObjectEmbedded frm_emb = null;
		/// <summary>
		/// LoadData replaces this instance, and InitializeData binds only after that, so every
		/// binding points at the loaded or newly built sighting.
		/// </summary>
		private Animal animal = new Animal();
		// Текущая единица учета и список единиц
		private AnimalUnit unit = null;
		/// <summary>
		/// Rows from GetAllAnimalUnits; ShowUnit and grid_Units_CurrentCellChanged read their
		/// animal_unit_guid column.
		/// </summary>
		private DataTable units = null;
		/// <summary>
		/// Parallel to unit_members: entry i here is bound to the property named at entry i there,
		/// so both arrays must keep the same order and length.
		/// </summary>
		private Control[] unit_boxes;
		private string[] unit_members = { "AnimalUnitsCount", "Sex", "Age", "AnimalWidth", "AnimalLength",
			"AnimalHeight", "SizeUnits", "AnimalWeight", "WeightUnits", "AnimalDescription", "Behaviour", "Sounds",
			"Head", "Beak", "Breast", "Back", "Wings", "Tail", "Legs", "Features" };
		/// <summary>
		/// Set after any successful SaveData and exposed through WasCreated.
		/// </summary>
		private bool was_created = false;
		private bool was_changed = false;

		public FormSpecies()
		{
			// BindUnits later reads CurrentUICulture.Name to choose between the _rus and _eng
			// display columns.
			System.Threading.Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
			InitializeComponent();
			// Built after InitializeComponent, since the controls are null before it runs.
			unit_boxes = new Control[] { txt_UnitCount, cmb_Sex, txt_Age, txt_Width, txt_Length,
				txt_Height, cmb_SizeUnits, txt_Weight, cmb_WeightUnits, txt_UnitDescr, txt_Behaviour, txt_Sounds,
				txt_Head, txt_Beak, txt_Breast, txt_Back, txt_Wings, txt_Tail, txt_Legs, txt_Features };
		}

		/// <summary>
		/// Открыть встречу; если ее нет в базе (или Guid пустой) - новая встреча записи
		/// с переданными датой и местом.
		/// </summary>
		public void LoadData(Guid AnimalGuid, Guid EntryGuid, DateTime EntryDate, Guid EntryPlaceGuid, string EntryPlaceType)
		{
			// GetAnimalByGuid may return null; an empty Guid is treated as a new sighting even if
			// a record comes back.
			animal = Animal.GetAnimalByGuid(AnimalGuid);
			if (animal == null || AnimalGuid == Guid.Empty)
			{
				animal = new Animal();
				// A non-empty Guid that was not found is kept, so the new sighting is saved under
				// the caller's id.
				if (AnimalGuid != Guid.Empty) animal.AnimalGuid = AnimalGuid;
				animal.EntryGuid = EntryGuid;
				animal.ObjectDateTime = EntryDate;
				animal.PlaceGuid = EntryPlaceGuid;
				animal.PlaceType = EntryPlaceType;
			}
			InitializeData();
			ctrl_Files.LoadData(animal.AnimalGuid);
			ctrl_UDD.LoadData("Animal", animal.AnimalGuid);

			// A Form can be added as a child control only with TopLevel false.
			frm_emb = new FormObjectEmbedded();
			frm_emb.TopLevel = false;
			tab_General.Controls.Add(frm_emb);
			frm_emb.Location = new Point(8, 8);
			frm_emb.BindDateTime(animal, "ObjectDateTime");
			frm_emb.BindPlace(animal, "PlaceGuid", "PlaceType");
			frm_emb.Show();
			RefreshUnits(0);
			// Загрузка правкой не считается.
			was_changed = false;
		}

		public bool WasCreated
		{
			get { return was_created; }
		}

		public bool WasChanged
		{
			// True if any of the three sources reports an edit; the setter pushes one value to all
			// three, so SaveData clears them together.
			get { return was_changed || ctrl_Notes.TextWasChanged || frm_emb.WasChanged; }
			set
			{
				was_changed = value;
				ctrl_Notes.TextWasChanged = value;
				frm_emb.WasChanged = value;
			}
		}

		/// <summary>
		/// Список единиц измерения в ComboBox (названия на языке интерфейса) и привязка
		/// к полю объекта, если он задан.
		/// </summary>
		internal static void BindUnits(ComboBox cmb, object units, string name_column, string value_column,
			object obj, string member)
		{
			// For example, name_column "Code" under ru-RU shows column "Code_rus"; every other
			// culture gets "Code_eng".
			cmb.DataSource = units;
			if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "ru-RU")
				cmb.DisplayMember = name_column + "_rus";
			else
				cmb.DisplayMember = name_column + "_eng";
			cmb.ValueMember = value_column;
			// With no object the combo only lists values; the unit combos are bound later in
			// ShowUnit.
			if (obj != null)
				cmb.DataBindings.Add("SelectedValue", obj, member);
		}

		/// <summary>
		/// Таблица выбора из кодов и названий.
		/// </summary>
		private static DataTable CodeTable(string[] codes)
		{
			DataTable table = new DataTable();
			table.Columns.AddRange(new DataColumn[] { new DataColumn("Code"), new DataColumn("Code_eng"), new DataColumn("Code_rus") });
			// Codes come in triples of code, English name and Russian name: nine strings give
			// three rows. A length that is not a multiple of three throws
			// IndexOutOfRangeException.
			for (int i = 0; i < codes.Length; i += 3)
				table.Rows.Add(new object[] { codes[i], codes[i + 1], codes[i + 2] });
			return table;
		}

		/// <summary>
		/// Привязки полей к встрече.
		/// </summary>
		private void InitializeData()
		{
			txt_Science.DataBindings.Add("Text", animal, "AnimalScienceName");
			txt_Common.DataBindings.Add("Text", animal, "AnimalCommon_Name");
			txt_Code.DataBindings.Add("Text", animal, "SpeciesCode");
			txt_ExactCount.DataBindings.Add("Text", animal, "AnimalsExactCount");
			txt_Distance.DataBindings.Add("Text", animal, "DistanceTo");
			txt_Descr.DataBindings.Add("Text", animal, "AnimalDescr");
			// S - одна особь (так создается новая встреча)
			BindUnits(cmb_Count, CodeTable(new string[] { "S", "Single", "Одна особь", "P", "Pair", "Пара",
				"G", "Group", "Группа", "", "", "" }), "Code", "Code", animal, "AnimalsCount");
			// Rows come from CommonData, which must supply Unit_name_rus, Unit_name_eng and Unit
			// columns.
			BindUnits(cmb_DistanceUnits, CommonData.FillIntervalUnits(), "Unit_name", "Unit", animal, "DistanceUnits");
			// Поля единицы учета привязываются в ShowUnit
			BindUnits(cmb_Sex, CodeTable(new string[] { "0", "Unknown", "Не определен", "M", "Male", "Самец",
				"F", "Female", "Самка" }), "Code", "Code", null, null);
			BindUnits(cmb_SizeUnits, CommonData.FillSizesUnits(), "size_name", "Unit", null, null);
			BindUnits(cmb_WeightUnits, CommonData.FillWeightUnits(), "WeightUnit_name", "WeightUnit", null, null);
			// rtf_Format turns a null AnimalNotes into an empty byte array before the notes
			// control receives it.
			Binding b = new Binding("RTFText", animal, "AnimalNotes");
			b.Format += new ConvertEventHandler(rtf_Format);
			ctrl_Notes.DataBindings.Add(b);
		}

		/// <summary>
		/// Перечитывает единицы учета и делает текущей строку index.
		/// </summary>
		private void RefreshUnits(int index)
		{
			// While unit is null, grid_Units_CurrentCellChanged does nothing, so resetting
			// DataSource below cannot save or reload a unit.
			unit = null;
			units = animal.GetAllAnimalUnits();
			grid_Units.DataSource = units;
			group_Unit.Enabled = units != null && units.Rows.Count > 0;
			// Пустая таблица с колонками падает в Mono при входе в нее (DataGrid.Edit).
			grid_Units.Enabled = group_Unit.Enabled;
			if (!group_Unit.Enabled)
				return;
			// Clamps the requested row: with 3 rows, index 3 becomes 2, and -1 becomes 0.
			if (index >= units.Rows.Count) index = units.Rows.Count - 1;
			if (index < 0) index = 0;
			// До показа формы строку задать нельзя (Mono); тогда текущая - первая.
			if (grid_Units.IsHandleCreated)
				grid_Units.CurrentRowIndex = index;
			ShowUnit(index);
		}

		/// <summary>
		/// Загружает единицу учета строки index и привязывает к ней поля.
		/// </summary>
		private void ShowUnit(int index)
		{
			if (units == null || index < 0 || index >= units.Rows.Count)
				return;
			// new Guid throws FormatException if the cell text is not a valid Guid.
			unit = AnimalUnit.GetUnitByGuid(new Guid(units.Rows[index]["animal_unit_guid"].ToString()));
			if (unit == null)
				return;
			for (int i = 0; i < unit_boxes.Length; i++)
			{
				// A control holds only one binding per property, so the previous unit's binding is
				// removed before the new one is added.
				unit_boxes[i].DataBindings.Clear();
				unit_boxes[i].DataBindings.Add(unit_boxes[i] is ComboBox ? "SelectedValue" : "Text", unit, unit_members[i]);
			}
		}

		private bool SaveUnit()
		{
			// No current unit counts as success, so SaveData can proceed when the list is empty.
			return unit == null || unit.SaveAnimalUnit();
		}

		/// <summary>
		/// Acts only when the selected row holds a different unit than the bound one. The old unit
		/// is saved first, because ShowUnit replaces unit and its in-memory edits would be lost.
		/// </summary>
		private void grid_Units_CurrentCellChanged(object sender, EventArgs e)
		{
			// Другая строка - другая единица учета; прежняя сохраняется.
			if (unit != null && units.Rows[grid_Units.CurrentRowIndex]["animal_unit_guid"].ToString() != unit.AnimalUnitGuid.ToString())
			{
				SaveUnit();
				ShowUnit(grid_Units.CurrentRowIndex);
			}
		}

		private void btn_AddUnit_Click(object sender, EventArgs e)
		{
			// Единицы учета ссылаются на встречу, поэтому сначала сохраняется она.
			if (!SaveData())
			{
				ShowMessage.SimpleError(LocalManager.GetString("UnknownError"));
				return;
			}
			AnimalUnit new_unit = new AnimalUnit();
			new_unit.AnimalGuid = animal.AnimalGuid;
			// Numbers continue from the row count: with 2 rows the new unit gets number 3.
			new_unit.AnimalUnitNumber = units.Rows.Count + 1;
			new_unit.SaveAnimalUnit();
			// The argument is the old row count, which equals the new unit's index after reload: 2
			// old rows put the new unit at index 2.
			RefreshUnits(units.Rows.Count);
		}

		private void btn_RemoveUnit_Click(object sender, EventArgs e)
		{
			if (unit == null)
				return;
			// The No button is the default, so pressing Enter does not delete.
			if (ShowMessage.Question(string.Format(LocalManager.GetString("DeleteItem"), unit.AnimalUnitNumber),
				MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.No)
				return;
			// Captured before the reload; RefreshUnits clamps it, so deleting the last row selects
			// the new last row.
			int index = grid_Units.CurrentRowIndex;
			animal.DeleteAnimalUnit(unit.AnimalUnitGuid, unit.AnimalUnitNumber);
			RefreshUnits(index);
		}

		private void btn_UnitUp_Click(object sender, EventArgs e)
		{
			// The character tells animal.MoveUnit the direction; the shift only checks bounds and
			// picks the row to select afterwards.
			MoveUnit('u', -1);
		}

		private void btn_UnitDown_Click(object sender, EventArgs e)
		{
			MoveUnit('d', 1);
		}

		/// <summary>
		/// Меняет единицу учета местами с соседней.
		/// </summary>
		private void MoveUnit(char direction, int shift)
		{
			if (unit == null)
				return;
			int index = grid_Units.CurrentRowIndex + shift;
			// Moving the first unit up or the last one down does nothing.
			if (index < 0 || index >= units.Rows.Count)
				return;
			// RefreshUnits reloads every unit from storage, so unsaved edits to the current unit
			// would otherwise be lost.
			SaveUnit();
			animal.MoveUnit(animal.AnimalGuid, unit.AnimalUnitNumber, direction);
			// Selects the moved unit at its new row: moving row 2 up selects row 1.
			RefreshUnits(index);
		}

		/// <summary>
		/// Every edit control's change event is wired to Changed. The table style's MappingName
		/// must match the TableName of the DataTable from GetAllAnimalUnits, or the grid shows its
		/// default columns instead of No and Description.
		/// </summary>
		private void InitializeComponent()
		{
			this.style_Units = new System.Windows.Forms.DataGridTableStyle();
			this.col_Number = new System.Windows.Forms.DataGridTextBoxColumn();
			this.col_UnitDescr = new System.Windows.Forms.DataGridTextBoxColumn();
			// Свойства заданы здесь же, без файла ресурсов
			this.tabControl_Animal = new System.Windows.Forms.TabControl();
			this.tab_General = new System.Windows.Forms.TabPage();
			this.tab_Units = new System.Windows.Forms.TabPage();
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
			this.group_Animal = new System.Windows.Forms.GroupBox();
			this.lab_Code = new System.Windows.Forms.Label();
			this.txt_Code = new System.Windows.Forms.TextBox();
			this.lab_Count = new System.Windows.Forms.Label();
			this.cmb_Count = new System.Windows.Forms.ComboBox();
			this.lab_ExactCount = new System.Windows.Forms.Label();
			this.txt_ExactCount = new System.Windows.Forms.TextBox();
			this.lab_Distance = new System.Windows.Forms.Label();
			this.txt_Distance = new System.Windows.Forms.TextBox();
			this.lab_DistanceUnits = new System.Windows.Forms.Label();
			this.cmb_DistanceUnits = new System.Windows.Forms.ComboBox();
			this.lab_Descr = new System.Windows.Forms.Label();
			this.txt_Descr = new System.Windows.Forms.TextBox();
			this.grid_Units = new System.Windows.Forms.DataGrid();
			this.btn_AddUnit = new System.Windows.Forms.Button();
			this.btn_RemoveUnit = new System.Windows.Forms.Button();
			this.btn_UnitUp = new System.Windows.Forms.Button();
			this.btn_UnitDown = new System.Windows.Forms.Button();
			this.group_Unit = new System.Windows.Forms.GroupBox();
			this.lab_UnitCount = new System.Windows.Forms.Label();
			this.txt_UnitCount = new System.Windows.Forms.TextBox();
			this.lab_Sex = new System.Windows.Forms.Label();
			this.cmb_Sex = new System.Windows.Forms.ComboBox();
			this.lab_Age = new System.Windows.Forms.Label();
			this.txt_Age = new System.Windows.Forms.TextBox();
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
			this.lab_UnitDescr = new System.Windows.Forms.Label();
			this.txt_UnitDescr = new System.Windows.Forms.TextBox();
			this.lab_Behaviour = new System.Windows.Forms.Label();
			this.txt_Behaviour = new System.Windows.Forms.TextBox();
			this.lab_Sounds = new System.Windows.Forms.Label();
			this.txt_Sounds = new System.Windows.Forms.TextBox();
			this.lab_Head = new System.Windows.Forms.Label();
			this.txt_Head = new System.Windows.Forms.TextBox();
			this.lab_Beak = new System.Windows.Forms.Label();
			this.txt_Beak = new System.Windows.Forms.TextBox();
			this.lab_Breast = new System.Windows.Forms.Label();
			this.txt_Breast = new System.Windows.Forms.TextBox();
			this.lab_Back = new System.Windows.Forms.Label();
			this.txt_Back = new System.Windows.Forms.TextBox();
			this.lab_Wings = new System.Windows.Forms.Label();
			this.txt_Wings = new System.Windows.Forms.TextBox();
			this.lab_Tail = new System.Windows.Forms.Label();
			this.txt_Tail = new System.Windows.Forms.TextBox();
			this.lab_Legs = new System.Windows.Forms.Label();
			this.txt_Legs = new System.Windows.Forms.TextBox();
			this.lab_Features = new System.Windows.Forms.Label();
			this.txt_Features = new System.Windows.Forms.TextBox();
			this.btn_Save = new System.Windows.Forms.Button();
			this.btn_Close = new System.Windows.Forms.Button();
			this.btn_Escape = new System.Windows.Forms.Button();
			this.tabControl_Animal.SuspendLayout();
			this.tab_General.SuspendLayout();
			this.tab_Units.SuspendLayout();
			this.tab_Notes.SuspendLayout();
			this.tab_Files.SuspendLayout();
			this.tab_UDD.SuspendLayout();
			this.group_Species.SuspendLayout();
			this.group_Animal.SuspendLayout();
			this.group_Unit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_Units)).BeginInit();
			this.SuspendLayout();
			// tabControl_Animal
			this.tabControl_Animal.Controls.Add(this.tab_General);
			this.tabControl_Animal.Controls.Add(this.tab_Units);
			this.tabControl_Animal.Controls.Add(this.tab_Notes);
			this.tabControl_Animal.Controls.Add(this.tab_Files);
			this.tabControl_Animal.Controls.Add(this.tab_UDD);
			this.tabControl_Animal.Location = new System.Drawing.Point(8, 8);
			this.tabControl_Animal.Name = "tabControl_Animal";
			this.tabControl_Animal.Size = new System.Drawing.Size(704, 536);
			this.tabControl_Animal.TabIndex = 0;
			// tab_General
			this.tab_General.Controls.Add(this.group_Species);
			this.tab_General.Controls.Add(this.group_Animal);
			this.tab_General.Name = "tab_General";
			this.tab_General.TabIndex = 0;
			this.tab_General.Text = "General";
			// tab_Units
			this.tab_Units.Controls.Add(this.grid_Units);
			this.tab_Units.Controls.Add(this.btn_AddUnit);
			this.tab_Units.Controls.Add(this.btn_RemoveUnit);
			this.tab_Units.Controls.Add(this.btn_UnitUp);
			this.tab_Units.Controls.Add(this.btn_UnitDown);
			this.tab_Units.Controls.Add(this.group_Unit);
			this.tab_Units.Name = "tab_Units";
			this.tab_Units.TabIndex = 1;
			this.tab_Units.Text = "Units";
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
			// group_Animal
			this.group_Animal.Controls.Add(this.lab_Code);
			this.group_Animal.Controls.Add(this.txt_Code);
			this.group_Animal.Controls.Add(this.lab_Count);
			this.group_Animal.Controls.Add(this.cmb_Count);
			this.group_Animal.Controls.Add(this.lab_ExactCount);
			this.group_Animal.Controls.Add(this.txt_ExactCount);
			this.group_Animal.Controls.Add(this.lab_Distance);
			this.group_Animal.Controls.Add(this.txt_Distance);
			this.group_Animal.Controls.Add(this.lab_DistanceUnits);
			this.group_Animal.Controls.Add(this.cmb_DistanceUnits);
			this.group_Animal.Controls.Add(this.lab_Descr);
			this.group_Animal.Controls.Add(this.txt_Descr);
			this.group_Animal.Location = new System.Drawing.Point(8, 200);
			this.group_Animal.Name = "group_Animal";
			this.group_Animal.Size = new System.Drawing.Size(680, 196);
			this.group_Animal.TabIndex = 1;
			this.group_Animal.Text = "Sighting";
			// lab_Code
			this.lab_Code.Location = new System.Drawing.Point(8, 24);
			this.lab_Code.Name = "lab_Code";
			this.lab_Code.Size = new System.Drawing.Size(112, 16);
			this.lab_Code.Text = "Species code:";
			// txt_Code
			this.txt_Code.Location = new System.Drawing.Point(128, 21);
			this.txt_Code.Name = "txt_Code";
			this.txt_Code.Size = new System.Drawing.Size(120, 20);
			this.txt_Code.TabIndex = 0;
			this.txt_Code.TextChanged += new System.EventHandler(this.Changed);
			// lab_Count
			this.lab_Count.Location = new System.Drawing.Point(264, 24);
			this.lab_Count.Name = "lab_Count";
			this.lab_Count.Size = new System.Drawing.Size(56, 16);
			this.lab_Count.Text = "Count:";
			// cmb_Count
			this.cmb_Count.Location = new System.Drawing.Point(328, 21);
			this.cmb_Count.Name = "cmb_Count";
			this.cmb_Count.Size = new System.Drawing.Size(120, 20);
			this.cmb_Count.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_Count.TabIndex = 1;
			this.cmb_Count.SelectedValueChanged += new System.EventHandler(this.Changed);
			// lab_ExactCount
			this.lab_ExactCount.Location = new System.Drawing.Point(464, 24);
			this.lab_ExactCount.Name = "lab_ExactCount";
			this.lab_ExactCount.Size = new System.Drawing.Size(96, 16);
			this.lab_ExactCount.Text = "Exact count:";
			// txt_ExactCount
			this.txt_ExactCount.Location = new System.Drawing.Point(568, 21);
			this.txt_ExactCount.Name = "txt_ExactCount";
			this.txt_ExactCount.Size = new System.Drawing.Size(104, 20);
			this.txt_ExactCount.TabIndex = 2;
			this.txt_ExactCount.TextChanged += new System.EventHandler(this.Changed);
			// lab_Distance
			this.lab_Distance.Location = new System.Drawing.Point(8, 52);
			this.lab_Distance.Name = "lab_Distance";
			this.lab_Distance.Size = new System.Drawing.Size(112, 16);
			this.lab_Distance.Text = "Distance to:";
			// txt_Distance
			this.txt_Distance.Location = new System.Drawing.Point(128, 49);
			this.txt_Distance.Name = "txt_Distance";
			this.txt_Distance.Size = new System.Drawing.Size(72, 20);
			this.txt_Distance.TabIndex = 3;
			this.txt_Distance.TextChanged += new System.EventHandler(this.Changed);
			// lab_DistanceUnits
			this.lab_DistanceUnits.Location = new System.Drawing.Point(208, 52);
			this.lab_DistanceUnits.Name = "lab_DistanceUnits";
			this.lab_DistanceUnits.Size = new System.Drawing.Size(80, 16);
			this.lab_DistanceUnits.Text = "Units:";
			// cmb_DistanceUnits
			this.cmb_DistanceUnits.Location = new System.Drawing.Point(296, 49);
			this.cmb_DistanceUnits.Name = "cmb_DistanceUnits";
			this.cmb_DistanceUnits.Size = new System.Drawing.Size(160, 20);
			this.cmb_DistanceUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_DistanceUnits.TabIndex = 4;
			this.cmb_DistanceUnits.SelectedValueChanged += new System.EventHandler(this.Changed);
			// lab_Descr
			this.lab_Descr.Location = new System.Drawing.Point(8, 80);
			this.lab_Descr.Name = "lab_Descr";
			this.lab_Descr.Size = new System.Drawing.Size(112, 16);
			this.lab_Descr.Text = "Description:";
			// txt_Descr
			this.txt_Descr.Location = new System.Drawing.Point(128, 77);
			this.txt_Descr.Name = "txt_Descr";
			this.txt_Descr.Size = new System.Drawing.Size(544, 104);
			this.txt_Descr.Multiline = true;
			this.txt_Descr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txt_Descr.TabIndex = 5;
			this.txt_Descr.TextChanged += new System.EventHandler(this.Changed);
			// grid_Units
			this.grid_Units.Location = new System.Drawing.Point(8, 8);
			this.grid_Units.Name = "grid_Units";
			this.grid_Units.Size = new System.Drawing.Size(560, 120);
			this.grid_Units.AllowSorting = false;
			this.grid_Units.CaptionVisible = false;
			this.grid_Units.ReadOnly = true;
			this.grid_Units.DataMember = "";
			this.grid_Units.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.grid_Units.TabIndex = 0;
			this.grid_Units.CurrentCellChanged += new System.EventHandler(this.grid_Units_CurrentCellChanged);
			// btn_AddUnit
			this.btn_AddUnit.Location = new System.Drawing.Point(576, 8);
			this.btn_AddUnit.Name = "btn_AddUnit";
			this.btn_AddUnit.Size = new System.Drawing.Size(112, 26);
			this.btn_AddUnit.TabIndex = 1;
			this.btn_AddUnit.Text = "Add";
			this.btn_AddUnit.Click += new System.EventHandler(this.btn_AddUnit_Click);
			// btn_RemoveUnit
			this.btn_RemoveUnit.Location = new System.Drawing.Point(576, 38);
			this.btn_RemoveUnit.Name = "btn_RemoveUnit";
			this.btn_RemoveUnit.Size = new System.Drawing.Size(112, 26);
			this.btn_RemoveUnit.TabIndex = 2;
			this.btn_RemoveUnit.Text = "Remove";
			this.btn_RemoveUnit.Click += new System.EventHandler(this.btn_RemoveUnit_Click);
			// btn_UnitUp
			this.btn_UnitUp.Location = new System.Drawing.Point(576, 68);
			this.btn_UnitUp.Name = "btn_UnitUp";
			this.btn_UnitUp.Size = new System.Drawing.Size(112, 26);
			this.btn_UnitUp.TabIndex = 3;
			this.btn_UnitUp.Text = "Up";
			this.btn_UnitUp.Click += new System.EventHandler(this.btn_UnitUp_Click);
			// btn_UnitDown
			this.btn_UnitDown.Location = new System.Drawing.Point(576, 98);
			this.btn_UnitDown.Name = "btn_UnitDown";
			this.btn_UnitDown.Size = new System.Drawing.Size(112, 26);
			this.btn_UnitDown.TabIndex = 4;
			this.btn_UnitDown.Text = "Down";
			this.btn_UnitDown.Click += new System.EventHandler(this.btn_UnitDown_Click);
			// group_Unit
			this.group_Unit.Controls.Add(this.lab_UnitCount);
			this.group_Unit.Controls.Add(this.txt_UnitCount);
			this.group_Unit.Controls.Add(this.lab_Sex);
			this.group_Unit.Controls.Add(this.cmb_Sex);
			this.group_Unit.Controls.Add(this.lab_Age);
			this.group_Unit.Controls.Add(this.txt_Age);
			this.group_Unit.Controls.Add(this.lab_Width);
			this.group_Unit.Controls.Add(this.txt_Width);
			this.group_Unit.Controls.Add(this.lab_Length);
			this.group_Unit.Controls.Add(this.txt_Length);
			this.group_Unit.Controls.Add(this.lab_Height);
			this.group_Unit.Controls.Add(this.txt_Height);
			this.group_Unit.Controls.Add(this.lab_SizeUnits);
			this.group_Unit.Controls.Add(this.cmb_SizeUnits);
			this.group_Unit.Controls.Add(this.lab_Weight);
			this.group_Unit.Controls.Add(this.txt_Weight);
			this.group_Unit.Controls.Add(this.lab_WeightUnits);
			this.group_Unit.Controls.Add(this.cmb_WeightUnits);
			this.group_Unit.Controls.Add(this.lab_UnitDescr);
			this.group_Unit.Controls.Add(this.txt_UnitDescr);
			this.group_Unit.Controls.Add(this.lab_Behaviour);
			this.group_Unit.Controls.Add(this.txt_Behaviour);
			this.group_Unit.Controls.Add(this.lab_Sounds);
			this.group_Unit.Controls.Add(this.txt_Sounds);
			this.group_Unit.Controls.Add(this.lab_Head);
			this.group_Unit.Controls.Add(this.txt_Head);
			this.group_Unit.Controls.Add(this.lab_Beak);
			this.group_Unit.Controls.Add(this.txt_Beak);
			this.group_Unit.Controls.Add(this.lab_Breast);
			this.group_Unit.Controls.Add(this.txt_Breast);
			this.group_Unit.Controls.Add(this.lab_Back);
			this.group_Unit.Controls.Add(this.txt_Back);
			this.group_Unit.Controls.Add(this.lab_Wings);
			this.group_Unit.Controls.Add(this.txt_Wings);
			this.group_Unit.Controls.Add(this.lab_Tail);
			this.group_Unit.Controls.Add(this.txt_Tail);
			this.group_Unit.Controls.Add(this.lab_Legs);
			this.group_Unit.Controls.Add(this.txt_Legs);
			this.group_Unit.Controls.Add(this.lab_Features);
			this.group_Unit.Controls.Add(this.txt_Features);
			this.group_Unit.Location = new System.Drawing.Point(8, 136);
			this.group_Unit.Name = "group_Unit";
			this.group_Unit.Size = new System.Drawing.Size(680, 340);
			this.group_Unit.TabIndex = 5;
			this.group_Unit.Text = "Unit";
			// lab_UnitCount
			this.lab_UnitCount.Location = new System.Drawing.Point(8, 24);
			this.lab_UnitCount.Name = "lab_UnitCount";
			this.lab_UnitCount.Size = new System.Drawing.Size(112, 16);
			this.lab_UnitCount.Text = "Count:";
			// txt_UnitCount
			this.txt_UnitCount.Location = new System.Drawing.Point(128, 21);
			this.txt_UnitCount.Name = "txt_UnitCount";
			this.txt_UnitCount.Size = new System.Drawing.Size(72, 20);
			this.txt_UnitCount.TabIndex = 0;
			this.txt_UnitCount.TextChanged += new System.EventHandler(this.Changed);
			// lab_Sex
			this.lab_Sex.Location = new System.Drawing.Point(208, 24);
			this.lab_Sex.Name = "lab_Sex";
			this.lab_Sex.Size = new System.Drawing.Size(80, 16);
			this.lab_Sex.Text = "Sex:";
			// cmb_Sex
			this.cmb_Sex.Location = new System.Drawing.Point(296, 21);
			this.cmb_Sex.Name = "cmb_Sex";
			this.cmb_Sex.Size = new System.Drawing.Size(120, 20);
			this.cmb_Sex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_Sex.TabIndex = 1;
			this.cmb_Sex.SelectedValueChanged += new System.EventHandler(this.Changed);
			// lab_Age
			this.lab_Age.Location = new System.Drawing.Point(424, 24);
			this.lab_Age.Name = "lab_Age";
			this.lab_Age.Size = new System.Drawing.Size(48, 16);
			this.lab_Age.Text = "Age:";
			// txt_Age
			this.txt_Age.Location = new System.Drawing.Point(480, 21);
			this.txt_Age.Name = "txt_Age";
			this.txt_Age.Size = new System.Drawing.Size(192, 20);
			this.txt_Age.TabIndex = 2;
			this.txt_Age.TextChanged += new System.EventHandler(this.Changed);
			// lab_Width
			this.lab_Width.Location = new System.Drawing.Point(8, 52);
			this.lab_Width.Name = "lab_Width";
			this.lab_Width.Size = new System.Drawing.Size(112, 16);
			this.lab_Width.Text = "Width:";
			// txt_Width
			this.txt_Width.Location = new System.Drawing.Point(128, 49);
			this.txt_Width.Name = "txt_Width";
			this.txt_Width.Size = new System.Drawing.Size(72, 20);
			this.txt_Width.TabIndex = 3;
			this.txt_Width.TextChanged += new System.EventHandler(this.Changed);
			// lab_Length
			this.lab_Length.Location = new System.Drawing.Point(208, 52);
			this.lab_Length.Name = "lab_Length";
			this.lab_Length.Size = new System.Drawing.Size(80, 16);
			this.lab_Length.Text = "Length:";
			// txt_Length
			this.txt_Length.Location = new System.Drawing.Point(296, 49);
			this.txt_Length.Name = "txt_Length";
			this.txt_Length.Size = new System.Drawing.Size(72, 20);
			this.txt_Length.TabIndex = 4;
			this.txt_Length.TextChanged += new System.EventHandler(this.Changed);
			// lab_Height
			this.lab_Height.Location = new System.Drawing.Point(376, 52);
			this.lab_Height.Name = "lab_Height";
			this.lab_Height.Size = new System.Drawing.Size(80, 16);
			this.lab_Height.Text = "Height:";
			// txt_Height
			this.txt_Height.Location = new System.Drawing.Point(464, 49);
			this.txt_Height.Name = "txt_Height";
			this.txt_Height.Size = new System.Drawing.Size(72, 20);
			this.txt_Height.TabIndex = 5;
			this.txt_Height.TextChanged += new System.EventHandler(this.Changed);
			// lab_SizeUnits
			this.lab_SizeUnits.Location = new System.Drawing.Point(536, 52);
			this.lab_SizeUnits.Name = "lab_SizeUnits";
			this.lab_SizeUnits.Size = new System.Drawing.Size(40, 16);
			this.lab_SizeUnits.Text = "Units:";
			// cmb_SizeUnits
			this.cmb_SizeUnits.Location = new System.Drawing.Point(584, 49);
			this.cmb_SizeUnits.Name = "cmb_SizeUnits";
			this.cmb_SizeUnits.Size = new System.Drawing.Size(88, 20);
			this.cmb_SizeUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_SizeUnits.TabIndex = 6;
			this.cmb_SizeUnits.SelectedValueChanged += new System.EventHandler(this.Changed);
			// lab_Weight
			this.lab_Weight.Location = new System.Drawing.Point(8, 80);
			this.lab_Weight.Name = "lab_Weight";
			this.lab_Weight.Size = new System.Drawing.Size(112, 16);
			this.lab_Weight.Text = "Weight:";
			// txt_Weight
			this.txt_Weight.Location = new System.Drawing.Point(128, 77);
			this.txt_Weight.Name = "txt_Weight";
			this.txt_Weight.Size = new System.Drawing.Size(72, 20);
			this.txt_Weight.TabIndex = 7;
			this.txt_Weight.TextChanged += new System.EventHandler(this.Changed);
			// lab_WeightUnits
			this.lab_WeightUnits.Location = new System.Drawing.Point(208, 80);
			this.lab_WeightUnits.Name = "lab_WeightUnits";
			this.lab_WeightUnits.Size = new System.Drawing.Size(80, 16);
			this.lab_WeightUnits.Text = "Units:";
			// cmb_WeightUnits
			this.cmb_WeightUnits.Location = new System.Drawing.Point(296, 77);
			this.cmb_WeightUnits.Name = "cmb_WeightUnits";
			this.cmb_WeightUnits.Size = new System.Drawing.Size(160, 20);
			this.cmb_WeightUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_WeightUnits.TabIndex = 8;
			this.cmb_WeightUnits.SelectedValueChanged += new System.EventHandler(this.Changed);
			// lab_UnitDescr
			this.lab_UnitDescr.Location = new System.Drawing.Point(8, 108);
			this.lab_UnitDescr.Name = "lab_UnitDescr";
			this.lab_UnitDescr.Size = new System.Drawing.Size(112, 16);
			this.lab_UnitDescr.Text = "Description:";
			// txt_UnitDescr
			this.txt_UnitDescr.Location = new System.Drawing.Point(128, 105);
			this.txt_UnitDescr.Name = "txt_UnitDescr";
			this.txt_UnitDescr.Size = new System.Drawing.Size(544, 40);
			this.txt_UnitDescr.Multiline = true;
			this.txt_UnitDescr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txt_UnitDescr.TabIndex = 9;
			this.txt_UnitDescr.TextChanged += new System.EventHandler(this.Changed);
			// lab_Behaviour
			this.lab_Behaviour.Location = new System.Drawing.Point(8, 156);
			this.lab_Behaviour.Name = "lab_Behaviour";
			this.lab_Behaviour.Size = new System.Drawing.Size(112, 16);
			this.lab_Behaviour.Text = "Behaviour:";
			// txt_Behaviour
			this.txt_Behaviour.Location = new System.Drawing.Point(128, 153);
			this.txt_Behaviour.Name = "txt_Behaviour";
			this.txt_Behaviour.Size = new System.Drawing.Size(544, 20);
			this.txt_Behaviour.TabIndex = 10;
			this.txt_Behaviour.TextChanged += new System.EventHandler(this.Changed);
			// lab_Sounds
			this.lab_Sounds.Location = new System.Drawing.Point(8, 184);
			this.lab_Sounds.Name = "lab_Sounds";
			this.lab_Sounds.Size = new System.Drawing.Size(112, 16);
			this.lab_Sounds.Text = "Sounds:";
			// txt_Sounds
			this.txt_Sounds.Location = new System.Drawing.Point(128, 181);
			this.txt_Sounds.Name = "txt_Sounds";
			this.txt_Sounds.Size = new System.Drawing.Size(544, 20);
			this.txt_Sounds.TabIndex = 11;
			this.txt_Sounds.TextChanged += new System.EventHandler(this.Changed);
			// lab_Head
			this.lab_Head.Location = new System.Drawing.Point(8, 212);
			this.lab_Head.Name = "lab_Head";
			this.lab_Head.Size = new System.Drawing.Size(112, 16);
			this.lab_Head.Text = "Head:";
			// txt_Head
			this.txt_Head.Location = new System.Drawing.Point(128, 209);
			this.txt_Head.Name = "txt_Head";
			this.txt_Head.Size = new System.Drawing.Size(200, 20);
			this.txt_Head.TabIndex = 12;
			this.txt_Head.TextChanged += new System.EventHandler(this.Changed);
			// lab_Beak
			this.lab_Beak.Location = new System.Drawing.Point(336, 212);
			this.lab_Beak.Name = "lab_Beak";
			this.lab_Beak.Size = new System.Drawing.Size(112, 16);
			this.lab_Beak.Text = "Beak:";
			// txt_Beak
			this.txt_Beak.Location = new System.Drawing.Point(456, 209);
			this.txt_Beak.Name = "txt_Beak";
			this.txt_Beak.Size = new System.Drawing.Size(216, 20);
			this.txt_Beak.TabIndex = 13;
			this.txt_Beak.TextChanged += new System.EventHandler(this.Changed);
			// lab_Breast
			this.lab_Breast.Location = new System.Drawing.Point(8, 240);
			this.lab_Breast.Name = "lab_Breast";
			this.lab_Breast.Size = new System.Drawing.Size(112, 16);
			this.lab_Breast.Text = "Breast:";
			// txt_Breast
			this.txt_Breast.Location = new System.Drawing.Point(128, 237);
			this.txt_Breast.Name = "txt_Breast";
			this.txt_Breast.Size = new System.Drawing.Size(200, 20);
			this.txt_Breast.TabIndex = 14;
			this.txt_Breast.TextChanged += new System.EventHandler(this.Changed);
			// lab_Back
			this.lab_Back.Location = new System.Drawing.Point(336, 240);
			this.lab_Back.Name = "lab_Back";
			this.lab_Back.Size = new System.Drawing.Size(112, 16);
			this.lab_Back.Text = "Back:";
			// txt_Back
			this.txt_Back.Location = new System.Drawing.Point(456, 237);
			this.txt_Back.Name = "txt_Back";
			this.txt_Back.Size = new System.Drawing.Size(216, 20);
			this.txt_Back.TabIndex = 15;
			this.txt_Back.TextChanged += new System.EventHandler(this.Changed);
			// lab_Wings
			this.lab_Wings.Location = new System.Drawing.Point(8, 268);
			this.lab_Wings.Name = "lab_Wings";
			this.lab_Wings.Size = new System.Drawing.Size(112, 16);
			this.lab_Wings.Text = "Wings:";
			// txt_Wings
			this.txt_Wings.Location = new System.Drawing.Point(128, 265);
			this.txt_Wings.Name = "txt_Wings";
			this.txt_Wings.Size = new System.Drawing.Size(200, 20);
			this.txt_Wings.TabIndex = 16;
			this.txt_Wings.TextChanged += new System.EventHandler(this.Changed);
			// lab_Tail
			this.lab_Tail.Location = new System.Drawing.Point(336, 268);
			this.lab_Tail.Name = "lab_Tail";
			this.lab_Tail.Size = new System.Drawing.Size(112, 16);
			this.lab_Tail.Text = "Tail:";
			// txt_Tail
			this.txt_Tail.Location = new System.Drawing.Point(456, 265);
			this.txt_Tail.Name = "txt_Tail";
			this.txt_Tail.Size = new System.Drawing.Size(216, 20);
			this.txt_Tail.TabIndex = 17;
			this.txt_Tail.TextChanged += new System.EventHandler(this.Changed);
			// lab_Legs
			this.lab_Legs.Location = new System.Drawing.Point(8, 296);
			this.lab_Legs.Name = "lab_Legs";
			this.lab_Legs.Size = new System.Drawing.Size(112, 16);
			this.lab_Legs.Text = "Legs:";
			// txt_Legs
			this.txt_Legs.Location = new System.Drawing.Point(128, 293);
			this.txt_Legs.Name = "txt_Legs";
			this.txt_Legs.Size = new System.Drawing.Size(200, 20);
			this.txt_Legs.TabIndex = 18;
			this.txt_Legs.TextChanged += new System.EventHandler(this.Changed);
			// lab_Features
			this.lab_Features.Location = new System.Drawing.Point(336, 296);
			this.lab_Features.Name = "lab_Features";
			this.lab_Features.Size = new System.Drawing.Size(112, 16);
			this.lab_Features.Text = "Features:";
			// txt_Features
			this.txt_Features.Location = new System.Drawing.Point(456, 293);
			this.txt_Features.Name = "txt_Features";
			this.txt_Features.Size = new System.Drawing.Size(216, 20);
			this.txt_Features.TabIndex = 19;
			this.txt_Features.TextChanged += new System.EventHandler(this.Changed);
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
			// FormSpecies
			this.AcceptButton = this.btn_Close;
			this.CancelButton = this.btn_Escape;
			this.ClientSize = new System.Drawing.Size(720, 590);
			this.Controls.Add(this.tabControl_Animal);
			this.Controls.Add(this.btn_Save);
			this.Controls.Add(this.btn_Close);
			this.Controls.Add(this.btn_Escape);
			this.Name = "FormSpecies";
			this.Text = "Animal";
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Closed += new System.EventHandler(this.Form_Closed);
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.grid_Units)).EndInit();
			this.tabControl_Animal.ResumeLayout(false);
			this.tab_General.ResumeLayout(false);
			this.tab_Units.ResumeLayout(false);
			this.tab_Notes.ResumeLayout(false);
			this.tab_Files.ResumeLayout(false);
			this.tab_UDD.ResumeLayout(false);
			this.group_Species.ResumeLayout(false);
			this.group_Animal.ResumeLayout(false);
			this.group_Unit.ResumeLayout(false);
			this.ResumeLayout(false);
			// style_Units
			this.style_Units.DataGrid = this.grid_Units;
			this.style_Units.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
				this.col_Number, this.col_UnitDescr});
			this.style_Units.MappingName = "TableAnimalUnits";
			this.style_Units.ReadOnly = true;
			this.col_Number.HeaderText = "No";
			this.col_Number.MappingName = "ANIMAL_UNIT_NUMBER";
			this.col_Number.Width = 40;
			this.col_UnitDescr.HeaderText = "Description";
			this.col_UnitDescr.MappingName = "ANIMAL_DESCR";
			this.col_UnitDescr.Width = 460;
			this.grid_Units.TableStyles.Add(this.style_Units);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Loading data also fires these events, which is why LoadData resets was_changed
		/// afterwards.
		/// </summary>
		private void Changed(object sender, EventArgs e)
		{
			was_changed = true;
			UpdateManager.UpdateBindObject(sender);
		}

		private void rtf_Format(object sender, ConvertEventArgs e)
		{
			// A null note becomes an empty array so the control always receives bytes.
			if (e.Value == null) e.Value = new byte[] { };
			else
			{
				try
				{
					// If the cast or the assignment throws, the bound value is replaced by an
					// empty array.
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
			// The name boxes themselves are passed, not their text, and the dialog result is not
			// checked here.
			form.LoadData(txt_Science, txt_Common, "TBL_ANIMAL_SPECIES", "LATIN_NAME", "COMMON_NAME");
			form.ShowDialog();
		}

		private bool SaveData()
		{
			// Pushes the notes control's binding so AnimalNotes is current before animal.Save.
			UpdateManager.UpdateBindObject(ctrl_Notes);
			// Short-circuits: the unit is saved only if the animal saved, and user-defined data
			// only if both did.
			if (animal.Save() && SaveUnit())
			{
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
				// btn_Close has DialogResult OK; resetting it to None keeps the dialog open after
				// a failed save.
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
			// Stores the files list view's layout and sort state when the dialog closes.
			ObjectState.SaveListViewState(ctrl_Files.LisViewClassName, ctrl_Files.ViewState, ctrl_Files.SortType);
		}
	}
}
