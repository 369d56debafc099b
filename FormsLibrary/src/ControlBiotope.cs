/*
 * Edits a biotope and its ordered plant list inside a user control. LoadData fetches or creates
 * the biotope, fills the unit lists and binds the upper boxes to the biotope object through
 * parallel arrays of controls and member names. The plant grid is reloaded from the biotope, and
 * the current row's plant is bound the same way. Edits in bound boxes go through UpdateManager,
 * and the current plant is saved before any action that switches, moves or replaces it. Save
 * writes the biotope first, then the current plant.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonLibrary;
using FieldDiaryData;

namespace FormsLibrary
{
	/// <summary>
	/// Биотоп места (точки, трассы, площади) и список его растений.
	/// </summary>
	public class ControlBiotope : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox group_Biotope;
		private System.Windows.Forms.Label lab_Name;
		private System.Windows.Forms.TextBox txt_Name;
		private System.Windows.Forms.Label lab_Type;
		private System.Windows.Forms.TextBox txt_Type;
		private System.Windows.Forms.Label lab_Lux;
		private System.Windows.Forms.TextBox txt_Lux;
		private System.Windows.Forms.Label lab_Altitude;
		private System.Windows.Forms.TextBox txt_Altitude;
		private System.Windows.Forms.Label lab_Ground;
		private System.Windows.Forms.TextBox txt_Ground;
		private System.Windows.Forms.Label lab_OnSlope;
		private System.Windows.Forms.CheckBox chk_OnSlope;
		private System.Windows.Forms.Label lab_SlopeDirection;
		private System.Windows.Forms.ComboBox cmb_SlopeDirection;
		private System.Windows.Forms.Label lab_HeightUnits;
		private System.Windows.Forms.ComboBox cmb_HeightUnits;
		private System.Windows.Forms.Label lab_SlopeHeight;
		private System.Windows.Forms.TextBox txt_SlopeHeight;
		private System.Windows.Forms.Label lab_SlopeMax;
		private System.Windows.Forms.TextBox txt_SlopeMax;
		private System.Windows.Forms.Label lab_SlopeMin;
		private System.Windows.Forms.TextBox txt_SlopeMin;
		private System.Windows.Forms.Label lab_Landscape;
		private System.Windows.Forms.TextBox txt_Landscape;
		private System.Windows.Forms.Label lab_Biotopes;
		private System.Windows.Forms.ComboBox cmb_Biotopes;
		private System.Windows.Forms.Button btn_Clone;
		private System.Windows.Forms.GroupBox group_Plants;
		private System.Windows.Forms.DataGrid grid_Plants;
		private System.Windows.Forms.Button btn_AddPlant;
		private System.Windows.Forms.Button btn_RemovePlant;
		private System.Windows.Forms.Button btn_PlantUp;
		private System.Windows.Forms.Button btn_PlantDown;
		private System.Windows.Forms.Label lab_Latin;
		private System.Windows.Forms.TextBox txt_Latin;
		private System.Windows.Forms.Label lab_PlantCommon;
		private System.Windows.Forms.TextBox txt_PlantCommon;
		private System.Windows.Forms.Label lab_Density;
		private System.Windows.Forms.TextBox txt_Density;
		private System.Windows.Forms.Label lab_AreaUnits;
		private System.Windows.Forms.ComboBox cmb_AreaUnits;
		private System.Windows.Forms.Label lab_Cover;
		private System.Windows.Forms.TextBox txt_Cover;
		private System.Windows.Forms.Label lab_Pheno;
		private System.Windows.Forms.TextBox txt_Pheno;
		private System.Windows.Forms.Label lab_Layer;
		private System.Windows.Forms.TextBox txt_Layer;
		private System.Windows.Forms.DataGridTableStyle style_Plants;
		private System.Windows.Forms.DataGridTextBoxColumn col_Number;
		private System.Windows.Forms.DataGridTextBoxColumn col_Latin;
		private System.Windows.Forms.DataGridTextBoxColumn col_Common;
		private System.Windows.Forms.DataGridTextBoxColumn col_Layer;
		private Biotope biotope = new Biotope();
		// Текущее растение и список растений
		private PlantUnit plant = null;
		/// <summary>
		/// Plant rows from the biotope; each row is matched to its plant by the plant_guid column,
		/// and the grid selects them by row index.
		/// </summary>
		private DataTable plants = null;
		/// <summary>
		/// Controls bound in order to the biotope_members names: entry i binds to member i, so both
		/// arrays must keep the same length and order.
		/// </summary>
		private Control[] biotope_boxes;
		private string[] biotope_members = { "BiotopeName", "BiotopeType", "BiotopeLux", "BiotopeAltitude", "Ground",
			"OnSlope", "SlopeDirection", "HeightUnits", "SlopeHeight", "SlopeMaxHeight", "SlopeMinHeight", "LandscapeDescription" };
		/// <summary>
		/// Same pairing for the plant fields and plant_members.
		/// </summary>
		private Control[] plant_boxes;
		private string[] plant_members = { "LatinName", "CommonName", "Density", "AreaUnits", "ProjectCover", "PhenoStage", "Layer" };

		public ControlBiotope()
		{
			InitializeComponent();
			biotope_boxes = new Control[] { txt_Name, txt_Type, txt_Lux, txt_Altitude, txt_Ground,
				chk_OnSlope, cmb_SlopeDirection, cmb_HeightUnits, txt_SlopeHeight, txt_SlopeMax, txt_SlopeMin, txt_Landscape };
			plant_boxes = new Control[] { txt_Latin, txt_PlantCommon, txt_Density, cmb_AreaUnits, txt_Cover, txt_Pheno, txt_Layer };
		}

		/// <summary>
		/// Загружает биотоп (нового в базе еще нет - создается с этим Guid) и его растения.
		/// </summary>
		public void LoadData(Guid BiotopeGuid)
		{
			// A biotope not yet stored is created with the given Guid, so plants added later get
			// that Guid as their owner.
			biotope = Biotope.GetByGuid(BiotopeGuid);
			if (biotope == null)
			{
				biotope = new Biotope();
				biotope.BiotopeGuid = BiotopeGuid;
			}
			FormSpecies.BindUnits(cmb_SlopeDirection, CommonData.FillWorldParts(), "world_name", "Unit", null, null);
			FormSpecies.BindUnits(cmb_HeightUnits, CommonData.FillSizesUnits(), "size_name", "Unit", null, null);
			FormSpecies.BindUnits(cmb_AreaUnits, CommonData.FillAreaUnits(), "AreaUnit_name", "AreaUnit", null, null);
			cmb_Biotopes.DataSource = biotope.GetAllBiotopeUnits();
			cmb_Biotopes.DisplayMember = "BIOTOPE_NAME";
			cmb_Biotopes.ValueMember = "BIOTOPE_GUID";
			// Binding comes after the unit lists are set, so the combo boxes bound by
			// SelectedValue have items to match.
			Bind(biotope_boxes, biotope, biotope_members);
			RefreshPlants(0);
		}

		/// <summary>
		/// Сохраняет биотоп и текущее растение.
		/// </summary>
		public bool Save()
		{
			// The plant is saved only if the biotope save succeeds; with no current plant,
			// SavePlant returns true.
			return biotope.Save() && SavePlant();
		}

		/// <summary>
		/// Привязывает поля к объекту (заново - после смены объекта).
		/// </summary>
		private static void Bind(Control[] boxes, object obj, string[] members)
		{
			for (int i = 0; i < boxes.Length; i++)
			{
				// Clearing first is needed when the object changes, because a second binding on
				// the same property would fail.
				boxes[i].DataBindings.Clear();
				// A ComboBox binds SelectedValue, a CheckBox binds Checked, and anything else
				// binds Text.
				boxes[i].DataBindings.Add(boxes[i] is ComboBox ? "SelectedValue" : (boxes[i] is CheckBox ? "Checked" : "Text"),
					obj, members[i]);
			}
		}

		private void Changed(object sender, EventArgs e)
		{
			// Every bound box's TextChanged, CheckedChanged or SelectedValueChanged event is wired
			// to this handler.
			UpdateManager.UpdateBindObject(sender);
		}

		/// <summary>
		/// Перечитывает растения и делает текущей строку index.
		/// </summary>
		private void RefreshPlants(int index)
		{
			// Cleared first so that on an empty list no stale plant is saved or moved.
			plant = null;
			plants = biotope.GetAllPlants();
			grid_Plants.DataSource = plants;
			bool any = plants != null && plants.Rows.Count > 0;
			foreach (Control c in plant_boxes)
				c.Enabled = any;
			// Пустая таблица с колонками падает в Mono при входе в нее (DataGrid.Edit).
			grid_Plants.Enabled = any;
			if (!any)
				return;
			// Clamps to the table: after deleting the last of three rows, index 2 becomes 1; a
			// negative index becomes 0.
			if (index >= plants.Rows.Count) index = plants.Rows.Count - 1;
			if (index < 0) index = 0;
			// До показа формы строку задать нельзя (Mono); тогда текущая - первая.
			if (grid_Plants.IsHandleCreated)
				grid_Plants.CurrentRowIndex = index;
			ShowPlant(index);
		}

		private void ShowPlant(int index)
		{
			// Plant fields are rebound only when the row's Guid is found.
			plant = PlantUnit.GetByGuid(new Guid(plants.Rows[index]["plant_guid"].ToString()));
			if (plant != null)
				Bind(plant_boxes, plant, plant_members);
		}

		private bool SavePlant()
		{
			return plant == null || plant.SavePlant();
		}

		private void grid_Plants_CurrentCellChanged(object sender, EventArgs e)
		{
			// CurrentCellChanged also fires for cell moves within the same row; comparing Guids
			// means only a row change saves the old plant and binds the new one.
			if (plant != null && plants.Rows[grid_Plants.CurrentRowIndex]["plant_guid"].ToString() != plant.PlantGuid.ToString())
			{
				SavePlant();
				ShowPlant(grid_Plants.CurrentRowIndex);
			}
		}

		private void btn_AddPlant_Click(object sender, EventArgs e)
		{
			// Растения ссылаются на биотоп: он сохраняется первым.
			if (!Save())
			{
				ShowMessage.SimpleError(LocalManager.GetString("UnknownError"));
				return;
			}
			PlantUnit new_plant = new PlantUnit();
			new_plant.OwnerGuid = biotope.BiotopeGuid;
			// Numbering continues the list: with 3 plants the new one gets 4, and
			// RefreshPlants(3), taken from the old count before the reload, selects its 0-based
			// row.
			new_plant.PlantNumber = plants.Rows.Count + 1;
			new_plant.SavePlant();
			RefreshPlants(plants.Rows.Count);
		}

		private void btn_RemovePlant_Click(object sender, EventArgs e)
		{
			if (plant == null)
				return;
			if (ShowMessage.Question(string.Format(LocalManager.GetString("DeleteItem"), plant.LatinName + " " + plant.CommonName),
				MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.No)
				return;
			// The row is taken before deletion; RefreshPlants clamps it if the last row was
			// removed.
			int index = grid_Plants.CurrentRowIndex;
			biotope.DeletePlant(plant.PlantGuid, plant.PlantNumber);
			RefreshPlants(index);
		}

		private void btn_PlantUp_Click(object sender, EventArgs e)
		{
			MovePlant('u', -1);
		}

		private void btn_PlantDown_Click(object sender, EventArgs e)
		{
			MovePlant('d', 1);
		}

		/// <summary>
		/// Меняет растение местами с соседним.
		/// </summary>
		private void MovePlant(char direction, int shift)
		{
			if (plant == null)
				return;
			// Target row: up from row 0 gives -1 and down from the last row gives the row count,
			// and both are ignored.
			int index = grid_Plants.CurrentRowIndex + shift;
			if (index < 0 || index >= plants.Rows.Count)
				return;
			// Pending edits are saved before the numbers change; the refresh then selects the
			// target row index.
			SavePlant();
			biotope.MovePlant(plant.PlantNumber, direction);
			RefreshPlants(index);
		}

		/// <summary>
		/// Копирует в биотоп описание и растения выбранного биотопа.
		/// </summary>
		private void btn_Clone_Click(object sender, EventArgs e)
		{
			if (cmb_Biotopes.SelectedValue == null)
				return;
			Guid source = new Guid(cmb_Biotopes.SelectedValue.ToString());
			// Copying a biotope onto itself is skipped.
			if (source == biotope.BiotopeGuid)
				return;
			// The current plant is saved before the copy, since the refresh below drops it.
			SavePlant();
			biotope.GetCloneBiotope(source);
			Biotope.ClonePlantUnits(source, biotope.BiotopeGuid);
			// Rebinding reloads the boxes from the biotope object once GetCloneBiotope has run.
			Bind(biotope_boxes, biotope, biotope_members);
			RefreshPlants(0);
		}

		/// <summary>
		/// Builds the layout in code. The table style applies only to a table named plants_list,
		/// and each column's MappingName must match a column of the plant table; the style is
		/// attached to the grid last.
		/// </summary>
		private void InitializeComponent()
		{
			this.style_Plants = new System.Windows.Forms.DataGridTableStyle();
			this.col_Number = new System.Windows.Forms.DataGridTextBoxColumn();
			this.col_Latin = new System.Windows.Forms.DataGridTextBoxColumn();
			this.col_Common = new System.Windows.Forms.DataGridTextBoxColumn();
			this.col_Layer = new System.Windows.Forms.DataGridTextBoxColumn();
			// Свойства заданы здесь же, без файла ресурсов
			this.group_Biotope = new System.Windows.Forms.GroupBox();
			this.lab_Name = new System.Windows.Forms.Label();
			this.txt_Name = new System.Windows.Forms.TextBox();
			this.lab_Type = new System.Windows.Forms.Label();
			this.txt_Type = new System.Windows.Forms.TextBox();
			this.lab_Lux = new System.Windows.Forms.Label();
			this.txt_Lux = new System.Windows.Forms.TextBox();
			this.lab_Altitude = new System.Windows.Forms.Label();
			this.txt_Altitude = new System.Windows.Forms.TextBox();
			this.lab_Ground = new System.Windows.Forms.Label();
			this.txt_Ground = new System.Windows.Forms.TextBox();
			this.lab_OnSlope = new System.Windows.Forms.Label();
			this.chk_OnSlope = new System.Windows.Forms.CheckBox();
			this.lab_SlopeDirection = new System.Windows.Forms.Label();
			this.cmb_SlopeDirection = new System.Windows.Forms.ComboBox();
			this.lab_HeightUnits = new System.Windows.Forms.Label();
			this.cmb_HeightUnits = new System.Windows.Forms.ComboBox();
			this.lab_SlopeHeight = new System.Windows.Forms.Label();
			this.txt_SlopeHeight = new System.Windows.Forms.TextBox();
			this.lab_SlopeMax = new System.Windows.Forms.Label();
			this.txt_SlopeMax = new System.Windows.Forms.TextBox();
			this.lab_SlopeMin = new System.Windows.Forms.Label();
			this.txt_SlopeMin = new System.Windows.Forms.TextBox();
			this.lab_Landscape = new System.Windows.Forms.Label();
			this.txt_Landscape = new System.Windows.Forms.TextBox();
			this.lab_Biotopes = new System.Windows.Forms.Label();
			this.cmb_Biotopes = new System.Windows.Forms.ComboBox();
			this.btn_Clone = new System.Windows.Forms.Button();
			this.group_Plants = new System.Windows.Forms.GroupBox();
			this.grid_Plants = new System.Windows.Forms.DataGrid();
			this.btn_AddPlant = new System.Windows.Forms.Button();
			this.btn_RemovePlant = new System.Windows.Forms.Button();
			this.btn_PlantUp = new System.Windows.Forms.Button();
			this.btn_PlantDown = new System.Windows.Forms.Button();
			this.lab_Latin = new System.Windows.Forms.Label();
			this.txt_Latin = new System.Windows.Forms.TextBox();
			this.lab_PlantCommon = new System.Windows.Forms.Label();
			this.txt_PlantCommon = new System.Windows.Forms.TextBox();
			this.lab_Density = new System.Windows.Forms.Label();
			this.txt_Density = new System.Windows.Forms.TextBox();
			this.lab_AreaUnits = new System.Windows.Forms.Label();
			this.cmb_AreaUnits = new System.Windows.Forms.ComboBox();
			this.lab_Cover = new System.Windows.Forms.Label();
			this.txt_Cover = new System.Windows.Forms.TextBox();
			this.lab_Pheno = new System.Windows.Forms.Label();
			this.txt_Pheno = new System.Windows.Forms.TextBox();
			this.lab_Layer = new System.Windows.Forms.Label();
			this.txt_Layer = new System.Windows.Forms.TextBox();
			this.group_Biotope.SuspendLayout();
			this.group_Plants.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_Plants)).BeginInit();
			this.SuspendLayout();
			// group_Biotope
			this.group_Biotope.Controls.Add(this.lab_Name);
			this.group_Biotope.Controls.Add(this.txt_Name);
			this.group_Biotope.Controls.Add(this.lab_Type);
			this.group_Biotope.Controls.Add(this.txt_Type);
			this.group_Biotope.Controls.Add(this.lab_Lux);
			this.group_Biotope.Controls.Add(this.txt_Lux);
			this.group_Biotope.Controls.Add(this.lab_Altitude);
			this.group_Biotope.Controls.Add(this.txt_Altitude);
			this.group_Biotope.Controls.Add(this.lab_Ground);
			this.group_Biotope.Controls.Add(this.txt_Ground);
			this.group_Biotope.Controls.Add(this.lab_OnSlope);
			this.group_Biotope.Controls.Add(this.chk_OnSlope);
			this.group_Biotope.Controls.Add(this.lab_SlopeDirection);
			this.group_Biotope.Controls.Add(this.cmb_SlopeDirection);
			this.group_Biotope.Controls.Add(this.lab_HeightUnits);
			this.group_Biotope.Controls.Add(this.cmb_HeightUnits);
			this.group_Biotope.Controls.Add(this.lab_SlopeHeight);
			this.group_Biotope.Controls.Add(this.txt_SlopeHeight);
			this.group_Biotope.Controls.Add(this.lab_SlopeMax);
			this.group_Biotope.Controls.Add(this.txt_SlopeMax);
			this.group_Biotope.Controls.Add(this.lab_SlopeMin);
			this.group_Biotope.Controls.Add(this.txt_SlopeMin);
			this.group_Biotope.Controls.Add(this.lab_Landscape);
			this.group_Biotope.Controls.Add(this.txt_Landscape);
			this.group_Biotope.Controls.Add(this.lab_Biotopes);
			this.group_Biotope.Controls.Add(this.cmb_Biotopes);
			this.group_Biotope.Controls.Add(this.btn_Clone);
			this.group_Biotope.Location = new System.Drawing.Point(8, 8);
			this.group_Biotope.Name = "group_Biotope";
			this.group_Biotope.Size = new System.Drawing.Size(680, 228);
			this.group_Biotope.TabIndex = 0;
			this.group_Biotope.Text = "Biotope";
			// lab_Name
			this.lab_Name.Location = new System.Drawing.Point(8, 24);
			this.lab_Name.Name = "lab_Name";
			this.lab_Name.Size = new System.Drawing.Size(112, 16);
			this.lab_Name.Text = "Name:";
			// txt_Name
			this.txt_Name.Location = new System.Drawing.Point(128, 21);
			this.txt_Name.Name = "txt_Name";
			this.txt_Name.Size = new System.Drawing.Size(200, 20);
			this.txt_Name.TabIndex = 0;
			this.txt_Name.TextChanged += new System.EventHandler(this.Changed);
			// lab_Type
			this.lab_Type.Location = new System.Drawing.Point(336, 24);
			this.lab_Type.Name = "lab_Type";
			this.lab_Type.Size = new System.Drawing.Size(112, 16);
			this.lab_Type.Text = "Type:";
			// txt_Type
			this.txt_Type.Location = new System.Drawing.Point(456, 21);
			this.txt_Type.Name = "txt_Type";
			this.txt_Type.Size = new System.Drawing.Size(216, 20);
			this.txt_Type.TabIndex = 1;
			this.txt_Type.TextChanged += new System.EventHandler(this.Changed);
			// lab_Lux
			this.lab_Lux.Location = new System.Drawing.Point(8, 52);
			this.lab_Lux.Name = "lab_Lux";
			this.lab_Lux.Size = new System.Drawing.Size(112, 16);
			this.lab_Lux.Text = "Illumination:";
			// txt_Lux
			this.txt_Lux.Location = new System.Drawing.Point(128, 49);
			this.txt_Lux.Name = "txt_Lux";
			this.txt_Lux.Size = new System.Drawing.Size(72, 20);
			this.txt_Lux.TabIndex = 2;
			this.txt_Lux.TextChanged += new System.EventHandler(this.Changed);
			// lab_Altitude
			this.lab_Altitude.Location = new System.Drawing.Point(208, 52);
			this.lab_Altitude.Name = "lab_Altitude";
			this.lab_Altitude.Size = new System.Drawing.Size(80, 16);
			this.lab_Altitude.Text = "Altitude:";
			// txt_Altitude
			this.txt_Altitude.Location = new System.Drawing.Point(296, 49);
			this.txt_Altitude.Name = "txt_Altitude";
			this.txt_Altitude.Size = new System.Drawing.Size(72, 20);
			this.txt_Altitude.TabIndex = 3;
			this.txt_Altitude.TextChanged += new System.EventHandler(this.Changed);
			// lab_Ground
			this.lab_Ground.Location = new System.Drawing.Point(376, 52);
			this.lab_Ground.Name = "lab_Ground";
			this.lab_Ground.Size = new System.Drawing.Size(80, 16);
			this.lab_Ground.Text = "Ground:";
			// txt_Ground
			this.txt_Ground.Location = new System.Drawing.Point(464, 49);
			this.txt_Ground.Name = "txt_Ground";
			this.txt_Ground.Size = new System.Drawing.Size(208, 20);
			this.txt_Ground.TabIndex = 4;
			this.txt_Ground.TextChanged += new System.EventHandler(this.Changed);
			// lab_OnSlope
			this.lab_OnSlope.Location = new System.Drawing.Point(8, 80);
			this.lab_OnSlope.Name = "lab_OnSlope";
			this.lab_OnSlope.Size = new System.Drawing.Size(112, 16);
			this.lab_OnSlope.Text = "On slope:";
			// chk_OnSlope
			this.chk_OnSlope.Location = new System.Drawing.Point(128, 77);
			this.chk_OnSlope.Name = "chk_OnSlope";
			this.chk_OnSlope.Size = new System.Drawing.Size(24, 20);
			this.chk_OnSlope.TabIndex = 5;
			this.chk_OnSlope.CheckedChanged += new System.EventHandler(this.Changed);
			// lab_SlopeDirection
			this.lab_SlopeDirection.Location = new System.Drawing.Point(208, 80);
			this.lab_SlopeDirection.Name = "lab_SlopeDirection";
			this.lab_SlopeDirection.Size = new System.Drawing.Size(80, 16);
			this.lab_SlopeDirection.Text = "Direction:";
			// cmb_SlopeDirection
			this.cmb_SlopeDirection.Location = new System.Drawing.Point(296, 77);
			this.cmb_SlopeDirection.Name = "cmb_SlopeDirection";
			this.cmb_SlopeDirection.Size = new System.Drawing.Size(160, 20);
			this.cmb_SlopeDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_SlopeDirection.TabIndex = 6;
			this.cmb_SlopeDirection.SelectedValueChanged += new System.EventHandler(this.Changed);
			// lab_HeightUnits
			this.lab_HeightUnits.Location = new System.Drawing.Point(456, 80);
			this.lab_HeightUnits.Name = "lab_HeightUnits";
			this.lab_HeightUnits.Size = new System.Drawing.Size(56, 16);
			this.lab_HeightUnits.Text = "Units:";
			// cmb_HeightUnits
			this.cmb_HeightUnits.Location = new System.Drawing.Point(520, 77);
			this.cmb_HeightUnits.Name = "cmb_HeightUnits";
			this.cmb_HeightUnits.Size = new System.Drawing.Size(144, 20);
			this.cmb_HeightUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_HeightUnits.TabIndex = 7;
			this.cmb_HeightUnits.SelectedValueChanged += new System.EventHandler(this.Changed);
			// lab_SlopeHeight
			this.lab_SlopeHeight.Location = new System.Drawing.Point(8, 108);
			this.lab_SlopeHeight.Name = "lab_SlopeHeight";
			this.lab_SlopeHeight.Size = new System.Drawing.Size(112, 16);
			this.lab_SlopeHeight.Text = "Slope height:";
			// txt_SlopeHeight
			this.txt_SlopeHeight.Location = new System.Drawing.Point(128, 105);
			this.txt_SlopeHeight.Name = "txt_SlopeHeight";
			this.txt_SlopeHeight.Size = new System.Drawing.Size(72, 20);
			this.txt_SlopeHeight.TabIndex = 8;
			this.txt_SlopeHeight.TextChanged += new System.EventHandler(this.Changed);
			// lab_SlopeMax
			this.lab_SlopeMax.Location = new System.Drawing.Point(208, 108);
			this.lab_SlopeMax.Name = "lab_SlopeMax";
			this.lab_SlopeMax.Size = new System.Drawing.Size(80, 16);
			this.lab_SlopeMax.Text = "Maximum:";
			// txt_SlopeMax
			this.txt_SlopeMax.Location = new System.Drawing.Point(296, 105);
			this.txt_SlopeMax.Name = "txt_SlopeMax";
			this.txt_SlopeMax.Size = new System.Drawing.Size(72, 20);
			this.txt_SlopeMax.TabIndex = 9;
			this.txt_SlopeMax.TextChanged += new System.EventHandler(this.Changed);
			// lab_SlopeMin
			this.lab_SlopeMin.Location = new System.Drawing.Point(376, 108);
			this.lab_SlopeMin.Name = "lab_SlopeMin";
			this.lab_SlopeMin.Size = new System.Drawing.Size(80, 16);
			this.lab_SlopeMin.Text = "Minimum:";
			// txt_SlopeMin
			this.txt_SlopeMin.Location = new System.Drawing.Point(464, 105);
			this.txt_SlopeMin.Name = "txt_SlopeMin";
			this.txt_SlopeMin.Size = new System.Drawing.Size(72, 20);
			this.txt_SlopeMin.TabIndex = 10;
			this.txt_SlopeMin.TextChanged += new System.EventHandler(this.Changed);
			// lab_Landscape
			this.lab_Landscape.Location = new System.Drawing.Point(8, 136);
			this.lab_Landscape.Name = "lab_Landscape";
			this.lab_Landscape.Size = new System.Drawing.Size(112, 16);
			this.lab_Landscape.Text = "Landscape:";
			// txt_Landscape
			this.txt_Landscape.Location = new System.Drawing.Point(128, 133);
			this.txt_Landscape.Name = "txt_Landscape";
			this.txt_Landscape.Size = new System.Drawing.Size(544, 52);
			this.txt_Landscape.Multiline = true;
			this.txt_Landscape.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txt_Landscape.TabIndex = 11;
			this.txt_Landscape.TextChanged += new System.EventHandler(this.Changed);
			// lab_Biotopes
			this.lab_Biotopes.Location = new System.Drawing.Point(8, 196);
			this.lab_Biotopes.Name = "lab_Biotopes";
			this.lab_Biotopes.Size = new System.Drawing.Size(112, 16);
			this.lab_Biotopes.Text = "Copy from:";
			// cmb_Biotopes
			this.cmb_Biotopes.Location = new System.Drawing.Point(128, 193);
			this.cmb_Biotopes.Name = "cmb_Biotopes";
			this.cmb_Biotopes.Size = new System.Drawing.Size(400, 20);
			this.cmb_Biotopes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_Biotopes.TabIndex = 12;
			// btn_Clone
			this.btn_Clone.Location = new System.Drawing.Point(536, 192);
			this.btn_Clone.Name = "btn_Clone";
			this.btn_Clone.Size = new System.Drawing.Size(136, 26);
			this.btn_Clone.TabIndex = 13;
			this.btn_Clone.Text = "Copy";
			this.btn_Clone.Click += new System.EventHandler(this.btn_Clone_Click);
			// group_Plants
			this.group_Plants.Controls.Add(this.grid_Plants);
			this.group_Plants.Controls.Add(this.btn_AddPlant);
			this.group_Plants.Controls.Add(this.btn_RemovePlant);
			this.group_Plants.Controls.Add(this.btn_PlantUp);
			this.group_Plants.Controls.Add(this.btn_PlantDown);
			this.group_Plants.Controls.Add(this.lab_Latin);
			this.group_Plants.Controls.Add(this.txt_Latin);
			this.group_Plants.Controls.Add(this.lab_PlantCommon);
			this.group_Plants.Controls.Add(this.txt_PlantCommon);
			this.group_Plants.Controls.Add(this.lab_Density);
			this.group_Plants.Controls.Add(this.txt_Density);
			this.group_Plants.Controls.Add(this.lab_AreaUnits);
			this.group_Plants.Controls.Add(this.cmb_AreaUnits);
			this.group_Plants.Controls.Add(this.lab_Cover);
			this.group_Plants.Controls.Add(this.txt_Cover);
			this.group_Plants.Controls.Add(this.lab_Pheno);
			this.group_Plants.Controls.Add(this.txt_Pheno);
			this.group_Plants.Controls.Add(this.lab_Layer);
			this.group_Plants.Controls.Add(this.txt_Layer);
			this.group_Plants.Location = new System.Drawing.Point(8, 244);
			this.group_Plants.Name = "group_Plants";
			this.group_Plants.Size = new System.Drawing.Size(680, 240);
			this.group_Plants.TabIndex = 1;
			this.group_Plants.Text = "Plants";
			// grid_Plants
			this.grid_Plants.Location = new System.Drawing.Point(8, 20);
			this.grid_Plants.Name = "grid_Plants";
			this.grid_Plants.Size = new System.Drawing.Size(544, 120);
			this.grid_Plants.AllowSorting = false;
			this.grid_Plants.CaptionVisible = false;
			this.grid_Plants.ReadOnly = true;
			this.grid_Plants.DataMember = "";
			this.grid_Plants.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.grid_Plants.TabIndex = 0;
			this.grid_Plants.CurrentCellChanged += new System.EventHandler(this.grid_Plants_CurrentCellChanged);
			// btn_AddPlant
			this.btn_AddPlant.Location = new System.Drawing.Point(560, 20);
			this.btn_AddPlant.Name = "btn_AddPlant";
			this.btn_AddPlant.Size = new System.Drawing.Size(112, 26);
			this.btn_AddPlant.TabIndex = 1;
			this.btn_AddPlant.Text = "Add";
			this.btn_AddPlant.Click += new System.EventHandler(this.btn_AddPlant_Click);
			// btn_RemovePlant
			this.btn_RemovePlant.Location = new System.Drawing.Point(560, 50);
			this.btn_RemovePlant.Name = "btn_RemovePlant";
			this.btn_RemovePlant.Size = new System.Drawing.Size(112, 26);
			this.btn_RemovePlant.TabIndex = 2;
			this.btn_RemovePlant.Text = "Remove";
			this.btn_RemovePlant.Click += new System.EventHandler(this.btn_RemovePlant_Click);
			// btn_PlantUp
			this.btn_PlantUp.Location = new System.Drawing.Point(560, 80);
			this.btn_PlantUp.Name = "btn_PlantUp";
			this.btn_PlantUp.Size = new System.Drawing.Size(112, 26);
			this.btn_PlantUp.TabIndex = 3;
			this.btn_PlantUp.Text = "Up";
			this.btn_PlantUp.Click += new System.EventHandler(this.btn_PlantUp_Click);
			// btn_PlantDown
			this.btn_PlantDown.Location = new System.Drawing.Point(560, 110);
			this.btn_PlantDown.Name = "btn_PlantDown";
			this.btn_PlantDown.Size = new System.Drawing.Size(112, 26);
			this.btn_PlantDown.TabIndex = 4;
			this.btn_PlantDown.Text = "Down";
			this.btn_PlantDown.Click += new System.EventHandler(this.btn_PlantDown_Click);
			// lab_Latin
			this.lab_Latin.Location = new System.Drawing.Point(8, 151);
			this.lab_Latin.Name = "lab_Latin";
			this.lab_Latin.Size = new System.Drawing.Size(112, 16);
			this.lab_Latin.Text = "Latin name:";
			// txt_Latin
			this.txt_Latin.Location = new System.Drawing.Point(128, 148);
			this.txt_Latin.Name = "txt_Latin";
			this.txt_Latin.Size = new System.Drawing.Size(200, 20);
			this.txt_Latin.TabIndex = 5;
			this.txt_Latin.TextChanged += new System.EventHandler(this.Changed);
			// lab_PlantCommon
			this.lab_PlantCommon.Location = new System.Drawing.Point(336, 151);
			this.lab_PlantCommon.Name = "lab_PlantCommon";
			this.lab_PlantCommon.Size = new System.Drawing.Size(112, 16);
			this.lab_PlantCommon.Text = "Common name:";
			// txt_PlantCommon
			this.txt_PlantCommon.Location = new System.Drawing.Point(456, 148);
			this.txt_PlantCommon.Name = "txt_PlantCommon";
			this.txt_PlantCommon.Size = new System.Drawing.Size(216, 20);
			this.txt_PlantCommon.TabIndex = 6;
			this.txt_PlantCommon.TextChanged += new System.EventHandler(this.Changed);
			// lab_Density
			this.lab_Density.Location = new System.Drawing.Point(8, 179);
			this.lab_Density.Name = "lab_Density";
			this.lab_Density.Size = new System.Drawing.Size(112, 16);
			this.lab_Density.Text = "Density:";
			// txt_Density
			this.txt_Density.Location = new System.Drawing.Point(128, 176);
			this.txt_Density.Name = "txt_Density";
			this.txt_Density.Size = new System.Drawing.Size(72, 20);
			this.txt_Density.TabIndex = 7;
			this.txt_Density.TextChanged += new System.EventHandler(this.Changed);
			// lab_AreaUnits
			this.lab_AreaUnits.Location = new System.Drawing.Point(208, 179);
			this.lab_AreaUnits.Name = "lab_AreaUnits";
			this.lab_AreaUnits.Size = new System.Drawing.Size(80, 16);
			this.lab_AreaUnits.Text = "Per:";
			// cmb_AreaUnits
			this.cmb_AreaUnits.Location = new System.Drawing.Point(296, 176);
			this.cmb_AreaUnits.Name = "cmb_AreaUnits";
			this.cmb_AreaUnits.Size = new System.Drawing.Size(160, 20);
			this.cmb_AreaUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_AreaUnits.TabIndex = 8;
			this.cmb_AreaUnits.SelectedValueChanged += new System.EventHandler(this.Changed);
			// lab_Cover
			this.lab_Cover.Location = new System.Drawing.Point(456, 179);
			this.lab_Cover.Name = "lab_Cover";
			this.lab_Cover.Size = new System.Drawing.Size(56, 16);
			this.lab_Cover.Text = "Cover, %:";
			// txt_Cover
			this.txt_Cover.Location = new System.Drawing.Point(520, 176);
			this.txt_Cover.Name = "txt_Cover";
			this.txt_Cover.Size = new System.Drawing.Size(72, 20);
			this.txt_Cover.TabIndex = 9;
			this.txt_Cover.TextChanged += new System.EventHandler(this.Changed);
			// lab_Pheno
			this.lab_Pheno.Location = new System.Drawing.Point(8, 207);
			this.lab_Pheno.Name = "lab_Pheno";
			this.lab_Pheno.Size = new System.Drawing.Size(112, 16);
			this.lab_Pheno.Text = "Phenophase:";
			// txt_Pheno
			this.txt_Pheno.Location = new System.Drawing.Point(128, 204);
			this.txt_Pheno.Name = "txt_Pheno";
			this.txt_Pheno.Size = new System.Drawing.Size(72, 20);
			this.txt_Pheno.TabIndex = 10;
			this.txt_Pheno.TextChanged += new System.EventHandler(this.Changed);
			// lab_Layer
			this.lab_Layer.Location = new System.Drawing.Point(208, 207);
			this.lab_Layer.Name = "lab_Layer";
			this.lab_Layer.Size = new System.Drawing.Size(80, 16);
			this.lab_Layer.Text = "Layer:";
			// txt_Layer
			this.txt_Layer.Location = new System.Drawing.Point(296, 204);
			this.txt_Layer.Name = "txt_Layer";
			this.txt_Layer.Size = new System.Drawing.Size(72, 20);
			this.txt_Layer.TabIndex = 11;
			this.txt_Layer.TextChanged += new System.EventHandler(this.Changed);
			// ControlBiotope
			this.ClientSize = new System.Drawing.Size(696, 492);
			this.Controls.Add(this.group_Biotope);
			this.Controls.Add(this.group_Plants);
			this.Name = "ControlBiotope";
			((System.ComponentModel.ISupportInitialize)(this.grid_Plants)).EndInit();
			this.group_Biotope.ResumeLayout(false);
			this.group_Plants.ResumeLayout(false);
			this.ResumeLayout(false);
			// style_Plants
			this.style_Plants.DataGrid = this.grid_Plants;
			this.style_Plants.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
				this.col_Number, this.col_Latin, this.col_Common, this.col_Layer});
			this.style_Plants.MappingName = "plants_list";
			this.style_Plants.ReadOnly = true;
			this.col_Number.HeaderText = "No";
			this.col_Number.MappingName = "PLANT_NUMBER";
			this.col_Number.Width = 40;
			this.col_Latin.HeaderText = "Latin name";
			this.col_Latin.MappingName = "LATIN_NAME";
			this.col_Latin.Width = 200;
			this.col_Common.HeaderText = "Common name";
			this.col_Common.MappingName = "COMMON_NAME";
			this.col_Common.Width = 200;
			this.col_Layer.HeaderText = "Layer";
			this.col_Layer.MappingName = "LAYER";
			this.col_Layer.Width = 60;
			this.grid_Plants.TableStyles.Add(this.style_Plants);
		}
	}
}
