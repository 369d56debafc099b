/*
 * Edits one bird nest record held in a FieldDiaryData.Nest object. LoadData fetches the nest by
 * guid, or builds a new one from the diary entry's date and place, and then calls InitializeData.
 * InitializeData binds the text boxes and unit combo boxes to properties of that object, so edits
 * on the form are written straight into it. The files control and the user-defined-data control
 * are then loaded for the same nest guid, and an embedded child form for date and place is created
 * and bound to the same object.
 */
using System;
using System.Windows.Forms;
using FieldDiaryData;
using CommonLibrary;
using UserDDControl;
namespace FormsLibrary
{
    public partial class FormNest : Form, ISightingForms
    {
        private System.Windows.Forms.TabControl tabControl_Nest;
        private System.Windows.Forms.TabPage tab_Notes;
        private System.Windows.Forms.TabPage tab_Files;
        private System.Windows.Forms.TabPage tab_UDD;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_Descr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_UnitsAt;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.TabPage tab_General;
        private System.Windows.Forms.TabPage tab_Nest;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox txt_Parents;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txt_PoultsDescr;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txt_Age;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txt_PoultsCount;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txt_Mark;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txt_Form;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cmb_EggWeightUnits;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txt_EggWeight;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cmb_EggsSizeUnits;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_EggWidth;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_EggHeight;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_EggsCount;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmb_WeightUnits;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_Weight;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cmb_SizeUnits;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_WallWidth;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_Diameter;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_Height;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txt_Common;
        private System.Windows.Forms.TextBox txt_Science;
        private System.Windows.Forms.Button btn_AnimalEdit;
        private System.Windows.Forms.TextBox txt_Position;
        private System.Windows.Forms.TextBox txt_HeightAt;
        private System.Windows.Forms.Button btn_Escape;
        /// <summary>
        /// Shows the nest notes as rich text, bound through its RTFText property to NestNotes, with
        /// rtf_Format converting the value on its way to the control.
        /// </summary>
        private Controls_Notes.ControlNotes_v2 ctrl_Notes;
        private ControlFiles.Control_Files ctrl_Files;
        private UserDDControl.UDDControl ctrl_UDD;
        private System.Windows.Forms.ToolTip tt_Nest;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Child form for date and place, created by LoadData and hosted inside tab_General.
        /// </summary>
        private FormObjectEmbedded frm_emb;

        // Некоторые переменные которы можно передавать
        // в сборку при вызове формы или же просто использовать
        // у себя в сборке. Для форм птичьих гнезд.
        // 0 - Элемент "Гнездо" было создано.
        private bool was_created = false;

        // 1 - Гнездо.
        private FieldDiaryData.Nest nest = new FieldDiaryData.Nest();

        // 2 - Проверка изменений.
        private bool was_changed = false;

        /// <summary>
        /// Форма, которая связывает все данные в единый объект: Птичье гнездо.
        /// и выполняет манипуляции с ним.
        /// </summary>
        public FormNest()
        {
            // мультиязычность. когда вызываешь из вне - автоматом с текущей сменной локализацией
            System.Threading.Thread.CurrentThread.CurrentUICulture
                        = CommonLibrary.LocalManager.CurrentCulture;

            // Runs after the UI culture is set, so the designer's localized resources load in the
            // culture chosen by LocalManager.
            InitializeComponent();
        }

        /// <summary>
        /// Открыть гнездо. Передается guid гнезда и guid записи, в которой произошла встреча с этим гнездом.
        /// EntryDate, EntryPlaceGuid, EntryPlaceType - используется
        /// в случае, если в базе не было данных об открываемом гнезде(был ошибочно передан Guid)
        /// то формируется новое гнездо и к нему подставляются значения переданных параметров
        /// </summary>
        public void LoadData(System.Guid NestGuid, Guid EntryGuid, DateTime EntryDate, Guid EntryPlaceGuid, string EntryPlaceType)
        {
            // GetNestByGuid can return null when no stored nest matches the guid; the check below
            // covers that.
            nest = FieldDiaryData.Nest.GetNestByGuid(NestGuid);
            // An empty guid forces a fresh nest even if the lookup returned an object.
            if (nest == null || NestGuid == System.Guid.Empty)
            {
                nest = new FieldDiaryData.Nest();
                // A missing but non-empty guid is kept, so the new record takes the identity the
                // caller asked for; with Guid.Empty the guid stays whatever the new Nest object
                // starts with.
                if (NestGuid != System.Guid.Empty) nest.NestGuid = NestGuid;
                // The diary entry's guid, date, place guid and place type become the defaults of
                // the new nest.
                nest.EntryGuid = EntryGuid;
                nest.ObjectDateTime = EntryDate;
                nest.PlaceGuid = EntryPlaceGuid;
                nest.PlaceType = EntryPlaceType;
            }
            // Данные загрузились и теперь 
            // можно с ними работать.
            InitializeData();

            // Runs after the nest is chosen, so both controls use the final guid, including one
            // for a newly built nest.
            ctrl_Files.LoadData(nest.NestGuid);
            // The "Nest" key together with the guid selects which user-defined fields this control
            // loads.
            ctrl_UDD.LoadData("Nest", nest.NestGuid);

            // A new child form is built on each call and then filled from the current nest.
            frm_emb = new FormObjectEmbedded();
            // A Form must stop being top-level before it can be added to another control's
            // Controls collection; WinForms rejects a top-level control there.
            frm_emb.TopLevel = false;

            this.tab_General.Controls.Add(frm_emb);
            // Places the child form near the top-left corner of the General tab.
            frm_emb.Location = new System.Drawing.Point(8, 8);
            // Binds to the same nest object, so date and place edits made in the child form land
            // in the record this form saves.
            frm_emb.BindDateTime(nest, "ObjectDateTime");
            frm_emb.BindPlace(nest, "PlaceGuid", "PlaceType");

            frm_emb.Show();

            // Cleared last, after all bindings have pushed their values, so loading itself does
            // not mark the nest as changed.
            was_changed = false;
        }

        /// <summary>
        /// Был ли создан объект.
        /// </summary>
        public bool WasCreated
        {
            // Reads the flag only; nothing shown here sets it.
            get { return was_created; }
        }

        /// <summary>
        /// Инициализация данных на форме, настройка привязок.
        /// </summary>
        private void InitializeData()
        {
            // Общая информация
            // Вид
            txt_Science.DataBindings.Add("Text", nest, "AnimalScienceName");

            // Русское имя
            txt_Common.DataBindings.Add("Text", nest, "AnimalCommon_Name");

            // Положение нездового участка
            txt_Position.DataBindings.Add("Text", nest, "NestPosition");

            // Высота нездового участка
            txt_HeightAt.DataBindings.Add("Text", nest, "HeightNestAt");

            // Комментарий
            Binding txt_binding = new Binding("RTFText", nest, "NestNotes");
            // Format runs only when data moves from the nest to the control, so rtf_Format shapes
            // what the notes control shows, not what is written back.
            txt_binding.Format += new ConvertEventHandler(rtf_Format);
            ctrl_Notes.DataBindings.Add(txt_binding);

            // Единицы измерения
            cmb_UnitsAt.DataSource = CommonData.FillSizesUnits();
            // Only the exact culture name "ru-RU" picks the Russian column; a culture such as "ru"
            // or "en-US" falls back to the English one.
            if(System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "ru-RU")
                cmb_UnitsAt.DisplayMember = "size_name_rus";
            else
                cmb_UnitsAt.DisplayMember = "size_name_eng";
            // DataSource, DisplayMember and ValueMember are set before the binding is added, so
            // SelectedValue maps onto the Unit column when the binding first reads
            // HeightNestAtUnits.
            cmb_UnitsAt.ValueMember = "Unit";
            // Two-way binding: choosing a unit writes its Unit value into HeightNestAtUnits, and a
            // stored value selects the matching row.
            Binding b_sizeAt = new Binding("SelectedValue", nest, "HeightNestAtUnits");
            cmb_UnitsAt.DataBindings.Add(b_sizeAt);

            // Информация о гнезде
            // Описание
            txt_Descr.DataBindings.Add("Text", nest, "NestDescr");

            // Высота
            txt_Height.DataBindings.Add("Text", nest, "NestHeight");

            // Диаметр
            txt_Diameter.DataBindings.Add("Text", nest, "NestDiameter");

            // Толщина стенки
            txt_WallWidth.DataBindings.Add("Text", nest, "NestWallWidth");

            // Единицы измерения
            cmb_SizeUnits.DataSource = CommonData.FillSizesUnits();
            // Each unit combo box gets its own list from a separate call; combo boxes bound to one
            // shared list object on the same form would move their selections together.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "ru-RU")
                cmb_SizeUnits.DisplayMember = "size_name_rus";
            else
                cmb_SizeUnits.DisplayMember = "size_name_eng";
            cmb_SizeUnits.ValueMember = "Unit";
            // Writes the chosen Unit value into SizeUnits, which covers the nest height, diameter
            // and wall width entered above.
            Binding b_size = new Binding("SelectedValue", nest, "SizeUnits");
            cmb_SizeUnits.DataBindings.Add(b_size);

            // Вес
            txt_Weight.DataBindings.Add("Text", nest, "NestWeight");

            // Единицы измерения
            cmb_WeightUnits.DataSource = CommonData.FillWeightUnits();
            // Weight lists name their columns differently, WeightUnit_name_rus and
            // WeightUnit_name_eng, and not like the size lists.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "ru-RU")
                cmb_WeightUnits.DisplayMember = "WeightUnit_name_rus";
            else
                cmb_WeightUnits.DisplayMember = "WeightUnit_name_eng";
            // The weight unit is stored through the WeightUnit column, not Unit.
            cmb_WeightUnits.ValueMember = "WeightUnit";
            // Same two-way pattern, this time with WeightUnits on the nest.
            Binding b_weight = new Binding("SelectedValue", nest, "WeightUnits");
            cmb_WeightUnits.DataBindings.Add(b_weight);

            // Количество яиц
            txt_EggsCount.DataBindings.Add("Text", nest, "EggsCount");

            // Высота яйца
            txt_EggHeight.DataBindings.Add("Text", nest, "EggHeight");

            // Ширина яйца
            txt_EggWidth.DataBindings.Add("Text", nest, "EggMaxWidth");

            // Единицы измерения
            cmb_EggsSizeUnits.DataSource = CommonData.FillSizesUnits();
            // Same culture choice as the other size lists, applied to the egg size units.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "ru-RU")
                cmb_EggsSizeUnits.DisplayMember = "size_name_rus";
            else
                cmb_EggsSizeUnits.DisplayMember = "size_name_eng";
            cmb_EggsSizeUnits.ValueMember = "Unit";
            // Egg height and width share one unit, stored in EggSizeUnits.
            Binding b_eggsize = new Binding("SelectedValue", nest, "EggSizeUnits");
            cmb_EggsSizeUnits.DataBindings.Add(b_eggsize);

            // Вес яйца
            txt_EggWeight.DataBindings.Add("Text", nest, "EggWeight");

            // Единицы измерения
            cmb_EggWeightUnits.DataSource = CommonData.FillWeightUnits();
            // Same culture choice as the nest weight list, applied to egg weight.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "ru-RU")
                cmb_EggWeightUnits.DisplayMember = "WeightUnit_name_rus";
            else
                cmb_EggWeightUnits.DisplayMember = "WeightUnit_name_eng";
            cmb_EggWeightUnits.ValueMember = "WeightUnit";
            // Egg weight keeps its own unit, separate from the nest weight unit.
            Binding b_eggweight = new Binding("SelectedValue", nest, "EggWeightUnits");
            cmb_EggWeightUnits.DataBindings.Add(b_eggweight);

            // Форму яиц
            txt_Form.DataBindings.Add("Text", nest, "EggForm");

            // Окрас
            txt_Mark.DataBindings.Add("Text", nest, "EggMarking");

            // Количество птенцов
            txt_PoultsCount.DataBindings.Add("Text", nest, "PoultsCount");

            // Возраст
            txt_Age.DataBindings.Add("Text", nest, "Poults_Age");

            // Описание
            txt_PoultsDescr.DataBindings.Add("Text", nest, "PoultsDescr");

            // Поведение родителей
            txt_Parents.DataBindings.Add("Text", nest, "ParentsBehaviour");
        }

        /// <summary>
        /// Standard dispose pattern: managed parts are released only when disposing is true, as in
        /// a call from Dispose().
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose and only if
            // the designer created one.
            if (disposing && components != null)
                components.Dispose();
            // The base Form call always runs, so the window handle and child controls are released
            // in both paths.
            base.Dispose(disposing);
        }

    }
}
