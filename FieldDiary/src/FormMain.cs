/*
 * Runs the main window of a field-diary program, gated at startup by a single-instance mutex and
 * by the loaded settings. The window has two trees. The diary tree holds diaries, entries and
 * sightings, and DiaryTreeController drives it together with the entry grid and link label. The
 * location tree holds locations, areas, routes and points, and ConstantElementsController drives
 * it. Each node's Tag is a CommonLibrary.Tag whose ItemType picks the menus to show or enable.
 * entry_guid records which entry the grid is showing. Most handlers only forward to a controller,
 * and backup and restore reload everything through LoadAll.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using CommonLibrary;
using FieldDiaryData;
using FormsLibrary;

namespace FieldDiary
{
	/// <summary>
	/// The form owns every control and routes UI events to the two controllers. It does no data
	/// work of its own apart from starting backup and restore and reading settings.
	/// </summary>
	public class FormMain : System.Windows.Forms.Form
	{
        private MainMenu main_Menu;
        private MenuItem menu_NewDiary;
        private MenuItem menu_EditDiary;
        private MenuItem menu_DeleteDiary;
        private MenuItem menuItem2;
        private StatusBar statusBar1;
        private ContextMenu ctx_Diaries;
        private MenuItem ctx_NewDiary;
        private MenuItem ctx_DeleteDiary;
        private ImageList il_Diaries;
        private Panel panel_Left;
        private Splitter splitter1;
        private Panel panel_Right;
        private ToolBar tool_Bar;
        private ImageList il_ToolBar;
        private ToolBarButton Sep1;
        private ToolBarButton btn_NewLocation;
        private System.ComponentModel.IContainer components;
        private ToolBarButton btn_NewDiary;
		/// <summary>
		/// Built in the constructor from tree_Diaries, grid_Entry, il_Types and link_Entry. The
		/// diary, entry, sighting and grid-object handlers all go through it.
		/// </summary>
		private DiaryTreeController diary_controller;
		private ImageList il_Locations;
		private ContextMenu ctx_Locations;
		private MenuItem ctx_NewLocation;
		private MenuItem ctx_DeleteLocation;
		private MenuItem menu_NewLoc;
		private MenuItem menu_DeleteLoc;
		private MenuItem menu_AddPoint;
		private MenuItem menu_AddRoute;
		private MenuItem menu_AddArea;
		private MenuItem ctx_AddPoint;
		private MenuItem ctx_AddRoute;
		private MenuItem ctx_AddArea;
		private ContextMenu ctx_Point;
		private MenuItem ctx_NewPoint;
		private MenuItem ctx_DeletePoint;
		private MenuItem menuItem5;
        private MenuItem menu_NewPoint;
        private MenuItem menu_DeletePoint;
		private MenuItem menuItem6;
		private MenuItem menu_NewRoute;
		private MenuItem menu_DeleteRoute;
		private MenuItem menu_RouteAddPoint;
		private MenuItem menuItem7;
		private MenuItem menu_NewArea;
		private MenuItem menu_AreaAddPoint;
		private MenuItem menu_AreaAddRoute;
		private ContextMenu ctx_Route;
		private MenuItem ctx_NewRoute;
        private MenuItem ctx_EditRoute;
		private MenuItem ctx_DeleteRoute;
		private MenuItem ctx_Route_AddPoint;
		private ContextMenu ctx_Area;
		private MenuItem ctx_NewArea;
		private MenuItem ctx_EditArea;
		private MenuItem ctx_DeleteArea;
		private MenuItem menuItem8;
		private MenuItem ctx_AreaAddPoint;
		private MenuItem ctx_AreaAddRoute;
		private MenuItem menu_AddEntry;
		private MenuItem ctx_AddEntry;
		private TreeView tree_Locations;
		private ImageList il_ConstToolBar;
		private MenuItem menuItem9;
        private MenuItem menu_NewEntry;
        private MenuItem menu_DeleteEntry;
        private ContextMenu ctx_Entries;
        private MenuItem ctx_NewEntry;
        private MenuItem ctx_DeleteEntry;
        private MenuItem ctx_NewSighting;
        private MenuItem ctx_DeleteSighting;
        private ContextMenu ctx_Sightings;
		private MenuItem menu_DeleteArea;
		private Panel panel_Diaries;
        private Splitter splitter_Diaries;
		private Panel panel_Locations;
		private System.Windows.Forms.TabPage tab_Diaries;
		private System.Windows.Forms.TreeView tree_Diaries;
		private MenuItem menu_AddObject;
		private MenuItem ctx_AddObject;
		private MenuItem menu_LocAdd;
		private MenuItem menu_AreaAdd;
		private System.Windows.Forms.DataGrid grid_Entry;
        public System.Windows.Forms.ImageList il_Types;
		private System.Windows.Forms.ContextMenu ctx_EntryTable;
		private System.Windows.Forms.MenuItem ctx_ObjectEdit;
		private System.Windows.Forms.MenuItem ctx_ObjectDelete;
		private System.Windows.Forms.MenuItem ctx_AddObject2;
		/// <summary>
		/// Built in the constructor from tree_Locations only. All location, area, route and point
		/// handlers go through it.
		/// </summary>
		private ConstantElementsController const_controller;
		private System.Windows.Forms.LinkLabel link_Entry;
		private System.Windows.Forms.Panel panel_EntryName;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menu_Settings;
		private System.Windows.Forms.TabControl tabControl_Diary;
		private System.Windows.Forms.MenuItem menu_Backup;
		private System.Windows.Forms.MenuItem menu_Restore;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menu_About;
		private System.Windows.Forms.MenuItem menu_Diary;
		private System.Windows.Forms.ToolBarButton btn_RefreshDiary;
		private System.Windows.Forms.ToolBarButton btn_RefreshLocation;
		private System.Windows.Forms.ToolBarButton btn_NewEntry;
		private System.Windows.Forms.ToolBarButton btn_NewArea;
		private System.Windows.Forms.ToolBarButton btn_NewRoute;
		private System.Windows.Forms.ToolBarButton btn_NewPoint;
		private System.Windows.Forms.ToolBarButton Sep2;
		private System.Windows.Forms.ToolBarButton btn_Settings;
		private System.Windows.Forms.MenuItem ctx_LocationAdd;

		/// <summary>
		/// The guid of the entry the grid currently shows, or Guid.Empty when none is shown.
		/// tree_MouseDown compares against it before reloading the grid, ctx_EntryTable_Popup reads
		/// it, and LoadAll, both toolbar refreshes and an entry delete reset it.
		/// </summary>
		private System.Guid entry_guid = System.Guid.Empty;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuItem17;
		private System.Windows.Forms.MenuItem menuItem20;
		private System.Windows.Forms.MenuItem menuItem22;
		private System.Windows.Forms.MenuItem menuItem24;
		private System.Windows.Forms.MenuItem menuItem26;
		private System.Windows.Forms.MenuItem menuItem27;
		private System.Windows.Forms.MenuItem menuItem29;
		private System.Windows.Forms.MenuItem menuItem31;
		private System.Windows.Forms.MenuItem menu_EditEntry;
		private System.Windows.Forms.MenuItem ctx_EditLocation;
		private System.Windows.Forms.MenuItem ctx_EditPoint;
		private System.Windows.Forms.MenuItem ctx_EditEntry;
		private System.Windows.Forms.MenuItem ctx_EditSighting;
		private System.Windows.Forms.MenuItem menu_EditLoc;
		private System.Windows.Forms.MenuItem menu_EditArea;
		private System.Windows.Forms.MenuItem menu_EditRoute;
		private System.Windows.Forms.MenuItem menu_EditPoint;
		private System.Windows.Forms.MenuItem ctx_EditDiary;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.TabControl tabControl_Locations;
		private System.Windows.Forms.TabPage tab_Locations;
		private System.Windows.Forms.MenuItem menu_Help;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menu_Exit;
		private System.Windows.Forms.MenuItem menu_Buy;
		private System.Windows.Forms.MenuItem menuItem18;
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem menu_Reg;
		private System.Windows.Forms.MenuItem menu_Landevia;

		public FormMain()
		{
			// The UI culture is set before InitializeComponent so that every resources.GetString
			// and GetObject call in it loads the strings and layout for that culture.
			System.Threading.Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
			InitializeComponent();

			// The controllers are built after InitializeComponent because they take the trees,
			// grid, image list and link label, and those fields are still null before it runs.
			diary_controller = new DiaryTreeController(tree_Diaries,grid_Entry,il_Types,link_Entry);
			const_controller = new ConstantElementsController(tree_Locations);
		}

        static System.Threading.Mutex _mutex;
        [STAThread]
        static void Main()
        {
            // The Mutex constructor sets this through its out parameter. If the constructor throws
            // first, the value stays false, and the catch below returns anyway.
            bool instanceCountOne = false;
            try
            {
                // The mutex is created already owned. instanceCountOne comes back true only for
                // the process that created it, so a second copy ends here without showing
                // anything. Keeping the mutex in a static field holds it for the life of the
                // process.
                _mutex = new System.Threading.Mutex(true, "OneInstanceFiDiOnly", out instanceCountOne);
                // Throwing here sends the second-instance case into the same catch as a failing
                // Mutex constructor, so both cases end Main silently.
                if (!instanceCountOne)
                    throw new System.Exception("");
            }
            catch
            {
                return;
            }

            Browser.Preview pv = new Browser.Preview();
            // Settings are loaded before FirstCheck, and Settings.Doc.Mark is read only after both
            // have run.
            CommonLibrary.Settings.LoadSettings();
            pv.FirstCheck();

            // The main form runs only when Mark is 98 or 97. Any other value returns from Main
            // with no window.
            if (CommonLibrary.Settings.Doc.Mark == 98 || CommonLibrary.Settings.Doc.Mark == 97)
            {
                if (CommonLibrary.Settings.Doc.Mark == 98)
                {
                    FormEnter f = new FormEnter();
                    DialogResult rezult = f.ShowDialog();
                    // With Mark 98, FormEnter must close with OK before the main form runs. Cancel
                    // and any other result both end the program.
                    if (rezult == DialogResult.OK)
                        Application.Run(new FormMain());
                    else if (rezult == DialogResult.Cancel)
                        return;
                }
                else
                    Application.Run(new FormMain());
            }
		}
		#region Dispose
		/// <summary>
		/// components holds the main menu and the five image lists created with this.components.
		/// The context menus and controls are not in it, and base.Dispose handles the controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Almost every property is read from the resource set for the current UI culture, so text,
		/// sizes, positions and visibility come from the localized resources. The order of the
		/// form's Controls.Add calls sets the z-order, which decides docking priority, so
		/// reordering them changes the layout. Several menu items share one handler. ctx_Point,
		/// ctx_Route, ctx_Area, ctx_Entries and ctx_Sightings have no Popup handler, so their items
		/// keep the Enabled state the resources give them.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormMain));
            this.main_Menu = new System.Windows.Forms.MainMenu(this.components);
            this.menu_Diary = new System.Windows.Forms.MenuItem();
            this.menu_NewDiary = new System.Windows.Forms.MenuItem();
            this.menu_DeleteDiary = new System.Windows.Forms.MenuItem();
            this.menu_AddEntry = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menu_EditDiary = new System.Windows.Forms.MenuItem();
            this.menuItem14 = new System.Windows.Forms.MenuItem();
            this.menu_Exit = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menu_NewEntry = new System.Windows.Forms.MenuItem();
            this.menu_DeleteEntry = new System.Windows.Forms.MenuItem();
            this.menu_AddObject = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menu_EditEntry = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menu_NewLoc = new System.Windows.Forms.MenuItem();
            this.menu_DeleteLoc = new System.Windows.Forms.MenuItem();
            this.menu_LocAdd = new System.Windows.Forms.MenuItem();
            this.menu_AddPoint = new System.Windows.Forms.MenuItem();
            this.menu_AddRoute = new System.Windows.Forms.MenuItem();
            this.menu_AddArea = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.menu_EditLoc = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menu_NewArea = new System.Windows.Forms.MenuItem();
            this.menu_DeleteArea = new System.Windows.Forms.MenuItem();
            this.menu_AreaAdd = new System.Windows.Forms.MenuItem();
            this.menu_AreaAddPoint = new System.Windows.Forms.MenuItem();
            this.menu_AreaAddRoute = new System.Windows.Forms.MenuItem();
            this.menuItem15 = new System.Windows.Forms.MenuItem();
            this.menu_EditArea = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menu_NewRoute = new System.Windows.Forms.MenuItem();
            this.menu_DeleteRoute = new System.Windows.Forms.MenuItem();
            this.menu_RouteAddPoint = new System.Windows.Forms.MenuItem();
            this.menuItem17 = new System.Windows.Forms.MenuItem();
            this.menu_EditRoute = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menu_NewPoint = new System.Windows.Forms.MenuItem();
            this.menu_DeletePoint = new System.Windows.Forms.MenuItem();
            this.menuItem20 = new System.Windows.Forms.MenuItem();
            this.menu_EditPoint = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menu_Settings = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.menu_Backup = new System.Windows.Forms.MenuItem();
            this.menu_Restore = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.menu_Help = new System.Windows.Forms.MenuItem();
            this.menu_Landevia = new System.Windows.Forms.MenuItem();
            this.menuItem18 = new System.Windows.Forms.MenuItem();
            this.menu_Reg = new System.Windows.Forms.MenuItem();
            this.menu_Buy = new System.Windows.Forms.MenuItem();
            this.menuItem19 = new System.Windows.Forms.MenuItem();
            this.menu_About = new System.Windows.Forms.MenuItem();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.ctx_Diaries = new System.Windows.Forms.ContextMenu();
            this.ctx_NewDiary = new System.Windows.Forms.MenuItem();
            this.ctx_DeleteDiary = new System.Windows.Forms.MenuItem();
            this.ctx_AddEntry = new System.Windows.Forms.MenuItem();
            this.menuItem22 = new System.Windows.Forms.MenuItem();
            this.ctx_EditDiary = new System.Windows.Forms.MenuItem();
            this.il_Diaries = new System.Windows.Forms.ImageList(this.components);
            this.tool_Bar = new System.Windows.Forms.ToolBar();
            this.btn_NewDiary = new System.Windows.Forms.ToolBarButton();
            this.btn_NewEntry = new System.Windows.Forms.ToolBarButton();
            this.btn_RefreshDiary = new System.Windows.Forms.ToolBarButton();
            this.Sep1 = new System.Windows.Forms.ToolBarButton();
            this.btn_NewLocation = new System.Windows.Forms.ToolBarButton();
            this.btn_NewArea = new System.Windows.Forms.ToolBarButton();
            this.btn_NewRoute = new System.Windows.Forms.ToolBarButton();
            this.btn_NewPoint = new System.Windows.Forms.ToolBarButton();
            this.btn_RefreshLocation = new System.Windows.Forms.ToolBarButton();
            this.Sep2 = new System.Windows.Forms.ToolBarButton();
            this.btn_Settings = new System.Windows.Forms.ToolBarButton();
            this.il_ToolBar = new System.Windows.Forms.ImageList(this.components);
            this.panel_Left = new System.Windows.Forms.Panel();
            this.panel_Locations = new System.Windows.Forms.Panel();
            this.tabControl_Locations = new System.Windows.Forms.TabControl();
            this.tab_Locations = new System.Windows.Forms.TabPage();
            this.tree_Locations = new System.Windows.Forms.TreeView();
            this.il_Locations = new System.Windows.Forms.ImageList(this.components);
            this.splitter_Diaries = new System.Windows.Forms.Splitter();
            this.panel_Diaries = new System.Windows.Forms.Panel();
            this.tabControl_Diary = new System.Windows.Forms.TabControl();
            this.tab_Diaries = new System.Windows.Forms.TabPage();
            this.tree_Diaries = new System.Windows.Forms.TreeView();
            this.il_ConstToolBar = new System.Windows.Forms.ImageList(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel_Right = new System.Windows.Forms.Panel();
            this.grid_Entry = new System.Windows.Forms.DataGrid();
            this.ctx_EntryTable = new System.Windows.Forms.ContextMenu();
            this.ctx_AddObject2 = new System.Windows.Forms.MenuItem();
            this.ctx_ObjectEdit = new System.Windows.Forms.MenuItem();
            this.ctx_ObjectDelete = new System.Windows.Forms.MenuItem();
            this.panel_EntryName = new System.Windows.Forms.Panel();
            this.link_Entry = new System.Windows.Forms.LinkLabel();
            this.ctx_Locations = new System.Windows.Forms.ContextMenu();
            this.ctx_NewLocation = new System.Windows.Forms.MenuItem();
            this.ctx_DeleteLocation = new System.Windows.Forms.MenuItem();
            this.ctx_LocationAdd = new System.Windows.Forms.MenuItem();
            this.ctx_AddPoint = new System.Windows.Forms.MenuItem();
            this.ctx_AddRoute = new System.Windows.Forms.MenuItem();
            this.ctx_AddArea = new System.Windows.Forms.MenuItem();
            this.menuItem24 = new System.Windows.Forms.MenuItem();
            this.ctx_EditLocation = new System.Windows.Forms.MenuItem();
            this.ctx_Point = new System.Windows.Forms.ContextMenu();
            this.ctx_NewPoint = new System.Windows.Forms.MenuItem();
            this.ctx_DeletePoint = new System.Windows.Forms.MenuItem();
            this.menuItem26 = new System.Windows.Forms.MenuItem();
            this.ctx_EditPoint = new System.Windows.Forms.MenuItem();
            this.ctx_Route = new System.Windows.Forms.ContextMenu();
            this.ctx_NewRoute = new System.Windows.Forms.MenuItem();
            this.ctx_DeleteRoute = new System.Windows.Forms.MenuItem();
            this.ctx_Route_AddPoint = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.ctx_EditRoute = new System.Windows.Forms.MenuItem();
            this.ctx_Area = new System.Windows.Forms.ContextMenu();
            this.ctx_NewArea = new System.Windows.Forms.MenuItem();
            this.ctx_DeleteArea = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.ctx_AreaAddPoint = new System.Windows.Forms.MenuItem();
            this.ctx_AreaAddRoute = new System.Windows.Forms.MenuItem();
            this.menuItem27 = new System.Windows.Forms.MenuItem();
            this.ctx_EditArea = new System.Windows.Forms.MenuItem();
            this.ctx_Entries = new System.Windows.Forms.ContextMenu();
            this.ctx_NewEntry = new System.Windows.Forms.MenuItem();
            this.ctx_DeleteEntry = new System.Windows.Forms.MenuItem();
            this.ctx_AddObject = new System.Windows.Forms.MenuItem();
            this.menuItem29 = new System.Windows.Forms.MenuItem();
            this.ctx_EditEntry = new System.Windows.Forms.MenuItem();
            this.ctx_Sightings = new System.Windows.Forms.ContextMenu();
            this.ctx_NewSighting = new System.Windows.Forms.MenuItem();
            this.ctx_DeleteSighting = new System.Windows.Forms.MenuItem();
            this.menuItem31 = new System.Windows.Forms.MenuItem();
            this.ctx_EditSighting = new System.Windows.Forms.MenuItem();
            this.il_Types = new System.Windows.Forms.ImageList(this.components);
            this.panel_Left.SuspendLayout();
            this.panel_Locations.SuspendLayout();
            this.tabControl_Locations.SuspendLayout();
            this.tab_Locations.SuspendLayout();
            this.panel_Diaries.SuspendLayout();
            this.tabControl_Diary.SuspendLayout();
            this.tab_Diaries.SuspendLayout();
            this.panel_Right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_Entry)).BeginInit();
            this.panel_EntryName.SuspendLayout();
            this.SuspendLayout();
            // 
            // main_Menu
            // 
            this.main_Menu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.menu_Diary,
                                                                                      this.menuItem9,
                                                                                      this.menuItem2,
                                                                                      this.menuItem7,
                                                                                      this.menuItem6,
                                                                                      this.menuItem5,
                                                                                      this.menuItem3,
                                                                                      this.menuItem11});
            this.main_Menu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("main_Menu.RightToLeft")));
            // 
            // menu_Diary
            // 
            this.menu_Diary.Enabled = ((bool)(resources.GetObject("menu_Diary.Enabled")));
            this.menu_Diary.Index = 0;
            this.menu_Diary.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                       this.menu_NewDiary,
                                                                                       this.menu_DeleteDiary,
                                                                                       this.menu_AddEntry,
                                                                                       this.menuItem1,
                                                                                       this.menu_EditDiary,
                                                                                       this.menuItem14,
                                                                                       this.menu_Exit});
            this.menu_Diary.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_Diary.Shortcut")));
            this.menu_Diary.ShowShortcut = ((bool)(resources.GetObject("menu_Diary.ShowShortcut")));
            this.menu_Diary.Text = resources.GetString("menu_Diary.Text");
            this.menu_Diary.Visible = ((bool)(resources.GetObject("menu_Diary.Visible")));
            this.menu_Diary.Click += new System.EventHandler(this.menu_Diary_Click);
            // 
            // menu_NewDiary
            // 
            this.menu_NewDiary.Enabled = ((bool)(resources.GetObject("menu_NewDiary.Enabled")));
            this.menu_NewDiary.Index = 0;
            this.menu_NewDiary.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_NewDiary.Shortcut")));
            this.menu_NewDiary.ShowShortcut = ((bool)(resources.GetObject("menu_NewDiary.ShowShortcut")));
            this.menu_NewDiary.Text = resources.GetString("menu_NewDiary.Text");
            this.menu_NewDiary.Visible = ((bool)(resources.GetObject("menu_NewDiary.Visible")));
            this.menu_NewDiary.Click += new System.EventHandler(this.menu_NewDiary_Click);
            // 
            // menu_DeleteDiary
            // 
            this.menu_DeleteDiary.Enabled = ((bool)(resources.GetObject("menu_DeleteDiary.Enabled")));
            this.menu_DeleteDiary.Index = 1;
            this.menu_DeleteDiary.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_DeleteDiary.Shortcut")));
            this.menu_DeleteDiary.ShowShortcut = ((bool)(resources.GetObject("menu_DeleteDiary.ShowShortcut")));
            this.menu_DeleteDiary.Text = resources.GetString("menu_DeleteDiary.Text");
            this.menu_DeleteDiary.Visible = ((bool)(resources.GetObject("menu_DeleteDiary.Visible")));
            this.menu_DeleteDiary.Click += new System.EventHandler(this.menu_Diary_Delete_Click);
            // 
            // menu_AddEntry
            // 
            this.menu_AddEntry.Enabled = ((bool)(resources.GetObject("menu_AddEntry.Enabled")));
            this.menu_AddEntry.Index = 2;
            this.menu_AddEntry.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_AddEntry.Shortcut")));
            this.menu_AddEntry.ShowShortcut = ((bool)(resources.GetObject("menu_AddEntry.ShowShortcut")));
            this.menu_AddEntry.Text = resources.GetString("menu_AddEntry.Text");
            this.menu_AddEntry.Visible = ((bool)(resources.GetObject("menu_AddEntry.Visible")));
            this.menu_AddEntry.Click += new System.EventHandler(this.menu_AddEntry_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Enabled = ((bool)(resources.GetObject("menuItem1.Enabled")));
            this.menuItem1.Index = 3;
            this.menuItem1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem1.Shortcut")));
            this.menuItem1.ShowShortcut = ((bool)(resources.GetObject("menuItem1.ShowShortcut")));
            this.menuItem1.Text = resources.GetString("menuItem1.Text");
            this.menuItem1.Visible = ((bool)(resources.GetObject("menuItem1.Visible")));
            // 
            // menu_EditDiary
            // 
            this.menu_EditDiary.Enabled = ((bool)(resources.GetObject("menu_EditDiary.Enabled")));
            this.menu_EditDiary.Index = 4;
            this.menu_EditDiary.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_EditDiary.Shortcut")));
            this.menu_EditDiary.ShowShortcut = ((bool)(resources.GetObject("menu_EditDiary.ShowShortcut")));
            this.menu_EditDiary.Text = resources.GetString("menu_EditDiary.Text");
            this.menu_EditDiary.Visible = ((bool)(resources.GetObject("menu_EditDiary.Visible")));
            this.menu_EditDiary.Click += new System.EventHandler(this.tree_Diaries_Edit);
            // 
            // menuItem14
            // 
            this.menuItem14.Enabled = ((bool)(resources.GetObject("menuItem14.Enabled")));
            this.menuItem14.Index = 5;
            this.menuItem14.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem14.Shortcut")));
            this.menuItem14.ShowShortcut = ((bool)(resources.GetObject("menuItem14.ShowShortcut")));
            this.menuItem14.Text = resources.GetString("menuItem14.Text");
            this.menuItem14.Visible = ((bool)(resources.GetObject("menuItem14.Visible")));
            // 
            // menu_Exit
            // 
            this.menu_Exit.Enabled = ((bool)(resources.GetObject("menu_Exit.Enabled")));
            this.menu_Exit.Index = 6;
            this.menu_Exit.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_Exit.Shortcut")));
            this.menu_Exit.ShowShortcut = ((bool)(resources.GetObject("menu_Exit.ShowShortcut")));
            this.menu_Exit.Text = resources.GetString("menu_Exit.Text");
            this.menu_Exit.Visible = ((bool)(resources.GetObject("menu_Exit.Visible")));
            this.menu_Exit.Click += new System.EventHandler(this.menu_Exit_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Enabled = ((bool)(resources.GetObject("menuItem9.Enabled")));
            this.menuItem9.Index = 1;
            this.menuItem9.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.menu_NewEntry,
                                                                                      this.menu_DeleteEntry,
                                                                                      this.menu_AddObject,
                                                                                      this.menuItem4,
                                                                                      this.menu_EditEntry});
            this.menuItem9.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem9.Shortcut")));
            this.menuItem9.ShowShortcut = ((bool)(resources.GetObject("menuItem9.ShowShortcut")));
            this.menuItem9.Text = resources.GetString("menuItem9.Text");
            this.menuItem9.Visible = ((bool)(resources.GetObject("menuItem9.Visible")));
            // 
            // menu_NewEntry
            // 
            this.menu_NewEntry.Enabled = ((bool)(resources.GetObject("menu_NewEntry.Enabled")));
            this.menu_NewEntry.Index = 0;
            this.menu_NewEntry.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_NewEntry.Shortcut")));
            this.menu_NewEntry.ShowShortcut = ((bool)(resources.GetObject("menu_NewEntry.ShowShortcut")));
            this.menu_NewEntry.Text = resources.GetString("menu_NewEntry.Text");
            this.menu_NewEntry.Visible = ((bool)(resources.GetObject("menu_NewEntry.Visible")));
            this.menu_NewEntry.Click += new System.EventHandler(this.menu_NewEntry_Click);
            // 
            // menu_DeleteEntry
            // 
            this.menu_DeleteEntry.Enabled = ((bool)(resources.GetObject("menu_DeleteEntry.Enabled")));
            this.menu_DeleteEntry.Index = 1;
            this.menu_DeleteEntry.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_DeleteEntry.Shortcut")));
            this.menu_DeleteEntry.ShowShortcut = ((bool)(resources.GetObject("menu_DeleteEntry.ShowShortcut")));
            this.menu_DeleteEntry.Text = resources.GetString("menu_DeleteEntry.Text");
            this.menu_DeleteEntry.Visible = ((bool)(resources.GetObject("menu_DeleteEntry.Visible")));
            this.menu_DeleteEntry.Click += new System.EventHandler(this.menu_Diary_Delete_Click);
            // 
            // menu_AddObject
            // 
            this.menu_AddObject.Enabled = ((bool)(resources.GetObject("menu_AddObject.Enabled")));
            this.menu_AddObject.Index = 2;
            this.menu_AddObject.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_AddObject.Shortcut")));
            this.menu_AddObject.ShowShortcut = ((bool)(resources.GetObject("menu_AddObject.ShowShortcut")));
            this.menu_AddObject.Text = resources.GetString("menu_AddObject.Text");
            this.menu_AddObject.Visible = ((bool)(resources.GetObject("menu_AddObject.Visible")));
            this.menu_AddObject.Click += new System.EventHandler(this.Add_Object_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Enabled = ((bool)(resources.GetObject("menuItem4.Enabled")));
            this.menuItem4.Index = 3;
            this.menuItem4.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem4.Shortcut")));
            this.menuItem4.ShowShortcut = ((bool)(resources.GetObject("menuItem4.ShowShortcut")));
            this.menuItem4.Text = resources.GetString("menuItem4.Text");
            this.menuItem4.Visible = ((bool)(resources.GetObject("menuItem4.Visible")));
            // 
            // menu_EditEntry
            // 
            this.menu_EditEntry.Enabled = ((bool)(resources.GetObject("menu_EditEntry.Enabled")));
            this.menu_EditEntry.Index = 4;
            this.menu_EditEntry.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_EditEntry.Shortcut")));
            this.menu_EditEntry.ShowShortcut = ((bool)(resources.GetObject("menu_EditEntry.ShowShortcut")));
            this.menu_EditEntry.Text = resources.GetString("menu_EditEntry.Text");
            this.menu_EditEntry.Visible = ((bool)(resources.GetObject("menu_EditEntry.Visible")));
            this.menu_EditEntry.Click += new System.EventHandler(this.tree_Diaries_Edit);
            // 
            // menuItem2
            // 
            this.menuItem2.Enabled = ((bool)(resources.GetObject("menuItem2.Enabled")));
            this.menuItem2.Index = 2;
            this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.menu_NewLoc,
                                                                                      this.menu_DeleteLoc,
                                                                                      this.menu_LocAdd,
                                                                                      this.menuItem13,
                                                                                      this.menu_EditLoc});
            this.menuItem2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem2.Shortcut")));
            this.menuItem2.ShowShortcut = ((bool)(resources.GetObject("menuItem2.ShowShortcut")));
            this.menuItem2.Text = resources.GetString("menuItem2.Text");
            this.menuItem2.Visible = ((bool)(resources.GetObject("menuItem2.Visible")));
            // 
            // menu_NewLoc
            // 
            this.menu_NewLoc.Enabled = ((bool)(resources.GetObject("menu_NewLoc.Enabled")));
            this.menu_NewLoc.Index = 0;
            this.menu_NewLoc.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_NewLoc.Shortcut")));
            this.menu_NewLoc.ShowShortcut = ((bool)(resources.GetObject("menu_NewLoc.ShowShortcut")));
            this.menu_NewLoc.Text = resources.GetString("menu_NewLoc.Text");
            this.menu_NewLoc.Visible = ((bool)(resources.GetObject("menu_NewLoc.Visible")));
            this.menu_NewLoc.Click += new System.EventHandler(this.New_Location);
            // 
            // menu_DeleteLoc
            // 
            this.menu_DeleteLoc.Enabled = ((bool)(resources.GetObject("menu_DeleteLoc.Enabled")));
            this.menu_DeleteLoc.Index = 1;
            this.menu_DeleteLoc.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_DeleteLoc.Shortcut")));
            this.menu_DeleteLoc.ShowShortcut = ((bool)(resources.GetObject("menu_DeleteLoc.ShowShortcut")));
            this.menu_DeleteLoc.Text = resources.GetString("menu_DeleteLoc.Text");
            this.menu_DeleteLoc.Visible = ((bool)(resources.GetObject("menu_DeleteLoc.Visible")));
            this.menu_DeleteLoc.Click += new System.EventHandler(this.Delete_Node);
            // 
            // menu_LocAdd
            // 
            this.menu_LocAdd.Enabled = ((bool)(resources.GetObject("menu_LocAdd.Enabled")));
            this.menu_LocAdd.Index = 2;
            this.menu_LocAdd.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                        this.menu_AddPoint,
                                                                                        this.menu_AddRoute,
                                                                                        this.menu_AddArea});
            this.menu_LocAdd.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_LocAdd.Shortcut")));
            this.menu_LocAdd.ShowShortcut = ((bool)(resources.GetObject("menu_LocAdd.ShowShortcut")));
            this.menu_LocAdd.Text = resources.GetString("menu_LocAdd.Text");
            this.menu_LocAdd.Visible = ((bool)(resources.GetObject("menu_LocAdd.Visible")));
            // 
            // menu_AddPoint
            // 
            this.menu_AddPoint.Enabled = ((bool)(resources.GetObject("menu_AddPoint.Enabled")));
            this.menu_AddPoint.Index = 0;
            this.menu_AddPoint.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_AddPoint.Shortcut")));
            this.menu_AddPoint.ShowShortcut = ((bool)(resources.GetObject("menu_AddPoint.ShowShortcut")));
            this.menu_AddPoint.Text = resources.GetString("menu_AddPoint.Text");
            this.menu_AddPoint.Visible = ((bool)(resources.GetObject("menu_AddPoint.Visible")));
            this.menu_AddPoint.Click += new System.EventHandler(this.New_Point);
            // 
            // menu_AddRoute
            // 
            this.menu_AddRoute.Enabled = ((bool)(resources.GetObject("menu_AddRoute.Enabled")));
            this.menu_AddRoute.Index = 1;
            this.menu_AddRoute.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_AddRoute.Shortcut")));
            this.menu_AddRoute.ShowShortcut = ((bool)(resources.GetObject("menu_AddRoute.ShowShortcut")));
            this.menu_AddRoute.Text = resources.GetString("menu_AddRoute.Text");
            this.menu_AddRoute.Visible = ((bool)(resources.GetObject("menu_AddRoute.Visible")));
            this.menu_AddRoute.Click += new System.EventHandler(this.New_Route);
            // 
            // menu_AddArea
            // 
            this.menu_AddArea.Enabled = ((bool)(resources.GetObject("menu_AddArea.Enabled")));
            this.menu_AddArea.Index = 2;
            this.menu_AddArea.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_AddArea.Shortcut")));
            this.menu_AddArea.ShowShortcut = ((bool)(resources.GetObject("menu_AddArea.ShowShortcut")));
            this.menu_AddArea.Text = resources.GetString("menu_AddArea.Text");
            this.menu_AddArea.Visible = ((bool)(resources.GetObject("menu_AddArea.Visible")));
            this.menu_AddArea.Click += new System.EventHandler(this.New_Area);
            // 
            // menuItem13
            // 
            this.menuItem13.Enabled = ((bool)(resources.GetObject("menuItem13.Enabled")));
            this.menuItem13.Index = 3;
            this.menuItem13.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem13.Shortcut")));
            this.menuItem13.ShowShortcut = ((bool)(resources.GetObject("menuItem13.ShowShortcut")));
            this.menuItem13.Text = resources.GetString("menuItem13.Text");
            this.menuItem13.Visible = ((bool)(resources.GetObject("menuItem13.Visible")));
            // 
            // menu_EditLoc
            // 
            this.menu_EditLoc.Enabled = ((bool)(resources.GetObject("menu_EditLoc.Enabled")));
            this.menu_EditLoc.Index = 4;
            this.menu_EditLoc.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_EditLoc.Shortcut")));
            this.menu_EditLoc.ShowShortcut = ((bool)(resources.GetObject("menu_EditLoc.ShowShortcut")));
            this.menu_EditLoc.Text = resources.GetString("menu_EditLoc.Text");
            this.menu_EditLoc.Visible = ((bool)(resources.GetObject("menu_EditLoc.Visible")));
            this.menu_EditLoc.Click += new System.EventHandler(this.Edit_Node);
            // 
            // menuItem7
            // 
            this.menuItem7.Enabled = ((bool)(resources.GetObject("menuItem7.Enabled")));
            this.menuItem7.Index = 3;
            this.menuItem7.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.menu_NewArea,
                                                                                      this.menu_DeleteArea,
                                                                                      this.menu_AreaAdd,
                                                                                      this.menuItem15,
                                                                                      this.menu_EditArea});
            this.menuItem7.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem7.Shortcut")));
            this.menuItem7.ShowShortcut = ((bool)(resources.GetObject("menuItem7.ShowShortcut")));
            this.menuItem7.Text = resources.GetString("menuItem7.Text");
            this.menuItem7.Visible = ((bool)(resources.GetObject("menuItem7.Visible")));
            // 
            // menu_NewArea
            // 
            this.menu_NewArea.Enabled = ((bool)(resources.GetObject("menu_NewArea.Enabled")));
            this.menu_NewArea.Index = 0;
            this.menu_NewArea.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_NewArea.Shortcut")));
            this.menu_NewArea.ShowShortcut = ((bool)(resources.GetObject("menu_NewArea.ShowShortcut")));
            this.menu_NewArea.Text = resources.GetString("menu_NewArea.Text");
            this.menu_NewArea.Visible = ((bool)(resources.GetObject("menu_NewArea.Visible")));
            this.menu_NewArea.Click += new System.EventHandler(this.New_Area);
            // 
            // menu_DeleteArea
            // 
            this.menu_DeleteArea.Enabled = ((bool)(resources.GetObject("menu_DeleteArea.Enabled")));
            this.menu_DeleteArea.Index = 1;
            this.menu_DeleteArea.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_DeleteArea.Shortcut")));
            this.menu_DeleteArea.ShowShortcut = ((bool)(resources.GetObject("menu_DeleteArea.ShowShortcut")));
            this.menu_DeleteArea.Text = resources.GetString("menu_DeleteArea.Text");
            this.menu_DeleteArea.Visible = ((bool)(resources.GetObject("menu_DeleteArea.Visible")));
            this.menu_DeleteArea.Click += new System.EventHandler(this.Delete_Node);
            // 
            // menu_AreaAdd
            // 
            this.menu_AreaAdd.Enabled = ((bool)(resources.GetObject("menu_AreaAdd.Enabled")));
            this.menu_AreaAdd.Index = 2;
            this.menu_AreaAdd.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.menu_AreaAddPoint,
                                                                                         this.menu_AreaAddRoute});
            this.menu_AreaAdd.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_AreaAdd.Shortcut")));
            this.menu_AreaAdd.ShowShortcut = ((bool)(resources.GetObject("menu_AreaAdd.ShowShortcut")));
            this.menu_AreaAdd.Text = resources.GetString("menu_AreaAdd.Text");
            this.menu_AreaAdd.Visible = ((bool)(resources.GetObject("menu_AreaAdd.Visible")));
            // 
            // menu_AreaAddPoint
            // 
            this.menu_AreaAddPoint.Enabled = ((bool)(resources.GetObject("menu_AreaAddPoint.Enabled")));
            this.menu_AreaAddPoint.Index = 0;
            this.menu_AreaAddPoint.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_AreaAddPoint.Shortcut")));
            this.menu_AreaAddPoint.ShowShortcut = ((bool)(resources.GetObject("menu_AreaAddPoint.ShowShortcut")));
            this.menu_AreaAddPoint.Text = resources.GetString("menu_AreaAddPoint.Text");
            this.menu_AreaAddPoint.Visible = ((bool)(resources.GetObject("menu_AreaAddPoint.Visible")));
            this.menu_AreaAddPoint.Click += new System.EventHandler(this.New_Point);
            // 
            // menu_AreaAddRoute
            // 
            this.menu_AreaAddRoute.Enabled = ((bool)(resources.GetObject("menu_AreaAddRoute.Enabled")));
            this.menu_AreaAddRoute.Index = 1;
            this.menu_AreaAddRoute.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_AreaAddRoute.Shortcut")));
            this.menu_AreaAddRoute.ShowShortcut = ((bool)(resources.GetObject("menu_AreaAddRoute.ShowShortcut")));
            this.menu_AreaAddRoute.Text = resources.GetString("menu_AreaAddRoute.Text");
            this.menu_AreaAddRoute.Visible = ((bool)(resources.GetObject("menu_AreaAddRoute.Visible")));
            this.menu_AreaAddRoute.Click += new System.EventHandler(this.New_Route);
            // 
            // menuItem15
            // 
            this.menuItem15.Enabled = ((bool)(resources.GetObject("menuItem15.Enabled")));
            this.menuItem15.Index = 3;
            this.menuItem15.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem15.Shortcut")));
            this.menuItem15.ShowShortcut = ((bool)(resources.GetObject("menuItem15.ShowShortcut")));
            this.menuItem15.Text = resources.GetString("menuItem15.Text");
            this.menuItem15.Visible = ((bool)(resources.GetObject("menuItem15.Visible")));
            // 
            // menu_EditArea
            // 
            this.menu_EditArea.Enabled = ((bool)(resources.GetObject("menu_EditArea.Enabled")));
            this.menu_EditArea.Index = 4;
            this.menu_EditArea.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_EditArea.Shortcut")));
            this.menu_EditArea.ShowShortcut = ((bool)(resources.GetObject("menu_EditArea.ShowShortcut")));
            this.menu_EditArea.Text = resources.GetString("menu_EditArea.Text");
            this.menu_EditArea.Visible = ((bool)(resources.GetObject("menu_EditArea.Visible")));
            this.menu_EditArea.Click += new System.EventHandler(this.Edit_Node);
            // 
            // menuItem6
            // 
            this.menuItem6.Enabled = ((bool)(resources.GetObject("menuItem6.Enabled")));
            this.menuItem6.Index = 4;
            this.menuItem6.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.menu_NewRoute,
                                                                                      this.menu_DeleteRoute,
                                                                                      this.menu_RouteAddPoint,
                                                                                      this.menuItem17,
                                                                                      this.menu_EditRoute});
            this.menuItem6.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem6.Shortcut")));
            this.menuItem6.ShowShortcut = ((bool)(resources.GetObject("menuItem6.ShowShortcut")));
            this.menuItem6.Text = resources.GetString("menuItem6.Text");
            this.menuItem6.Visible = ((bool)(resources.GetObject("menuItem6.Visible")));
            this.menuItem6.Click += new System.EventHandler(this.Edit_Node);
            // 
            // menu_NewRoute
            // 
            this.menu_NewRoute.Enabled = ((bool)(resources.GetObject("menu_NewRoute.Enabled")));
            this.menu_NewRoute.Index = 0;
            this.menu_NewRoute.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_NewRoute.Shortcut")));
            this.menu_NewRoute.ShowShortcut = ((bool)(resources.GetObject("menu_NewRoute.ShowShortcut")));
            this.menu_NewRoute.Text = resources.GetString("menu_NewRoute.Text");
            this.menu_NewRoute.Visible = ((bool)(resources.GetObject("menu_NewRoute.Visible")));
            this.menu_NewRoute.Click += new System.EventHandler(this.New_Route);
            // 
            // menu_DeleteRoute
            // 
            this.menu_DeleteRoute.Enabled = ((bool)(resources.GetObject("menu_DeleteRoute.Enabled")));
            this.menu_DeleteRoute.Index = 1;
            this.menu_DeleteRoute.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_DeleteRoute.Shortcut")));
            this.menu_DeleteRoute.ShowShortcut = ((bool)(resources.GetObject("menu_DeleteRoute.ShowShortcut")));
            this.menu_DeleteRoute.Text = resources.GetString("menu_DeleteRoute.Text");
            this.menu_DeleteRoute.Visible = ((bool)(resources.GetObject("menu_DeleteRoute.Visible")));
            this.menu_DeleteRoute.Click += new System.EventHandler(this.Delete_Node);
            // 
            // menu_RouteAddPoint
            // 
            this.menu_RouteAddPoint.Enabled = ((bool)(resources.GetObject("menu_RouteAddPoint.Enabled")));
            this.menu_RouteAddPoint.Index = 2;
            this.menu_RouteAddPoint.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_RouteAddPoint.Shortcut")));
            this.menu_RouteAddPoint.ShowShortcut = ((bool)(resources.GetObject("menu_RouteAddPoint.ShowShortcut")));
            this.menu_RouteAddPoint.Text = resources.GetString("menu_RouteAddPoint.Text");
            this.menu_RouteAddPoint.Visible = ((bool)(resources.GetObject("menu_RouteAddPoint.Visible")));
            this.menu_RouteAddPoint.Click += new System.EventHandler(this.New_Point);
            // 
            // menuItem17
            // 
            this.menuItem17.Enabled = ((bool)(resources.GetObject("menuItem17.Enabled")));
            this.menuItem17.Index = 3;
            this.menuItem17.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem17.Shortcut")));
            this.menuItem17.ShowShortcut = ((bool)(resources.GetObject("menuItem17.ShowShortcut")));
            this.menuItem17.Text = resources.GetString("menuItem17.Text");
            this.menuItem17.Visible = ((bool)(resources.GetObject("menuItem17.Visible")));
            // 
            // menu_EditRoute
            // 
            this.menu_EditRoute.Enabled = ((bool)(resources.GetObject("menu_EditRoute.Enabled")));
            this.menu_EditRoute.Index = 4;
            this.menu_EditRoute.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_EditRoute.Shortcut")));
            this.menu_EditRoute.ShowShortcut = ((bool)(resources.GetObject("menu_EditRoute.ShowShortcut")));
            this.menu_EditRoute.Text = resources.GetString("menu_EditRoute.Text");
            this.menu_EditRoute.Visible = ((bool)(resources.GetObject("menu_EditRoute.Visible")));
            this.menu_EditRoute.Click += new System.EventHandler(this.Edit_Node);
            // 
            // menuItem5
            // 
            this.menuItem5.Enabled = ((bool)(resources.GetObject("menuItem5.Enabled")));
            this.menuItem5.Index = 5;
            this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.menu_NewPoint,
                                                                                      this.menu_DeletePoint,
                                                                                      this.menuItem20,
                                                                                      this.menu_EditPoint});
            this.menuItem5.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem5.Shortcut")));
            this.menuItem5.ShowShortcut = ((bool)(resources.GetObject("menuItem5.ShowShortcut")));
            this.menuItem5.Text = resources.GetString("menuItem5.Text");
            this.menuItem5.Visible = ((bool)(resources.GetObject("menuItem5.Visible")));
            this.menuItem5.Click += new System.EventHandler(this.Edit_Node);
            // 
            // menu_NewPoint
            // 
            this.menu_NewPoint.Enabled = ((bool)(resources.GetObject("menu_NewPoint.Enabled")));
            this.menu_NewPoint.Index = 0;
            this.menu_NewPoint.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_NewPoint.Shortcut")));
            this.menu_NewPoint.ShowShortcut = ((bool)(resources.GetObject("menu_NewPoint.ShowShortcut")));
            this.menu_NewPoint.Text = resources.GetString("menu_NewPoint.Text");
            this.menu_NewPoint.Visible = ((bool)(resources.GetObject("menu_NewPoint.Visible")));
            this.menu_NewPoint.Click += new System.EventHandler(this.New_Point);
            // 
            // menu_DeletePoint
            // 
            this.menu_DeletePoint.Enabled = ((bool)(resources.GetObject("menu_DeletePoint.Enabled")));
            this.menu_DeletePoint.Index = 1;
            this.menu_DeletePoint.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_DeletePoint.Shortcut")));
            this.menu_DeletePoint.ShowShortcut = ((bool)(resources.GetObject("menu_DeletePoint.ShowShortcut")));
            this.menu_DeletePoint.Text = resources.GetString("menu_DeletePoint.Text");
            this.menu_DeletePoint.Visible = ((bool)(resources.GetObject("menu_DeletePoint.Visible")));
            this.menu_DeletePoint.Click += new System.EventHandler(this.Delete_Node);
            // 
            // menuItem20
            // 
            this.menuItem20.Enabled = ((bool)(resources.GetObject("menuItem20.Enabled")));
            this.menuItem20.Index = 2;
            this.menuItem20.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem20.Shortcut")));
            this.menuItem20.ShowShortcut = ((bool)(resources.GetObject("menuItem20.ShowShortcut")));
            this.menuItem20.Text = resources.GetString("menuItem20.Text");
            this.menuItem20.Visible = ((bool)(resources.GetObject("menuItem20.Visible")));
            // 
            // menu_EditPoint
            // 
            this.menu_EditPoint.Enabled = ((bool)(resources.GetObject("menu_EditPoint.Enabled")));
            this.menu_EditPoint.Index = 3;
            this.menu_EditPoint.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_EditPoint.Shortcut")));
            this.menu_EditPoint.ShowShortcut = ((bool)(resources.GetObject("menu_EditPoint.ShowShortcut")));
            this.menu_EditPoint.Text = resources.GetString("menu_EditPoint.Text");
            this.menu_EditPoint.Visible = ((bool)(resources.GetObject("menu_EditPoint.Visible")));
            this.menu_EditPoint.Click += new System.EventHandler(this.Edit_Node);
            // 
            // menuItem3
            // 
            this.menuItem3.Enabled = ((bool)(resources.GetObject("menuItem3.Enabled")));
            this.menuItem3.Index = 6;
            this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.menu_Settings,
                                                                                      this.menuItem10,
                                                                                      this.menu_Backup,
                                                                                      this.menu_Restore});
            this.menuItem3.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem3.Shortcut")));
            this.menuItem3.ShowShortcut = ((bool)(resources.GetObject("menuItem3.ShowShortcut")));
            this.menuItem3.Text = resources.GetString("menuItem3.Text");
            this.menuItem3.Visible = ((bool)(resources.GetObject("menuItem3.Visible")));
            // 
            // menu_Settings
            // 
            this.menu_Settings.Enabled = ((bool)(resources.GetObject("menu_Settings.Enabled")));
            this.menu_Settings.Index = 0;
            this.menu_Settings.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_Settings.Shortcut")));
            this.menu_Settings.ShowShortcut = ((bool)(resources.GetObject("menu_Settings.ShowShortcut")));
            this.menu_Settings.Text = resources.GetString("menu_Settings.Text");
            this.menu_Settings.Visible = ((bool)(resources.GetObject("menu_Settings.Visible")));
            this.menu_Settings.Click += new System.EventHandler(this.menu_Settings_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.Enabled = ((bool)(resources.GetObject("menuItem10.Enabled")));
            this.menuItem10.Index = 1;
            this.menuItem10.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem10.Shortcut")));
            this.menuItem10.ShowShortcut = ((bool)(resources.GetObject("menuItem10.ShowShortcut")));
            this.menuItem10.Text = resources.GetString("menuItem10.Text");
            this.menuItem10.Visible = ((bool)(resources.GetObject("menuItem10.Visible")));
            // 
            // menu_Backup
            // 
            this.menu_Backup.Enabled = ((bool)(resources.GetObject("menu_Backup.Enabled")));
            this.menu_Backup.Index = 2;
            this.menu_Backup.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_Backup.Shortcut")));
            this.menu_Backup.ShowShortcut = ((bool)(resources.GetObject("menu_Backup.ShowShortcut")));
            this.menu_Backup.Text = resources.GetString("menu_Backup.Text");
            this.menu_Backup.Visible = ((bool)(resources.GetObject("menu_Backup.Visible")));
            this.menu_Backup.Click += new System.EventHandler(this.menu_Backup_Click);
            // 
            // menu_Restore
            // 
            this.menu_Restore.Enabled = ((bool)(resources.GetObject("menu_Restore.Enabled")));
            this.menu_Restore.Index = 3;
            this.menu_Restore.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_Restore.Shortcut")));
            this.menu_Restore.ShowShortcut = ((bool)(resources.GetObject("menu_Restore.ShowShortcut")));
            this.menu_Restore.Text = resources.GetString("menu_Restore.Text");
            this.menu_Restore.Visible = ((bool)(resources.GetObject("menu_Restore.Visible")));
            this.menu_Restore.Click += new System.EventHandler(this.menu_Restore_Click);
            // 
            // menuItem11
            // 
            this.menuItem11.Enabled = ((bool)(resources.GetObject("menuItem11.Enabled")));
            this.menuItem11.Index = 7;
            this.menuItem11.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                       this.menu_Help,
                                                                                       this.menu_Landevia,
                                                                                       this.menuItem18,
                                                                                       this.menu_Reg,
                                                                                       this.menu_Buy,
                                                                                       this.menuItem19,
                                                                                       this.menu_About});
            this.menuItem11.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem11.Shortcut")));
            this.menuItem11.ShowShortcut = ((bool)(resources.GetObject("menuItem11.ShowShortcut")));
            this.menuItem11.Text = resources.GetString("menuItem11.Text");
            this.menuItem11.Visible = ((bool)(resources.GetObject("menuItem11.Visible")));
            // 
            // menu_Help
            // 
            this.menu_Help.Enabled = ((bool)(resources.GetObject("menu_Help.Enabled")));
            this.menu_Help.Index = 0;
            this.menu_Help.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_Help.Shortcut")));
            this.menu_Help.ShowShortcut = ((bool)(resources.GetObject("menu_Help.ShowShortcut")));
            this.menu_Help.Text = resources.GetString("menu_Help.Text");
            this.menu_Help.Visible = ((bool)(resources.GetObject("menu_Help.Visible")));
            this.menu_Help.Click += new System.EventHandler(this.menu_Help_Click);
            // 
            // menu_Landevia
            // 
            this.menu_Landevia.Enabled = ((bool)(resources.GetObject("menu_Landevia.Enabled")));
            this.menu_Landevia.Index = 1;
            this.menu_Landevia.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_Landevia.Shortcut")));
            this.menu_Landevia.ShowShortcut = ((bool)(resources.GetObject("menu_Landevia.ShowShortcut")));
            this.menu_Landevia.Text = resources.GetString("menu_Landevia.Text");
            this.menu_Landevia.Visible = ((bool)(resources.GetObject("menu_Landevia.Visible")));
            this.menu_Landevia.Click += new System.EventHandler(this.menu_Landevia_Click);
            // 
            // menuItem18
            // 
            this.menuItem18.Enabled = ((bool)(resources.GetObject("menuItem18.Enabled")));
            this.menuItem18.Index = 2;
            this.menuItem18.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem18.Shortcut")));
            this.menuItem18.ShowShortcut = ((bool)(resources.GetObject("menuItem18.ShowShortcut")));
            this.menuItem18.Text = resources.GetString("menuItem18.Text");
            this.menuItem18.Visible = ((bool)(resources.GetObject("menuItem18.Visible")));
            // 
            // menu_Reg
            // 
            this.menu_Reg.Enabled = ((bool)(resources.GetObject("menu_Reg.Enabled")));
            this.menu_Reg.Index = 3;
            this.menu_Reg.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_Reg.Shortcut")));
            this.menu_Reg.ShowShortcut = ((bool)(resources.GetObject("menu_Reg.ShowShortcut")));
            this.menu_Reg.Text = resources.GetString("menu_Reg.Text");
            this.menu_Reg.Visible = ((bool)(resources.GetObject("menu_Reg.Visible")));
            this.menu_Reg.Click += new System.EventHandler(this.menu_Reg_Click);
            // 
            // menu_Buy
            // 
            this.menu_Buy.Enabled = ((bool)(resources.GetObject("menu_Buy.Enabled")));
            this.menu_Buy.Index = 4;
            this.menu_Buy.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_Buy.Shortcut")));
            this.menu_Buy.ShowShortcut = ((bool)(resources.GetObject("menu_Buy.ShowShortcut")));
            this.menu_Buy.Text = resources.GetString("menu_Buy.Text");
            this.menu_Buy.Visible = ((bool)(resources.GetObject("menu_Buy.Visible")));
            this.menu_Buy.Click += new System.EventHandler(this.menu_Buy_Click);
            // 
            // menuItem19
            // 
            this.menuItem19.Enabled = ((bool)(resources.GetObject("menuItem19.Enabled")));
            this.menuItem19.Index = 5;
            this.menuItem19.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem19.Shortcut")));
            this.menuItem19.ShowShortcut = ((bool)(resources.GetObject("menuItem19.ShowShortcut")));
            this.menuItem19.Text = resources.GetString("menuItem19.Text");
            this.menuItem19.Visible = ((bool)(resources.GetObject("menuItem19.Visible")));
            // 
            // menu_About
            // 
            this.menu_About.Enabled = ((bool)(resources.GetObject("menu_About.Enabled")));
            this.menu_About.Index = 6;
            this.menu_About.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_About.Shortcut")));
            this.menu_About.ShowShortcut = ((bool)(resources.GetObject("menu_About.ShowShortcut")));
            this.menu_About.Text = resources.GetString("menu_About.Text");
            this.menu_About.Visible = ((bool)(resources.GetObject("menu_About.Visible")));
            this.menu_About.Click += new System.EventHandler(this.menu_About_Click);
            // 
            // statusBar1
            // 
            this.statusBar1.AccessibleDescription = resources.GetString("statusBar1.AccessibleDescription");
            this.statusBar1.AccessibleName = resources.GetString("statusBar1.AccessibleName");
            this.statusBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("statusBar1.Anchor")));
            this.statusBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("statusBar1.BackgroundImage")));
            this.statusBar1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("statusBar1.Dock")));
            this.statusBar1.Enabled = ((bool)(resources.GetObject("statusBar1.Enabled")));
            this.statusBar1.Font = ((System.Drawing.Font)(resources.GetObject("statusBar1.Font")));
            this.statusBar1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("statusBar1.ImeMode")));
            this.statusBar1.Location = ((System.Drawing.Point)(resources.GetObject("statusBar1.Location")));
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("statusBar1.RightToLeft")));
            this.statusBar1.ShowPanels = true;
            this.statusBar1.Size = ((System.Drawing.Size)(resources.GetObject("statusBar1.Size")));
            this.statusBar1.TabIndex = ((int)(resources.GetObject("statusBar1.TabIndex")));
            this.statusBar1.Text = resources.GetString("statusBar1.Text");
            this.statusBar1.Visible = ((bool)(resources.GetObject("statusBar1.Visible")));
            // 
            // ctx_Diaries
            // 
            this.ctx_Diaries.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                        this.ctx_NewDiary,
                                                                                        this.ctx_DeleteDiary,
                                                                                        this.ctx_AddEntry,
                                                                                        this.menuItem22,
                                                                                        this.ctx_EditDiary});
            this.ctx_Diaries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctx_Diaries.RightToLeft")));
            this.ctx_Diaries.Popup += new System.EventHandler(this.ctx_Diaries_Popup);
            // 
            // ctx_NewDiary
            // 
            this.ctx_NewDiary.Enabled = ((bool)(resources.GetObject("ctx_NewDiary.Enabled")));
            this.ctx_NewDiary.Index = 0;
            this.ctx_NewDiary.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_NewDiary.Shortcut")));
            this.ctx_NewDiary.ShowShortcut = ((bool)(resources.GetObject("ctx_NewDiary.ShowShortcut")));
            this.ctx_NewDiary.Text = resources.GetString("ctx_NewDiary.Text");
            this.ctx_NewDiary.Visible = ((bool)(resources.GetObject("ctx_NewDiary.Visible")));
            this.ctx_NewDiary.Click += new System.EventHandler(this.ctx_NewDiary_Click);
            // 
            // ctx_DeleteDiary
            // 
            this.ctx_DeleteDiary.Enabled = ((bool)(resources.GetObject("ctx_DeleteDiary.Enabled")));
            this.ctx_DeleteDiary.Index = 1;
            this.ctx_DeleteDiary.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_DeleteDiary.Shortcut")));
            this.ctx_DeleteDiary.ShowShortcut = ((bool)(resources.GetObject("ctx_DeleteDiary.ShowShortcut")));
            this.ctx_DeleteDiary.Text = resources.GetString("ctx_DeleteDiary.Text");
            this.ctx_DeleteDiary.Visible = ((bool)(resources.GetObject("ctx_DeleteDiary.Visible")));
            this.ctx_DeleteDiary.Click += new System.EventHandler(this.menu_Diary_Delete_Click);
            // 
            // ctx_AddEntry
            // 
            this.ctx_AddEntry.Enabled = ((bool)(resources.GetObject("ctx_AddEntry.Enabled")));
            this.ctx_AddEntry.Index = 2;
            this.ctx_AddEntry.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_AddEntry.Shortcut")));
            this.ctx_AddEntry.ShowShortcut = ((bool)(resources.GetObject("ctx_AddEntry.ShowShortcut")));
            this.ctx_AddEntry.Text = resources.GetString("ctx_AddEntry.Text");
            this.ctx_AddEntry.Visible = ((bool)(resources.GetObject("ctx_AddEntry.Visible")));
            this.ctx_AddEntry.Click += new System.EventHandler(this.menu_NewEntry_Click);
            // 
            // menuItem22
            // 
            this.menuItem22.Enabled = ((bool)(resources.GetObject("menuItem22.Enabled")));
            this.menuItem22.Index = 3;
            this.menuItem22.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem22.Shortcut")));
            this.menuItem22.ShowShortcut = ((bool)(resources.GetObject("menuItem22.ShowShortcut")));
            this.menuItem22.Text = resources.GetString("menuItem22.Text");
            this.menuItem22.Visible = ((bool)(resources.GetObject("menuItem22.Visible")));
            // 
            // ctx_EditDiary
            // 
            this.ctx_EditDiary.Enabled = ((bool)(resources.GetObject("ctx_EditDiary.Enabled")));
            this.ctx_EditDiary.Index = 4;
            this.ctx_EditDiary.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_EditDiary.Shortcut")));
            this.ctx_EditDiary.ShowShortcut = ((bool)(resources.GetObject("ctx_EditDiary.ShowShortcut")));
            this.ctx_EditDiary.Text = resources.GetString("ctx_EditDiary.Text");
            this.ctx_EditDiary.Visible = ((bool)(resources.GetObject("ctx_EditDiary.Visible")));
            this.ctx_EditDiary.Click += new System.EventHandler(this.tree_Diaries_Edit);
            // 
            // il_Diaries
            // 
            this.il_Diaries.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.il_Diaries.ImageSize = ((System.Drawing.Size)(resources.GetObject("il_Diaries.ImageSize")));
            this.il_Diaries.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Diaries.ImageStream")));
            this.il_Diaries.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tool_Bar
            // 
            this.tool_Bar.AccessibleDescription = resources.GetString("tool_Bar.AccessibleDescription");
            this.tool_Bar.AccessibleName = resources.GetString("tool_Bar.AccessibleName");
            this.tool_Bar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tool_Bar.Anchor")));
            this.tool_Bar.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("tool_Bar.Appearance")));
            this.tool_Bar.AutoSize = ((bool)(resources.GetObject("tool_Bar.AutoSize")));
            this.tool_Bar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tool_Bar.BackgroundImage")));
            this.tool_Bar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                        this.btn_NewDiary,
                                                                                        this.btn_NewEntry,
                                                                                        this.btn_RefreshDiary,
                                                                                        this.Sep1,
                                                                                        this.btn_NewLocation,
                                                                                        this.btn_NewArea,
                                                                                        this.btn_NewRoute,
                                                                                        this.btn_NewPoint,
                                                                                        this.btn_RefreshLocation,
                                                                                        this.Sep2,
                                                                                        this.btn_Settings});
            this.tool_Bar.ButtonSize = ((System.Drawing.Size)(resources.GetObject("tool_Bar.ButtonSize")));
            this.tool_Bar.DropDownArrows = ((bool)(resources.GetObject("tool_Bar.DropDownArrows")));
            this.tool_Bar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tool_Bar.Dock")));
            this.tool_Bar.Enabled = ((bool)(resources.GetObject("tool_Bar.Enabled")));
            this.tool_Bar.Font = ((System.Drawing.Font)(resources.GetObject("tool_Bar.Font")));
            this.tool_Bar.ImageList = this.il_ToolBar;
            this.tool_Bar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tool_Bar.ImeMode")));
            this.tool_Bar.Location = ((System.Drawing.Point)(resources.GetObject("tool_Bar.Location")));
            this.tool_Bar.Name = "tool_Bar";
            this.tool_Bar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tool_Bar.RightToLeft")));
            this.tool_Bar.ShowToolTips = ((bool)(resources.GetObject("tool_Bar.ShowToolTips")));
            this.tool_Bar.Size = ((System.Drawing.Size)(resources.GetObject("tool_Bar.Size")));
            this.tool_Bar.TabIndex = ((int)(resources.GetObject("tool_Bar.TabIndex")));
            this.tool_Bar.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("tool_Bar.TextAlign")));
            this.tool_Bar.Visible = ((bool)(resources.GetObject("tool_Bar.Visible")));
            this.tool_Bar.Wrappable = ((bool)(resources.GetObject("tool_Bar.Wrappable")));
            this.tool_Bar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tool_Bar_ButtonClick);
            // 
            // btn_NewDiary
            // 
            this.btn_NewDiary.Enabled = ((bool)(resources.GetObject("btn_NewDiary.Enabled")));
            this.btn_NewDiary.ImageIndex = ((int)(resources.GetObject("btn_NewDiary.ImageIndex")));
            this.btn_NewDiary.Text = resources.GetString("btn_NewDiary.Text");
            this.btn_NewDiary.ToolTipText = resources.GetString("btn_NewDiary.ToolTipText");
            this.btn_NewDiary.Visible = ((bool)(resources.GetObject("btn_NewDiary.Visible")));
            // 
            // btn_NewEntry
            // 
            this.btn_NewEntry.Enabled = ((bool)(resources.GetObject("btn_NewEntry.Enabled")));
            this.btn_NewEntry.ImageIndex = ((int)(resources.GetObject("btn_NewEntry.ImageIndex")));
            this.btn_NewEntry.Text = resources.GetString("btn_NewEntry.Text");
            this.btn_NewEntry.ToolTipText = resources.GetString("btn_NewEntry.ToolTipText");
            this.btn_NewEntry.Visible = ((bool)(resources.GetObject("btn_NewEntry.Visible")));
            // 
            // btn_RefreshDiary
            // 
            this.btn_RefreshDiary.Enabled = ((bool)(resources.GetObject("btn_RefreshDiary.Enabled")));
            this.btn_RefreshDiary.ImageIndex = ((int)(resources.GetObject("btn_RefreshDiary.ImageIndex")));
            this.btn_RefreshDiary.Text = resources.GetString("btn_RefreshDiary.Text");
            this.btn_RefreshDiary.ToolTipText = resources.GetString("btn_RefreshDiary.ToolTipText");
            this.btn_RefreshDiary.Visible = ((bool)(resources.GetObject("btn_RefreshDiary.Visible")));
            // 
            // Sep1
            // 
            this.Sep1.Enabled = ((bool)(resources.GetObject("Sep1.Enabled")));
            this.Sep1.ImageIndex = ((int)(resources.GetObject("Sep1.ImageIndex")));
            this.Sep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.Sep1.Text = resources.GetString("Sep1.Text");
            this.Sep1.ToolTipText = resources.GetString("Sep1.ToolTipText");
            this.Sep1.Visible = ((bool)(resources.GetObject("Sep1.Visible")));
            // 
            // btn_NewLocation
            // 
            this.btn_NewLocation.Enabled = ((bool)(resources.GetObject("btn_NewLocation.Enabled")));
            this.btn_NewLocation.ImageIndex = ((int)(resources.GetObject("btn_NewLocation.ImageIndex")));
            this.btn_NewLocation.Text = resources.GetString("btn_NewLocation.Text");
            this.btn_NewLocation.ToolTipText = resources.GetString("btn_NewLocation.ToolTipText");
            this.btn_NewLocation.Visible = ((bool)(resources.GetObject("btn_NewLocation.Visible")));
            // 
            // btn_NewArea
            // 
            this.btn_NewArea.Enabled = ((bool)(resources.GetObject("btn_NewArea.Enabled")));
            this.btn_NewArea.ImageIndex = ((int)(resources.GetObject("btn_NewArea.ImageIndex")));
            this.btn_NewArea.Text = resources.GetString("btn_NewArea.Text");
            this.btn_NewArea.ToolTipText = resources.GetString("btn_NewArea.ToolTipText");
            this.btn_NewArea.Visible = ((bool)(resources.GetObject("btn_NewArea.Visible")));
            // 
            // btn_NewRoute
            // 
            this.btn_NewRoute.Enabled = ((bool)(resources.GetObject("btn_NewRoute.Enabled")));
            this.btn_NewRoute.ImageIndex = ((int)(resources.GetObject("btn_NewRoute.ImageIndex")));
            this.btn_NewRoute.Text = resources.GetString("btn_NewRoute.Text");
            this.btn_NewRoute.ToolTipText = resources.GetString("btn_NewRoute.ToolTipText");
            this.btn_NewRoute.Visible = ((bool)(resources.GetObject("btn_NewRoute.Visible")));
            // 
            // btn_NewPoint
            // 
            this.btn_NewPoint.Enabled = ((bool)(resources.GetObject("btn_NewPoint.Enabled")));
            this.btn_NewPoint.ImageIndex = ((int)(resources.GetObject("btn_NewPoint.ImageIndex")));
            this.btn_NewPoint.Text = resources.GetString("btn_NewPoint.Text");
            this.btn_NewPoint.ToolTipText = resources.GetString("btn_NewPoint.ToolTipText");
            this.btn_NewPoint.Visible = ((bool)(resources.GetObject("btn_NewPoint.Visible")));
            // 
            // btn_RefreshLocation
            // 
            this.btn_RefreshLocation.Enabled = ((bool)(resources.GetObject("btn_RefreshLocation.Enabled")));
            this.btn_RefreshLocation.ImageIndex = ((int)(resources.GetObject("btn_RefreshLocation.ImageIndex")));
            this.btn_RefreshLocation.Text = resources.GetString("btn_RefreshLocation.Text");
            this.btn_RefreshLocation.ToolTipText = resources.GetString("btn_RefreshLocation.ToolTipText");
            this.btn_RefreshLocation.Visible = ((bool)(resources.GetObject("btn_RefreshLocation.Visible")));
            // 
            // Sep2
            // 
            this.Sep2.Enabled = ((bool)(resources.GetObject("Sep2.Enabled")));
            this.Sep2.ImageIndex = ((int)(resources.GetObject("Sep2.ImageIndex")));
            this.Sep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.Sep2.Text = resources.GetString("Sep2.Text");
            this.Sep2.ToolTipText = resources.GetString("Sep2.ToolTipText");
            this.Sep2.Visible = ((bool)(resources.GetObject("Sep2.Visible")));
            // 
            // btn_Settings
            // 
            this.btn_Settings.Enabled = ((bool)(resources.GetObject("btn_Settings.Enabled")));
            this.btn_Settings.ImageIndex = ((int)(resources.GetObject("btn_Settings.ImageIndex")));
            this.btn_Settings.Text = resources.GetString("btn_Settings.Text");
            this.btn_Settings.ToolTipText = resources.GetString("btn_Settings.ToolTipText");
            this.btn_Settings.Visible = ((bool)(resources.GetObject("btn_Settings.Visible")));
            // 
            // il_ToolBar
            // 
            this.il_ToolBar.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.il_ToolBar.ImageSize = ((System.Drawing.Size)(resources.GetObject("il_ToolBar.ImageSize")));
            this.il_ToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_ToolBar.ImageStream")));
            this.il_ToolBar.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel_Left
            // 
            this.panel_Left.AccessibleDescription = resources.GetString("panel_Left.AccessibleDescription");
            this.panel_Left.AccessibleName = resources.GetString("panel_Left.AccessibleName");
            this.panel_Left.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel_Left.Anchor")));
            this.panel_Left.AutoScroll = ((bool)(resources.GetObject("panel_Left.AutoScroll")));
            this.panel_Left.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel_Left.AutoScrollMargin")));
            this.panel_Left.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel_Left.AutoScrollMinSize")));
            this.panel_Left.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_Left.BackgroundImage")));
            this.panel_Left.Controls.Add(this.panel_Locations);
            this.panel_Left.Controls.Add(this.splitter_Diaries);
            this.panel_Left.Controls.Add(this.panel_Diaries);
            this.panel_Left.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_Left.Dock")));
            this.panel_Left.Enabled = ((bool)(resources.GetObject("panel_Left.Enabled")));
            this.panel_Left.Font = ((System.Drawing.Font)(resources.GetObject("panel_Left.Font")));
            this.panel_Left.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_Left.ImeMode")));
            this.panel_Left.Location = ((System.Drawing.Point)(resources.GetObject("panel_Left.Location")));
            this.panel_Left.Name = "panel_Left";
            this.panel_Left.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_Left.RightToLeft")));
            this.panel_Left.Size = ((System.Drawing.Size)(resources.GetObject("panel_Left.Size")));
            this.panel_Left.TabIndex = ((int)(resources.GetObject("panel_Left.TabIndex")));
            this.panel_Left.Text = resources.GetString("panel_Left.Text");
            this.panel_Left.Visible = ((bool)(resources.GetObject("panel_Left.Visible")));
            // 
            // panel_Locations
            // 
            this.panel_Locations.AccessibleDescription = resources.GetString("panel_Locations.AccessibleDescription");
            this.panel_Locations.AccessibleName = resources.GetString("panel_Locations.AccessibleName");
            this.panel_Locations.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel_Locations.Anchor")));
            this.panel_Locations.AutoScroll = ((bool)(resources.GetObject("panel_Locations.AutoScroll")));
            this.panel_Locations.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel_Locations.AutoScrollMargin")));
            this.panel_Locations.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel_Locations.AutoScrollMinSize")));
            this.panel_Locations.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_Locations.BackgroundImage")));
            this.panel_Locations.Controls.Add(this.tabControl_Locations);
            this.panel_Locations.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_Locations.Dock")));
            this.panel_Locations.Enabled = ((bool)(resources.GetObject("panel_Locations.Enabled")));
            this.panel_Locations.Font = ((System.Drawing.Font)(resources.GetObject("panel_Locations.Font")));
            this.panel_Locations.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_Locations.ImeMode")));
            this.panel_Locations.Location = ((System.Drawing.Point)(resources.GetObject("panel_Locations.Location")));
            this.panel_Locations.Name = "panel_Locations";
            this.panel_Locations.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_Locations.RightToLeft")));
            this.panel_Locations.Size = ((System.Drawing.Size)(resources.GetObject("panel_Locations.Size")));
            this.panel_Locations.TabIndex = ((int)(resources.GetObject("panel_Locations.TabIndex")));
            this.panel_Locations.Text = resources.GetString("panel_Locations.Text");
            this.panel_Locations.Visible = ((bool)(resources.GetObject("panel_Locations.Visible")));
            // 
            // tabControl_Locations
            // 
            this.tabControl_Locations.AccessibleDescription = resources.GetString("tabControl_Locations.AccessibleDescription");
            this.tabControl_Locations.AccessibleName = resources.GetString("tabControl_Locations.AccessibleName");
            this.tabControl_Locations.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControl_Locations.Alignment")));
            this.tabControl_Locations.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControl_Locations.Anchor")));
            this.tabControl_Locations.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControl_Locations.Appearance")));
            this.tabControl_Locations.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControl_Locations.BackgroundImage")));
            this.tabControl_Locations.Controls.Add(this.tab_Locations);
            this.tabControl_Locations.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControl_Locations.Dock")));
            this.tabControl_Locations.Enabled = ((bool)(resources.GetObject("tabControl_Locations.Enabled")));
            this.tabControl_Locations.Font = ((System.Drawing.Font)(resources.GetObject("tabControl_Locations.Font")));
            this.tabControl_Locations.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControl_Locations.ImeMode")));
            this.tabControl_Locations.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControl_Locations.ItemSize")));
            this.tabControl_Locations.Location = ((System.Drawing.Point)(resources.GetObject("tabControl_Locations.Location")));
            this.tabControl_Locations.Multiline = true;
            this.tabControl_Locations.Name = "tabControl_Locations";
            this.tabControl_Locations.Padding = ((System.Drawing.Point)(resources.GetObject("tabControl_Locations.Padding")));
            this.tabControl_Locations.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControl_Locations.RightToLeft")));
            this.tabControl_Locations.SelectedIndex = 0;
            this.tabControl_Locations.ShowToolTips = ((bool)(resources.GetObject("tabControl_Locations.ShowToolTips")));
            this.tabControl_Locations.Size = ((System.Drawing.Size)(resources.GetObject("tabControl_Locations.Size")));
            this.tabControl_Locations.TabIndex = ((int)(resources.GetObject("tabControl_Locations.TabIndex")));
            this.tabControl_Locations.Text = resources.GetString("tabControl_Locations.Text");
            this.tabControl_Locations.Visible = ((bool)(resources.GetObject("tabControl_Locations.Visible")));
            // 
            // tab_Locations
            // 
            this.tab_Locations.AccessibleDescription = resources.GetString("tab_Locations.AccessibleDescription");
            this.tab_Locations.AccessibleName = resources.GetString("tab_Locations.AccessibleName");
            this.tab_Locations.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tab_Locations.Anchor")));
            this.tab_Locations.AutoScroll = ((bool)(resources.GetObject("tab_Locations.AutoScroll")));
            this.tab_Locations.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tab_Locations.AutoScrollMargin")));
            this.tab_Locations.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tab_Locations.AutoScrollMinSize")));
            this.tab_Locations.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tab_Locations.BackgroundImage")));
            this.tab_Locations.Controls.Add(this.tree_Locations);
            this.tab_Locations.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tab_Locations.Dock")));
            this.tab_Locations.Enabled = ((bool)(resources.GetObject("tab_Locations.Enabled")));
            this.tab_Locations.Font = ((System.Drawing.Font)(resources.GetObject("tab_Locations.Font")));
            this.tab_Locations.ImageIndex = ((int)(resources.GetObject("tab_Locations.ImageIndex")));
            this.tab_Locations.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tab_Locations.ImeMode")));
            this.tab_Locations.Location = ((System.Drawing.Point)(resources.GetObject("tab_Locations.Location")));
            this.tab_Locations.Name = "tab_Locations";
            this.tab_Locations.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tab_Locations.RightToLeft")));
            this.tab_Locations.Size = ((System.Drawing.Size)(resources.GetObject("tab_Locations.Size")));
            this.tab_Locations.TabIndex = ((int)(resources.GetObject("tab_Locations.TabIndex")));
            this.tab_Locations.Text = resources.GetString("tab_Locations.Text");
            this.tab_Locations.ToolTipText = resources.GetString("tab_Locations.ToolTipText");
            this.tab_Locations.Visible = ((bool)(resources.GetObject("tab_Locations.Visible")));
            // 
            // il_Locations
            // 
            this.il_Locations.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.il_Locations.ImageSize = ((System.Drawing.Size)(resources.GetObject("il_Locations.ImageSize")));
            this.il_Locations.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Locations.ImageStream")));
            this.il_Locations.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // splitter_Diaries
            // 
            this.splitter_Diaries.AccessibleDescription = resources.GetString("splitter_Diaries.AccessibleDescription");
            this.splitter_Diaries.AccessibleName = resources.GetString("splitter_Diaries.AccessibleName");
            this.splitter_Diaries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter_Diaries.Anchor")));
            this.splitter_Diaries.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter_Diaries.BackgroundImage")));
            this.splitter_Diaries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter_Diaries.Dock")));
            this.splitter_Diaries.Enabled = ((bool)(resources.GetObject("splitter_Diaries.Enabled")));
            this.splitter_Diaries.Font = ((System.Drawing.Font)(resources.GetObject("splitter_Diaries.Font")));
            this.splitter_Diaries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter_Diaries.ImeMode")));
            this.splitter_Diaries.Location = ((System.Drawing.Point)(resources.GetObject("splitter_Diaries.Location")));
            this.splitter_Diaries.MinExtra = ((int)(resources.GetObject("splitter_Diaries.MinExtra")));
            this.splitter_Diaries.MinSize = ((int)(resources.GetObject("splitter_Diaries.MinSize")));
            this.splitter_Diaries.Name = "splitter_Diaries";
            this.splitter_Diaries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter_Diaries.RightToLeft")));
            this.splitter_Diaries.Size = ((System.Drawing.Size)(resources.GetObject("splitter_Diaries.Size")));
            this.splitter_Diaries.TabIndex = ((int)(resources.GetObject("splitter_Diaries.TabIndex")));
            this.splitter_Diaries.TabStop = false;
            this.splitter_Diaries.Visible = ((bool)(resources.GetObject("splitter_Diaries.Visible")));
            // 
            // panel_Diaries
            // 
            this.panel_Diaries.AccessibleDescription = resources.GetString("panel_Diaries.AccessibleDescription");
            this.panel_Diaries.AccessibleName = resources.GetString("panel_Diaries.AccessibleName");
            this.panel_Diaries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel_Diaries.Anchor")));
            this.panel_Diaries.AutoScroll = ((bool)(resources.GetObject("panel_Diaries.AutoScroll")));
            this.panel_Diaries.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel_Diaries.AutoScrollMargin")));
            this.panel_Diaries.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel_Diaries.AutoScrollMinSize")));
            this.panel_Diaries.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_Diaries.BackgroundImage")));
            this.panel_Diaries.Controls.Add(this.tabControl_Diary);
            this.panel_Diaries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_Diaries.Dock")));
            this.panel_Diaries.Enabled = ((bool)(resources.GetObject("panel_Diaries.Enabled")));
            this.panel_Diaries.Font = ((System.Drawing.Font)(resources.GetObject("panel_Diaries.Font")));
            this.panel_Diaries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_Diaries.ImeMode")));
            this.panel_Diaries.Location = ((System.Drawing.Point)(resources.GetObject("panel_Diaries.Location")));
            this.panel_Diaries.Name = "panel_Diaries";
            this.panel_Diaries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_Diaries.RightToLeft")));
            this.panel_Diaries.Size = ((System.Drawing.Size)(resources.GetObject("panel_Diaries.Size")));
            this.panel_Diaries.TabIndex = ((int)(resources.GetObject("panel_Diaries.TabIndex")));
            this.panel_Diaries.Text = resources.GetString("panel_Diaries.Text");
            this.panel_Diaries.Visible = ((bool)(resources.GetObject("panel_Diaries.Visible")));
            // 
            // tabControl_Diary
            // 
            this.tabControl_Diary.AccessibleDescription = resources.GetString("tabControl_Diary.AccessibleDescription");
            this.tabControl_Diary.AccessibleName = resources.GetString("tabControl_Diary.AccessibleName");
            this.tabControl_Diary.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControl_Diary.Alignment")));
            this.tabControl_Diary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControl_Diary.Anchor")));
            this.tabControl_Diary.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControl_Diary.Appearance")));
            this.tabControl_Diary.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControl_Diary.BackgroundImage")));
            this.tabControl_Diary.Controls.Add(this.tab_Diaries);
            this.tabControl_Diary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControl_Diary.Dock")));
            this.tabControl_Diary.Enabled = ((bool)(resources.GetObject("tabControl_Diary.Enabled")));
            this.tabControl_Diary.Font = ((System.Drawing.Font)(resources.GetObject("tabControl_Diary.Font")));
            this.tabControl_Diary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControl_Diary.ImeMode")));
            this.tabControl_Diary.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControl_Diary.ItemSize")));
            this.tabControl_Diary.Location = ((System.Drawing.Point)(resources.GetObject("tabControl_Diary.Location")));
            this.tabControl_Diary.Name = "tabControl_Diary";
            this.tabControl_Diary.Padding = ((System.Drawing.Point)(resources.GetObject("tabControl_Diary.Padding")));
            this.tabControl_Diary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControl_Diary.RightToLeft")));
            this.tabControl_Diary.SelectedIndex = 0;
            this.tabControl_Diary.ShowToolTips = ((bool)(resources.GetObject("tabControl_Diary.ShowToolTips")));
            this.tabControl_Diary.Size = ((System.Drawing.Size)(resources.GetObject("tabControl_Diary.Size")));
            this.tabControl_Diary.TabIndex = ((int)(resources.GetObject("tabControl_Diary.TabIndex")));
            this.tabControl_Diary.Text = resources.GetString("tabControl_Diary.Text");
            this.tabControl_Diary.Visible = ((bool)(resources.GetObject("tabControl_Diary.Visible")));
            // 
            // tab_Diaries
            // 
            this.tab_Diaries.AccessibleDescription = resources.GetString("tab_Diaries.AccessibleDescription");
            this.tab_Diaries.AccessibleName = resources.GetString("tab_Diaries.AccessibleName");
            this.tab_Diaries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tab_Diaries.Anchor")));
            this.tab_Diaries.AutoScroll = ((bool)(resources.GetObject("tab_Diaries.AutoScroll")));
            this.tab_Diaries.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tab_Diaries.AutoScrollMargin")));
            this.tab_Diaries.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tab_Diaries.AutoScrollMinSize")));
            this.tab_Diaries.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tab_Diaries.BackgroundImage")));
            this.tab_Diaries.Controls.Add(this.tree_Diaries);
            this.tab_Diaries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tab_Diaries.Dock")));
            this.tab_Diaries.Enabled = ((bool)(resources.GetObject("tab_Diaries.Enabled")));
            this.tab_Diaries.Font = ((System.Drawing.Font)(resources.GetObject("tab_Diaries.Font")));
            this.tab_Diaries.ImageIndex = ((int)(resources.GetObject("tab_Diaries.ImageIndex")));
            this.tab_Diaries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tab_Diaries.ImeMode")));
            this.tab_Diaries.Location = ((System.Drawing.Point)(resources.GetObject("tab_Diaries.Location")));
            this.tab_Diaries.Name = "tab_Diaries";
            this.tab_Diaries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tab_Diaries.RightToLeft")));
            this.tab_Diaries.Size = ((System.Drawing.Size)(resources.GetObject("tab_Diaries.Size")));
            this.tab_Diaries.TabIndex = ((int)(resources.GetObject("tab_Diaries.TabIndex")));
            this.tab_Diaries.Text = resources.GetString("tab_Diaries.Text");
            this.tab_Diaries.ToolTipText = resources.GetString("tab_Diaries.ToolTipText");
            this.tab_Diaries.Visible = ((bool)(resources.GetObject("tab_Diaries.Visible")));
            // 
            // tree_Diaries
            // 
            this.tree_Diaries.AccessibleDescription = resources.GetString("tree_Diaries.AccessibleDescription");
            this.tree_Diaries.AccessibleName = resources.GetString("tree_Diaries.AccessibleName");
            this.tree_Diaries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tree_Diaries.Anchor")));
            this.tree_Diaries.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tree_Diaries.BackgroundImage")));
            this.tree_Diaries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tree_Diaries.Dock")));
            this.tree_Diaries.Enabled = ((bool)(resources.GetObject("tree_Diaries.Enabled")));
            this.tree_Diaries.Font = ((System.Drawing.Font)(resources.GetObject("tree_Diaries.Font")));
            this.tree_Diaries.HideSelection = false;
            this.tree_Diaries.ImageIndex = ((int)(resources.GetObject("tree_Diaries.ImageIndex")));
            this.tree_Diaries.ImageList = this.il_Diaries;
            this.tree_Diaries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tree_Diaries.ImeMode")));
            this.tree_Diaries.Indent = ((int)(resources.GetObject("tree_Diaries.Indent")));
            this.tree_Diaries.ItemHeight = ((int)(resources.GetObject("tree_Diaries.ItemHeight")));
            this.tree_Diaries.Location = ((System.Drawing.Point)(resources.GetObject("tree_Diaries.Location")));
            this.tree_Diaries.Name = "tree_Diaries";
            this.tree_Diaries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tree_Diaries.RightToLeft")));
            this.tree_Diaries.SelectedImageIndex = ((int)(resources.GetObject("tree_Diaries.SelectedImageIndex")));
            this.tree_Diaries.Size = ((System.Drawing.Size)(resources.GetObject("tree_Diaries.Size")));
            this.tree_Diaries.TabIndex = ((int)(resources.GetObject("tree_Diaries.TabIndex")));
            this.tree_Diaries.Text = resources.GetString("tree_Diaries.Text");
            this.tree_Diaries.Visible = ((bool)(resources.GetObject("tree_Diaries.Visible")));
            this.tree_Diaries.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tree_MouseDown);
            this.tree_Diaries.Click += new System.EventHandler(this.tree_Click);
            this.tree_Diaries.DoubleClick += new System.EventHandler(this.tree_Diaries_Edit);
            this.tree_Diaries.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_Diaries_AfterSelect);
            // 
            // il_ConstToolBar
            // 
            this.il_ConstToolBar.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.il_ConstToolBar.ImageSize = ((System.Drawing.Size)(resources.GetObject("il_ConstToolBar.ImageSize")));
            this.il_ConstToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_ConstToolBar.ImageStream")));
            this.il_ConstToolBar.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // splitter1
            // 
            this.splitter1.AccessibleDescription = resources.GetString("splitter1.AccessibleDescription");
            this.splitter1.AccessibleName = resources.GetString("splitter1.AccessibleName");
            this.splitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter1.Anchor")));
            this.splitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter1.BackgroundImage")));
            this.splitter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter1.Dock")));
            this.splitter1.Enabled = ((bool)(resources.GetObject("splitter1.Enabled")));
            this.splitter1.Font = ((System.Drawing.Font)(resources.GetObject("splitter1.Font")));
            this.splitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter1.ImeMode")));
            this.splitter1.Location = ((System.Drawing.Point)(resources.GetObject("splitter1.Location")));
            this.splitter1.MinExtra = ((int)(resources.GetObject("splitter1.MinExtra")));
            this.splitter1.MinSize = ((int)(resources.GetObject("splitter1.MinSize")));
            this.splitter1.Name = "splitter1";
            this.splitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter1.RightToLeft")));
            this.splitter1.Size = ((System.Drawing.Size)(resources.GetObject("splitter1.Size")));
            this.splitter1.TabIndex = ((int)(resources.GetObject("splitter1.TabIndex")));
            this.splitter1.TabStop = false;
            this.splitter1.Visible = ((bool)(resources.GetObject("splitter1.Visible")));
            // 
            // panel_Right
            // 
            this.panel_Right.AccessibleDescription = resources.GetString("panel_Right.AccessibleDescription");
            this.panel_Right.AccessibleName = resources.GetString("panel_Right.AccessibleName");
            this.panel_Right.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel_Right.Anchor")));
            this.panel_Right.AutoScroll = ((bool)(resources.GetObject("panel_Right.AutoScroll")));
            this.panel_Right.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel_Right.AutoScrollMargin")));
            this.panel_Right.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel_Right.AutoScrollMinSize")));
            this.panel_Right.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_Right.BackgroundImage")));
            this.panel_Right.Controls.Add(this.grid_Entry);
            this.panel_Right.Controls.Add(this.panel_EntryName);
            this.panel_Right.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_Right.Dock")));
            this.panel_Right.Enabled = ((bool)(resources.GetObject("panel_Right.Enabled")));
            this.panel_Right.Font = ((System.Drawing.Font)(resources.GetObject("panel_Right.Font")));
            this.panel_Right.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_Right.ImeMode")));
            this.panel_Right.Location = ((System.Drawing.Point)(resources.GetObject("panel_Right.Location")));
            this.panel_Right.Name = "panel_Right";
            this.panel_Right.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_Right.RightToLeft")));
            this.panel_Right.Size = ((System.Drawing.Size)(resources.GetObject("panel_Right.Size")));
            this.panel_Right.TabIndex = ((int)(resources.GetObject("panel_Right.TabIndex")));
            this.panel_Right.Text = resources.GetString("panel_Right.Text");
            this.panel_Right.Visible = ((bool)(resources.GetObject("panel_Right.Visible")));
            // 
            // grid_Entry
            // 
            this.grid_Entry.AccessibleDescription = resources.GetString("grid_Entry.AccessibleDescription");
            this.grid_Entry.AccessibleName = resources.GetString("grid_Entry.AccessibleName");
            this.grid_Entry.AllowSorting = false;
            this.grid_Entry.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grid_Entry.Anchor")));
            this.grid_Entry.BackgroundColor = System.Drawing.Color.OldLace;
            this.grid_Entry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grid_Entry.BackgroundImage")));
            this.grid_Entry.CaptionFont = ((System.Drawing.Font)(resources.GetObject("grid_Entry.CaptionFont")));
            this.grid_Entry.CaptionText = resources.GetString("grid_Entry.CaptionText");
            this.grid_Entry.CaptionVisible = false;
            this.grid_Entry.ContextMenu = this.ctx_EntryTable;
            this.grid_Entry.DataMember = "";
            this.grid_Entry.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grid_Entry.Dock")));
            this.grid_Entry.Enabled = ((bool)(resources.GetObject("grid_Entry.Enabled")));
            this.grid_Entry.Font = ((System.Drawing.Font)(resources.GetObject("grid_Entry.Font")));
            this.grid_Entry.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grid_Entry.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grid_Entry.ImeMode")));
            this.grid_Entry.Location = ((System.Drawing.Point)(resources.GetObject("grid_Entry.Location")));
            this.grid_Entry.Name = "grid_Entry";
            this.grid_Entry.ReadOnly = true;
            this.grid_Entry.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grid_Entry.RightToLeft")));
            this.grid_Entry.RowHeaderWidth = 15;
            this.grid_Entry.SelectionBackColor = System.Drawing.Color.SteelBlue;
            this.grid_Entry.Size = ((System.Drawing.Size)(resources.GetObject("grid_Entry.Size")));
            this.grid_Entry.TabIndex = ((int)(resources.GetObject("grid_Entry.TabIndex")));
            this.grid_Entry.Visible = ((bool)(resources.GetObject("grid_Entry.Visible")));
            this.grid_Entry.Paint += new System.Windows.Forms.PaintEventHandler(this.grid_Entry_Paint);
            // 
            // ctx_EntryTable
            // 
            this.ctx_EntryTable.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                           this.ctx_AddObject2,
                                                                                           this.ctx_ObjectEdit,
                                                                                           this.ctx_ObjectDelete});
            this.ctx_EntryTable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctx_EntryTable.RightToLeft")));
            this.ctx_EntryTable.Popup += new System.EventHandler(this.ctx_EntryTable_Popup);
            // 
            // ctx_AddObject2
            // 
            this.ctx_AddObject2.Enabled = ((bool)(resources.GetObject("ctx_AddObject2.Enabled")));
            this.ctx_AddObject2.Index = 0;
            this.ctx_AddObject2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_AddObject2.Shortcut")));
            this.ctx_AddObject2.ShowShortcut = ((bool)(resources.GetObject("ctx_AddObject2.ShowShortcut")));
            this.ctx_AddObject2.Text = resources.GetString("ctx_AddObject2.Text");
            this.ctx_AddObject2.Visible = ((bool)(resources.GetObject("ctx_AddObject2.Visible")));
            this.ctx_AddObject2.Click += new System.EventHandler(this.Add_Object_Click);
            // 
            // ctx_ObjectEdit
            // 
            this.ctx_ObjectEdit.Enabled = ((bool)(resources.GetObject("ctx_ObjectEdit.Enabled")));
            this.ctx_ObjectEdit.Index = 1;
            this.ctx_ObjectEdit.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_ObjectEdit.Shortcut")));
            this.ctx_ObjectEdit.ShowShortcut = ((bool)(resources.GetObject("ctx_ObjectEdit.ShowShortcut")));
            this.ctx_ObjectEdit.Text = resources.GetString("ctx_ObjectEdit.Text");
            this.ctx_ObjectEdit.Visible = ((bool)(resources.GetObject("ctx_ObjectEdit.Visible")));
            this.ctx_ObjectEdit.Click += new System.EventHandler(this.ctx_ObjectEdit_Click);
            // 
            // ctx_ObjectDelete
            // 
            this.ctx_ObjectDelete.Enabled = ((bool)(resources.GetObject("ctx_ObjectDelete.Enabled")));
            this.ctx_ObjectDelete.Index = 2;
            this.ctx_ObjectDelete.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_ObjectDelete.Shortcut")));
            this.ctx_ObjectDelete.ShowShortcut = ((bool)(resources.GetObject("ctx_ObjectDelete.ShowShortcut")));
            this.ctx_ObjectDelete.Text = resources.GetString("ctx_ObjectDelete.Text");
            this.ctx_ObjectDelete.Visible = ((bool)(resources.GetObject("ctx_ObjectDelete.Visible")));
            this.ctx_ObjectDelete.Click += new System.EventHandler(this.ctx_ObjectDelete_Click);
            // 
            // panel_EntryName
            // 
            this.panel_EntryName.AccessibleDescription = resources.GetString("panel_EntryName.AccessibleDescription");
            this.panel_EntryName.AccessibleName = resources.GetString("panel_EntryName.AccessibleName");
            this.panel_EntryName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel_EntryName.Anchor")));
            this.panel_EntryName.AutoScroll = ((bool)(resources.GetObject("panel_EntryName.AutoScroll")));
            this.panel_EntryName.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel_EntryName.AutoScrollMargin")));
            this.panel_EntryName.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel_EntryName.AutoScrollMinSize")));
            this.panel_EntryName.BackColor = System.Drawing.Color.White;
            this.panel_EntryName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_EntryName.BackgroundImage")));
            this.panel_EntryName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_EntryName.Controls.Add(this.link_Entry);
            this.panel_EntryName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_EntryName.Dock")));
            this.panel_EntryName.Enabled = ((bool)(resources.GetObject("panel_EntryName.Enabled")));
            this.panel_EntryName.Font = ((System.Drawing.Font)(resources.GetObject("panel_EntryName.Font")));
            this.panel_EntryName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_EntryName.ImeMode")));
            this.panel_EntryName.Location = ((System.Drawing.Point)(resources.GetObject("panel_EntryName.Location")));
            this.panel_EntryName.Name = "panel_EntryName";
            this.panel_EntryName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_EntryName.RightToLeft")));
            this.panel_EntryName.Size = ((System.Drawing.Size)(resources.GetObject("panel_EntryName.Size")));
            this.panel_EntryName.TabIndex = ((int)(resources.GetObject("panel_EntryName.TabIndex")));
            this.panel_EntryName.Text = resources.GetString("panel_EntryName.Text");
            this.panel_EntryName.Visible = ((bool)(resources.GetObject("panel_EntryName.Visible")));
            // 
            // link_Entry
            // 
            this.link_Entry.AccessibleDescription = resources.GetString("link_Entry.AccessibleDescription");
            this.link_Entry.AccessibleName = resources.GetString("link_Entry.AccessibleName");
            this.link_Entry.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("link_Entry.Anchor")));
            this.link_Entry.AutoSize = ((bool)(resources.GetObject("link_Entry.AutoSize")));
            this.link_Entry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.link_Entry.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("link_Entry.Dock")));
            this.link_Entry.Enabled = ((bool)(resources.GetObject("link_Entry.Enabled")));
            this.link_Entry.Font = ((System.Drawing.Font)(resources.GetObject("link_Entry.Font")));
            this.link_Entry.ForeColor = System.Drawing.Color.MediumBlue;
            this.link_Entry.Image = ((System.Drawing.Image)(resources.GetObject("link_Entry.Image")));
            this.link_Entry.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("link_Entry.ImageAlign")));
            this.link_Entry.ImageIndex = ((int)(resources.GetObject("link_Entry.ImageIndex")));
            this.link_Entry.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("link_Entry.ImeMode")));
            this.link_Entry.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("link_Entry.LinkArea")));
            this.link_Entry.LinkColor = System.Drawing.Color.MediumBlue;
            this.link_Entry.Location = ((System.Drawing.Point)(resources.GetObject("link_Entry.Location")));
            this.link_Entry.Name = "link_Entry";
            this.link_Entry.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("link_Entry.RightToLeft")));
            this.link_Entry.Size = ((System.Drawing.Size)(resources.GetObject("link_Entry.Size")));
            this.link_Entry.TabIndex = ((int)(resources.GetObject("link_Entry.TabIndex")));
            this.link_Entry.Text = resources.GetString("link_Entry.Text");
            this.link_Entry.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("link_Entry.TextAlign")));
            this.link_Entry.Visible = ((bool)(resources.GetObject("link_Entry.Visible")));
            this.link_Entry.Click += new System.EventHandler(this.link_Entry_Click);
            // 
            // ctx_Locations
            // 
            this.ctx_Locations.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                          this.ctx_NewLocation,
                                                                                          this.ctx_DeleteLocation,
                                                                                          this.ctx_LocationAdd,
                                                                                          this.menuItem24,
                                                                                          this.ctx_EditLocation});
            this.ctx_Locations.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctx_Locations.RightToLeft")));
            this.ctx_Locations.Popup += new System.EventHandler(this.ctx_Locations_Popup);
            // 
            // ctx_NewLocation
            // 
            this.ctx_NewLocation.Enabled = ((bool)(resources.GetObject("ctx_NewLocation.Enabled")));
            this.ctx_NewLocation.Index = 0;
            this.ctx_NewLocation.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_NewLocation.Shortcut")));
            this.ctx_NewLocation.ShowShortcut = ((bool)(resources.GetObject("ctx_NewLocation.ShowShortcut")));
            this.ctx_NewLocation.Text = resources.GetString("ctx_NewLocation.Text");
            this.ctx_NewLocation.Visible = ((bool)(resources.GetObject("ctx_NewLocation.Visible")));
            this.ctx_NewLocation.Click += new System.EventHandler(this.New_Location);
            // 
            // ctx_DeleteLocation
            // 
            this.ctx_DeleteLocation.Enabled = ((bool)(resources.GetObject("ctx_DeleteLocation.Enabled")));
            this.ctx_DeleteLocation.Index = 1;
            this.ctx_DeleteLocation.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_DeleteLocation.Shortcut")));
            this.ctx_DeleteLocation.ShowShortcut = ((bool)(resources.GetObject("ctx_DeleteLocation.ShowShortcut")));
            this.ctx_DeleteLocation.Text = resources.GetString("ctx_DeleteLocation.Text");
            this.ctx_DeleteLocation.Visible = ((bool)(resources.GetObject("ctx_DeleteLocation.Visible")));
            this.ctx_DeleteLocation.Click += new System.EventHandler(this.Delete_Node);
            // 
            // ctx_LocationAdd
            // 
            this.ctx_LocationAdd.Enabled = ((bool)(resources.GetObject("ctx_LocationAdd.Enabled")));
            this.ctx_LocationAdd.Index = 2;
            this.ctx_LocationAdd.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                             this.ctx_AddPoint,
                                                                                             this.ctx_AddRoute,
                                                                                             this.ctx_AddArea});
            this.ctx_LocationAdd.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_LocationAdd.Shortcut")));
            this.ctx_LocationAdd.ShowShortcut = ((bool)(resources.GetObject("ctx_LocationAdd.ShowShortcut")));
            this.ctx_LocationAdd.Text = resources.GetString("ctx_LocationAdd.Text");
            this.ctx_LocationAdd.Visible = ((bool)(resources.GetObject("ctx_LocationAdd.Visible")));
            // 
            // ctx_AddPoint
            // 
            this.ctx_AddPoint.Enabled = ((bool)(resources.GetObject("ctx_AddPoint.Enabled")));
            this.ctx_AddPoint.Index = 0;
            this.ctx_AddPoint.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_AddPoint.Shortcut")));
            this.ctx_AddPoint.ShowShortcut = ((bool)(resources.GetObject("ctx_AddPoint.ShowShortcut")));
            this.ctx_AddPoint.Text = resources.GetString("ctx_AddPoint.Text");
            this.ctx_AddPoint.Visible = ((bool)(resources.GetObject("ctx_AddPoint.Visible")));
            this.ctx_AddPoint.Click += new System.EventHandler(this.New_Point);
            // 
            // ctx_AddRoute
            // 
            this.ctx_AddRoute.Enabled = ((bool)(resources.GetObject("ctx_AddRoute.Enabled")));
            this.ctx_AddRoute.Index = 1;
            this.ctx_AddRoute.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_AddRoute.Shortcut")));
            this.ctx_AddRoute.ShowShortcut = ((bool)(resources.GetObject("ctx_AddRoute.ShowShortcut")));
            this.ctx_AddRoute.Text = resources.GetString("ctx_AddRoute.Text");
            this.ctx_AddRoute.Visible = ((bool)(resources.GetObject("ctx_AddRoute.Visible")));
            this.ctx_AddRoute.Click += new System.EventHandler(this.New_Route);
            // 
            // ctx_AddArea
            // 
            this.ctx_AddArea.Enabled = ((bool)(resources.GetObject("ctx_AddArea.Enabled")));
            this.ctx_AddArea.Index = 2;
            this.ctx_AddArea.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_AddArea.Shortcut")));
            this.ctx_AddArea.ShowShortcut = ((bool)(resources.GetObject("ctx_AddArea.ShowShortcut")));
            this.ctx_AddArea.Text = resources.GetString("ctx_AddArea.Text");
            this.ctx_AddArea.Visible = ((bool)(resources.GetObject("ctx_AddArea.Visible")));
            this.ctx_AddArea.Click += new System.EventHandler(this.New_Area);
            // 
            // menuItem24
            // 
            this.menuItem24.Enabled = ((bool)(resources.GetObject("menuItem24.Enabled")));
            this.menuItem24.Index = 3;
            this.menuItem24.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem24.Shortcut")));
            this.menuItem24.ShowShortcut = ((bool)(resources.GetObject("menuItem24.ShowShortcut")));
            this.menuItem24.Text = resources.GetString("menuItem24.Text");
            this.menuItem24.Visible = ((bool)(resources.GetObject("menuItem24.Visible")));
            // 
            // ctx_EditLocation
            // 
            this.ctx_EditLocation.Enabled = ((bool)(resources.GetObject("ctx_EditLocation.Enabled")));
            this.ctx_EditLocation.Index = 4;
            this.ctx_EditLocation.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_EditLocation.Shortcut")));
            this.ctx_EditLocation.ShowShortcut = ((bool)(resources.GetObject("ctx_EditLocation.ShowShortcut")));
            this.ctx_EditLocation.Text = resources.GetString("ctx_EditLocation.Text");
            this.ctx_EditLocation.Visible = ((bool)(resources.GetObject("ctx_EditLocation.Visible")));
            this.ctx_EditLocation.Click += new System.EventHandler(this.Edit_Node);
            // 
            // ctx_Point
            // 
            this.ctx_Point.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.ctx_NewPoint,
                                                                                      this.ctx_DeletePoint,
                                                                                      this.menuItem26,
                                                                                      this.ctx_EditPoint});
            this.ctx_Point.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctx_Point.RightToLeft")));
            // 
            // ctx_NewPoint
            // 
            this.ctx_NewPoint.Enabled = ((bool)(resources.GetObject("ctx_NewPoint.Enabled")));
            this.ctx_NewPoint.Index = 0;
            this.ctx_NewPoint.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_NewPoint.Shortcut")));
            this.ctx_NewPoint.ShowShortcut = ((bool)(resources.GetObject("ctx_NewPoint.ShowShortcut")));
            this.ctx_NewPoint.Text = resources.GetString("ctx_NewPoint.Text");
            this.ctx_NewPoint.Visible = ((bool)(resources.GetObject("ctx_NewPoint.Visible")));
            this.ctx_NewPoint.Click += new System.EventHandler(this.New_Point);
            // 
            // ctx_DeletePoint
            // 
            this.ctx_DeletePoint.Enabled = ((bool)(resources.GetObject("ctx_DeletePoint.Enabled")));
            this.ctx_DeletePoint.Index = 1;
            this.ctx_DeletePoint.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_DeletePoint.Shortcut")));
            this.ctx_DeletePoint.ShowShortcut = ((bool)(resources.GetObject("ctx_DeletePoint.ShowShortcut")));
            this.ctx_DeletePoint.Text = resources.GetString("ctx_DeletePoint.Text");
            this.ctx_DeletePoint.Visible = ((bool)(resources.GetObject("ctx_DeletePoint.Visible")));
            this.ctx_DeletePoint.Click += new System.EventHandler(this.Delete_Node);
            // 
            // menuItem26
            // 
            this.menuItem26.Enabled = ((bool)(resources.GetObject("menuItem26.Enabled")));
            this.menuItem26.Index = 2;
            this.menuItem26.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem26.Shortcut")));
            this.menuItem26.ShowShortcut = ((bool)(resources.GetObject("menuItem26.ShowShortcut")));
            this.menuItem26.Text = resources.GetString("menuItem26.Text");
            this.menuItem26.Visible = ((bool)(resources.GetObject("menuItem26.Visible")));
            // 
            // ctx_EditPoint
            // 
            this.ctx_EditPoint.Enabled = ((bool)(resources.GetObject("ctx_EditPoint.Enabled")));
            this.ctx_EditPoint.Index = 3;
            this.ctx_EditPoint.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_EditPoint.Shortcut")));
            this.ctx_EditPoint.ShowShortcut = ((bool)(resources.GetObject("ctx_EditPoint.ShowShortcut")));
            this.ctx_EditPoint.Text = resources.GetString("ctx_EditPoint.Text");
            this.ctx_EditPoint.Visible = ((bool)(resources.GetObject("ctx_EditPoint.Visible")));
            this.ctx_EditPoint.Click += new System.EventHandler(this.Edit_Node);
            // 
            // ctx_Route
            // 
            this.ctx_Route.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.ctx_NewRoute,
                                                                                      this.ctx_DeleteRoute,
                                                                                      this.ctx_Route_AddPoint,
                                                                                      this.menuItem12,
                                                                                      this.ctx_EditRoute});
            this.ctx_Route.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctx_Route.RightToLeft")));
            // 
            // ctx_NewRoute
            // 
            this.ctx_NewRoute.Enabled = ((bool)(resources.GetObject("ctx_NewRoute.Enabled")));
            this.ctx_NewRoute.Index = 0;
            this.ctx_NewRoute.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_NewRoute.Shortcut")));
            this.ctx_NewRoute.ShowShortcut = ((bool)(resources.GetObject("ctx_NewRoute.ShowShortcut")));
            this.ctx_NewRoute.Text = resources.GetString("ctx_NewRoute.Text");
            this.ctx_NewRoute.Visible = ((bool)(resources.GetObject("ctx_NewRoute.Visible")));
            this.ctx_NewRoute.Click += new System.EventHandler(this.New_Route);
            // 
            // ctx_DeleteRoute
            // 
            this.ctx_DeleteRoute.Enabled = ((bool)(resources.GetObject("ctx_DeleteRoute.Enabled")));
            this.ctx_DeleteRoute.Index = 1;
            this.ctx_DeleteRoute.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_DeleteRoute.Shortcut")));
            this.ctx_DeleteRoute.ShowShortcut = ((bool)(resources.GetObject("ctx_DeleteRoute.ShowShortcut")));
            this.ctx_DeleteRoute.Text = resources.GetString("ctx_DeleteRoute.Text");
            this.ctx_DeleteRoute.Visible = ((bool)(resources.GetObject("ctx_DeleteRoute.Visible")));
            this.ctx_DeleteRoute.Click += new System.EventHandler(this.Delete_Node);
            // 
            // ctx_Route_AddPoint
            // 
            this.ctx_Route_AddPoint.Enabled = ((bool)(resources.GetObject("ctx_Route_AddPoint.Enabled")));
            this.ctx_Route_AddPoint.Index = 2;
            this.ctx_Route_AddPoint.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_Route_AddPoint.Shortcut")));
            this.ctx_Route_AddPoint.ShowShortcut = ((bool)(resources.GetObject("ctx_Route_AddPoint.ShowShortcut")));
            this.ctx_Route_AddPoint.Text = resources.GetString("ctx_Route_AddPoint.Text");
            this.ctx_Route_AddPoint.Visible = ((bool)(resources.GetObject("ctx_Route_AddPoint.Visible")));
            this.ctx_Route_AddPoint.Click += new System.EventHandler(this.New_Point);
            // 
            // menuItem12
            // 
            this.menuItem12.Enabled = ((bool)(resources.GetObject("menuItem12.Enabled")));
            this.menuItem12.Index = 3;
            this.menuItem12.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem12.Shortcut")));
            this.menuItem12.ShowShortcut = ((bool)(resources.GetObject("menuItem12.ShowShortcut")));
            this.menuItem12.Text = resources.GetString("menuItem12.Text");
            this.menuItem12.Visible = ((bool)(resources.GetObject("menuItem12.Visible")));
            // 
            // ctx_EditRoute
            // 
            this.ctx_EditRoute.Enabled = ((bool)(resources.GetObject("ctx_EditRoute.Enabled")));
            this.ctx_EditRoute.Index = 4;
            this.ctx_EditRoute.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_EditRoute.Shortcut")));
            this.ctx_EditRoute.ShowShortcut = ((bool)(resources.GetObject("ctx_EditRoute.ShowShortcut")));
            this.ctx_EditRoute.Text = resources.GetString("ctx_EditRoute.Text");
            this.ctx_EditRoute.Visible = ((bool)(resources.GetObject("ctx_EditRoute.Visible")));
            this.ctx_EditRoute.Click += new System.EventHandler(this.Edit_Node);
            // 
            // ctx_Area
            // 
            this.ctx_Area.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                     this.ctx_NewArea,
                                                                                     this.ctx_DeleteArea,
                                                                                     this.menuItem8,
                                                                                     this.menuItem27,
                                                                                     this.ctx_EditArea});
            this.ctx_Area.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctx_Area.RightToLeft")));
            // 
            // ctx_NewArea
            // 
            this.ctx_NewArea.Enabled = ((bool)(resources.GetObject("ctx_NewArea.Enabled")));
            this.ctx_NewArea.Index = 0;
            this.ctx_NewArea.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_NewArea.Shortcut")));
            this.ctx_NewArea.ShowShortcut = ((bool)(resources.GetObject("ctx_NewArea.ShowShortcut")));
            this.ctx_NewArea.Text = resources.GetString("ctx_NewArea.Text");
            this.ctx_NewArea.Visible = ((bool)(resources.GetObject("ctx_NewArea.Visible")));
            this.ctx_NewArea.Click += new System.EventHandler(this.New_Area);
            // 
            // ctx_DeleteArea
            // 
            this.ctx_DeleteArea.Enabled = ((bool)(resources.GetObject("ctx_DeleteArea.Enabled")));
            this.ctx_DeleteArea.Index = 1;
            this.ctx_DeleteArea.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_DeleteArea.Shortcut")));
            this.ctx_DeleteArea.ShowShortcut = ((bool)(resources.GetObject("ctx_DeleteArea.ShowShortcut")));
            this.ctx_DeleteArea.Text = resources.GetString("ctx_DeleteArea.Text");
            this.ctx_DeleteArea.Visible = ((bool)(resources.GetObject("ctx_DeleteArea.Visible")));
            this.ctx_DeleteArea.Click += new System.EventHandler(this.Delete_Node);
            // 
            // menuItem8
            // 
            this.menuItem8.Enabled = ((bool)(resources.GetObject("menuItem8.Enabled")));
            this.menuItem8.Index = 2;
            this.menuItem8.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.ctx_AreaAddPoint,
                                                                                      this.ctx_AreaAddRoute});
            this.menuItem8.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem8.Shortcut")));
            this.menuItem8.ShowShortcut = ((bool)(resources.GetObject("menuItem8.ShowShortcut")));
            this.menuItem8.Text = resources.GetString("menuItem8.Text");
            this.menuItem8.Visible = ((bool)(resources.GetObject("menuItem8.Visible")));
            // 
            // ctx_AreaAddPoint
            // 
            this.ctx_AreaAddPoint.Enabled = ((bool)(resources.GetObject("ctx_AreaAddPoint.Enabled")));
            this.ctx_AreaAddPoint.Index = 0;
            this.ctx_AreaAddPoint.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_AreaAddPoint.Shortcut")));
            this.ctx_AreaAddPoint.ShowShortcut = ((bool)(resources.GetObject("ctx_AreaAddPoint.ShowShortcut")));
            this.ctx_AreaAddPoint.Text = resources.GetString("ctx_AreaAddPoint.Text");
            this.ctx_AreaAddPoint.Visible = ((bool)(resources.GetObject("ctx_AreaAddPoint.Visible")));
            this.ctx_AreaAddPoint.Click += new System.EventHandler(this.New_Point);
            // 
            // ctx_AreaAddRoute
            // 
            this.ctx_AreaAddRoute.Enabled = ((bool)(resources.GetObject("ctx_AreaAddRoute.Enabled")));
            this.ctx_AreaAddRoute.Index = 1;
            this.ctx_AreaAddRoute.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_AreaAddRoute.Shortcut")));
            this.ctx_AreaAddRoute.ShowShortcut = ((bool)(resources.GetObject("ctx_AreaAddRoute.ShowShortcut")));
            this.ctx_AreaAddRoute.Text = resources.GetString("ctx_AreaAddRoute.Text");
            this.ctx_AreaAddRoute.Visible = ((bool)(resources.GetObject("ctx_AreaAddRoute.Visible")));
            this.ctx_AreaAddRoute.Click += new System.EventHandler(this.New_Route);
            // 
            // menuItem27
            // 
            this.menuItem27.Enabled = ((bool)(resources.GetObject("menuItem27.Enabled")));
            this.menuItem27.Index = 3;
            this.menuItem27.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem27.Shortcut")));
            this.menuItem27.ShowShortcut = ((bool)(resources.GetObject("menuItem27.ShowShortcut")));
            this.menuItem27.Text = resources.GetString("menuItem27.Text");
            this.menuItem27.Visible = ((bool)(resources.GetObject("menuItem27.Visible")));
            // 
            // ctx_EditArea
            // 
            this.ctx_EditArea.Enabled = ((bool)(resources.GetObject("ctx_EditArea.Enabled")));
            this.ctx_EditArea.Index = 4;
            this.ctx_EditArea.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_EditArea.Shortcut")));
            this.ctx_EditArea.ShowShortcut = ((bool)(resources.GetObject("ctx_EditArea.ShowShortcut")));
            this.ctx_EditArea.Text = resources.GetString("ctx_EditArea.Text");
            this.ctx_EditArea.Visible = ((bool)(resources.GetObject("ctx_EditArea.Visible")));
            this.ctx_EditArea.Click += new System.EventHandler(this.Edit_Node);
            // 
            // ctx_Entries
            // 
            this.ctx_Entries.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                        this.ctx_NewEntry,
                                                                                        this.ctx_DeleteEntry,
                                                                                        this.ctx_AddObject,
                                                                                        this.menuItem29,
                                                                                        this.ctx_EditEntry});
            this.ctx_Entries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctx_Entries.RightToLeft")));
            // 
            // ctx_NewEntry
            // 
            this.ctx_NewEntry.Enabled = ((bool)(resources.GetObject("ctx_NewEntry.Enabled")));
            this.ctx_NewEntry.Index = 0;
            this.ctx_NewEntry.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_NewEntry.Shortcut")));
            this.ctx_NewEntry.ShowShortcut = ((bool)(resources.GetObject("ctx_NewEntry.ShowShortcut")));
            this.ctx_NewEntry.Text = resources.GetString("ctx_NewEntry.Text");
            this.ctx_NewEntry.Visible = ((bool)(resources.GetObject("ctx_NewEntry.Visible")));
            this.ctx_NewEntry.Click += new System.EventHandler(this.menu_NewEntry_Click);
            // 
            // ctx_DeleteEntry
            // 
            this.ctx_DeleteEntry.Enabled = ((bool)(resources.GetObject("ctx_DeleteEntry.Enabled")));
            this.ctx_DeleteEntry.Index = 1;
            this.ctx_DeleteEntry.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_DeleteEntry.Shortcut")));
            this.ctx_DeleteEntry.ShowShortcut = ((bool)(resources.GetObject("ctx_DeleteEntry.ShowShortcut")));
            this.ctx_DeleteEntry.Text = resources.GetString("ctx_DeleteEntry.Text");
            this.ctx_DeleteEntry.Visible = ((bool)(resources.GetObject("ctx_DeleteEntry.Visible")));
            this.ctx_DeleteEntry.Click += new System.EventHandler(this.menu_Diary_Delete_Click);
            // 
            // ctx_AddObject
            // 
            this.ctx_AddObject.Enabled = ((bool)(resources.GetObject("ctx_AddObject.Enabled")));
            this.ctx_AddObject.Index = 2;
            this.ctx_AddObject.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_AddObject.Shortcut")));
            this.ctx_AddObject.ShowShortcut = ((bool)(resources.GetObject("ctx_AddObject.ShowShortcut")));
            this.ctx_AddObject.Text = resources.GetString("ctx_AddObject.Text");
            this.ctx_AddObject.Visible = ((bool)(resources.GetObject("ctx_AddObject.Visible")));
            this.ctx_AddObject.Click += new System.EventHandler(this.Add_Object_Click);
            // 
            // menuItem29
            // 
            this.menuItem29.Enabled = ((bool)(resources.GetObject("menuItem29.Enabled")));
            this.menuItem29.Index = 3;
            this.menuItem29.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem29.Shortcut")));
            this.menuItem29.ShowShortcut = ((bool)(resources.GetObject("menuItem29.ShowShortcut")));
            this.menuItem29.Text = resources.GetString("menuItem29.Text");
            this.menuItem29.Visible = ((bool)(resources.GetObject("menuItem29.Visible")));
            // 
            // ctx_EditEntry
            // 
            this.ctx_EditEntry.Enabled = ((bool)(resources.GetObject("ctx_EditEntry.Enabled")));
            this.ctx_EditEntry.Index = 4;
            this.ctx_EditEntry.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_EditEntry.Shortcut")));
            this.ctx_EditEntry.ShowShortcut = ((bool)(resources.GetObject("ctx_EditEntry.ShowShortcut")));
            this.ctx_EditEntry.Text = resources.GetString("ctx_EditEntry.Text");
            this.ctx_EditEntry.Visible = ((bool)(resources.GetObject("ctx_EditEntry.Visible")));
            this.ctx_EditEntry.Click += new System.EventHandler(this.tree_Diaries_Edit);
            // 
            // ctx_Sightings
            // 
            this.ctx_Sightings.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                          this.ctx_NewSighting,
                                                                                          this.ctx_DeleteSighting,
                                                                                          this.menuItem31,
                                                                                          this.ctx_EditSighting});
            this.ctx_Sightings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctx_Sightings.RightToLeft")));
            // 
            // ctx_NewSighting
            // 
            this.ctx_NewSighting.Enabled = ((bool)(resources.GetObject("ctx_NewSighting.Enabled")));
            this.ctx_NewSighting.Index = 0;
            this.ctx_NewSighting.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_NewSighting.Shortcut")));
            this.ctx_NewSighting.ShowShortcut = ((bool)(resources.GetObject("ctx_NewSighting.ShowShortcut")));
            this.ctx_NewSighting.Text = resources.GetString("ctx_NewSighting.Text");
            this.ctx_NewSighting.Visible = ((bool)(resources.GetObject("ctx_NewSighting.Visible")));
            this.ctx_NewSighting.Click += new System.EventHandler(this.menu_NewSighting_Click);
            // 
            // ctx_DeleteSighting
            // 
            this.ctx_DeleteSighting.Enabled = ((bool)(resources.GetObject("ctx_DeleteSighting.Enabled")));
            this.ctx_DeleteSighting.Index = 1;
            this.ctx_DeleteSighting.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_DeleteSighting.Shortcut")));
            this.ctx_DeleteSighting.ShowShortcut = ((bool)(resources.GetObject("ctx_DeleteSighting.ShowShortcut")));
            this.ctx_DeleteSighting.Text = resources.GetString("ctx_DeleteSighting.Text");
            this.ctx_DeleteSighting.Visible = ((bool)(resources.GetObject("ctx_DeleteSighting.Visible")));
            this.ctx_DeleteSighting.Click += new System.EventHandler(this.menu_Diary_Delete_Click);
            // 
            // menuItem31
            // 
            this.menuItem31.Enabled = ((bool)(resources.GetObject("menuItem31.Enabled")));
            this.menuItem31.Index = 2;
            this.menuItem31.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem31.Shortcut")));
            this.menuItem31.ShowShortcut = ((bool)(resources.GetObject("menuItem31.ShowShortcut")));
            this.menuItem31.Text = resources.GetString("menuItem31.Text");
            this.menuItem31.Visible = ((bool)(resources.GetObject("menuItem31.Visible")));
            // 
            // ctx_EditSighting
            // 
            this.ctx_EditSighting.Enabled = ((bool)(resources.GetObject("ctx_EditSighting.Enabled")));
            this.ctx_EditSighting.Index = 3;
            this.ctx_EditSighting.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ctx_EditSighting.Shortcut")));
            this.ctx_EditSighting.ShowShortcut = ((bool)(resources.GetObject("ctx_EditSighting.ShowShortcut")));
            this.ctx_EditSighting.Text = resources.GetString("ctx_EditSighting.Text");
            this.ctx_EditSighting.Visible = ((bool)(resources.GetObject("ctx_EditSighting.Visible")));
            // 
            // il_Types
            // 
            this.il_Types.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.il_Types.ImageSize = ((System.Drawing.Size)(resources.GetObject("il_Types.ImageSize")));
            this.il_Types.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Types.ImageStream")));
            this.il_Types.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tree_Locations
            // 
            this.tree_Locations.AccessibleDescription = resources.GetString("tree_Locations.AccessibleDescription");
            this.tree_Locations.AccessibleName = resources.GetString("tree_Locations.AccessibleName");
            this.tree_Locations.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tree_Locations.Anchor")));
            this.tree_Locations.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tree_Locations.BackgroundImage")));
            this.tree_Locations.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tree_Locations.Dock")));
            this.tree_Locations.Enabled = ((bool)(resources.GetObject("tree_Locations.Enabled")));
            this.tree_Locations.Font = ((System.Drawing.Font)(resources.GetObject("tree_Locations.Font")));
            this.tree_Locations.HideSelection = false;
            this.tree_Locations.ImageIndex = ((int)(resources.GetObject("tree_Locations.ImageIndex")));
            this.tree_Locations.ImageList = this.il_Locations;
            this.tree_Locations.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tree_Locations.ImeMode")));
            this.tree_Locations.Indent = ((int)(resources.GetObject("tree_Locations.Indent")));
            this.tree_Locations.ItemHeight = ((int)(resources.GetObject("tree_Locations.ItemHeight")));
            this.tree_Locations.Location = ((System.Drawing.Point)(resources.GetObject("tree_Locations.Location")));
            this.tree_Locations.Name = "tree_Locations";
            this.tree_Locations.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tree_Locations.RightToLeft")));
            this.tree_Locations.SelectedImageIndex = ((int)(resources.GetObject("tree_Locations.SelectedImageIndex")));
            this.tree_Locations.Size = ((System.Drawing.Size)(resources.GetObject("tree_Locations.Size")));
            this.tree_Locations.TabIndex = ((int)(resources.GetObject("tree_Locations.TabIndex")));
            this.tree_Locations.Text = resources.GetString("tree_Locations.Text");
            this.tree_Locations.Visible = ((bool)(resources.GetObject("tree_Locations.Visible")));
            this.tree_Locations.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tree_MouseDown);
            this.tree_Locations.Click += new System.EventHandler(this.tree_Click);
            this.tree_Locations.DoubleClick += new System.EventHandler(this.Edit_Node);
            this.tree_Locations.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_Locations_AfterSelect);
            // 
            // FormMain
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.panel_Right);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel_Left);
            this.Controls.Add(this.tool_Bar);
            this.Controls.Add(this.statusBar1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.Menu = this.main_Menu;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "FormMain";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Leave += new System.EventHandler(this.FormMain_Leave);
            this.panel_Left.ResumeLayout(false);
            this.panel_Locations.ResumeLayout(false);
            this.tabControl_Locations.ResumeLayout(false);
            this.tab_Locations.ResumeLayout(false);
            this.panel_Diaries.ResumeLayout(false);
            this.tabControl_Diary.ResumeLayout(false);
            this.tab_Diaries.ResumeLayout(false);
            this.panel_Right.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_Entry)).EndInit();
            this.panel_EntryName.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

		/// <summary>
		/// Each toolbar button is matched by reference against its field. A button that matches
		/// none of them, such as a separator, does nothing.
		/// </summary>
		private void tool_Bar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// A click matches only one button, so this separate if ahead of the else-if chain
			// still produces a single action.
			if(e.Button == this.btn_NewDiary)
				diary_controller.NewDiary();
			if(e.Button == this.btn_NewEntry)
				diary_controller.NewEntry();
			else if(e.Button == this.btn_RefreshDiary)
			{
				// pb is declared outside the try so that the finally block can stop it.
				SL_ProgressBar pb = null;
				// An exception from the reload is caught here, so it never reaches the message
				// loop and no message is shown.
				try
				{
					pb = new SL_ProgressBar();
					string s = LocalManager.GetString("DataLoading");
					pb.Init(s , 10);
					pb.Run();
					
					diary_controller.FillDiaryTree();
					// Clearing entry_guid after a reload makes the next left click on any entry
					// refresh the grid, including the entry that was shown before.
					entry_guid = System.Guid.Empty;
					pb.Stop();
        		}
				catch (Exception ex)
				{
                    string s = ex.Message;
				}
				finally
				{
					pb.Stop();
				}
			}
		
			else if(e.Button == this.btn_NewLocation)
				const_controller.NewLocation();
			else if(e.Button == this.btn_NewArea)
				const_controller.NewArea();
			else if(e.Button == this.btn_NewRoute)
				const_controller.NewRoute();
			else if(e.Button == this.btn_NewPoint)
				const_controller.NewPoint();
			else if(e.Button == this.btn_RefreshLocation)
			{
				SL_ProgressBar pb = null;
				try
				{
					pb = new SL_ProgressBar();
					string s = LocalManager.GetString("DataLoading");
					pb.Init(s , 40);
					pb.Run();
					
				
					// This is the same call LoadAll makes, with Guid.Empty as the argument.
					const_controller.FillConstantTree(System.Guid.Empty);
					// The guid is also cleared after a location reload, so the next left click on
					// an entry reloads the grid even if that entry is already shown.
					entry_guid = System.Guid.Empty;
					pb.Stop();
				}
				catch (Exception ex)
				{
					string s = ex.Message;
				}
				finally
				{
					pb.Stop();
				}
			}
			else if(e.Button == this.btn_Settings)
				DoSettings();

		}

		/// <summary>
		/// The toolbar's new-diary button and ctx_NewDiary reach the same controller call.
		/// </summary>
		private void menu_NewDiary_Click(object sender, System.EventArgs e)
		{
			diary_controller.NewDiary();
		}

		/// <summary>
		/// This runs on the Load event, after the constructor has built both controllers that
		/// LoadAll uses.
		/// </summary>
		private void FormMain_Load(object sender, System.EventArgs e)
		{
            // The two backup steps run before the trees are filled.
            FieldDiaryData.Diary.ShadowBackup();
            FieldDiaryData.Diary.CheckBackup();
			// Backup and restore also call LoadAll, so everything it resets is reset after those
			// as well.
			LoadAll();
		}

		/// <summary>
		/// LoadAll rebuilds the window's state from scratch: menu-bar items off, the registration
		/// item re-checked, both trees filled, no entry marked as shown, and focus on the diary
		/// tree.
		/// </summary>
		private void LoadAll()
		{
			// Menus start disabled because no node is selected after a load. The AfterSelect
			// handlers enable them again.
			DisableAllMenues();
            CheckRegMenu();
			SL_ProgressBar pb = null;
			try
			{
				pb = new SL_ProgressBar();
				string s = LocalManager.GetString("DataLoading");

				// The diary tree is filled before the location tree. An exception from either fill
				// lands in the catch below, and the other fill is skipped.
				diary_controller.FillDiaryTree();
				const_controller.FillConstantTree(System.Guid.Empty);
				// The reset matters for the same reason as after a refresh: tree_MouseDown
				// refreshes the grid only when the entry guid differs from this one.
				entry_guid = System.Guid.Empty;

				pb.Stop();
			}
			catch (Exception ex)
			{
                string s = ex.Message;
			}
			finally
			{
				pb.Stop();
			}
			// The form is focused first, then the diary tree, so keyboard input starts in the
			// diary tree.
			this.Focus();
			tree_Diaries.Focus();

		}

        /// <summary>
        /// menu_Reg follows Settings.do_shoi. It is checked again after the registration dialog
        /// closes, in menu_Reg_Click.
        /// </summary>
        private void CheckRegMenu()
        {
            if (Settings.do_shoi == true)
                menu_Reg.Enabled = true;
            else
                menu_Reg.Enabled = false;
        }

		private void ctx_NewDiary_Click(object sender, System.EventArgs e)
		{
			diary_controller.NewDiary();
		}

		/// <summary>
		/// This handles the diary tree's double-click and every diary or entry edit item, both in
		/// the menu bar and in the context menus. The form passes no node; the controller was given
		/// tree_Diaries in the constructor.
		/// </summary>
		private void tree_Diaries_Edit(object sender, System.EventArgs e)
		{
			diary_controller.Edit();
		}

		/// <summary>
		/// Both trees share this handler. On any button, the node under the cursor becomes the
		/// selected node, so a right-click menu acts on the node that was clicked. Every node's Tag
		/// must be a CommonLibrary.Tag, or the casts below throw.
		/// </summary>
		private void tree_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			System.Windows.Forms.TreeView tree = (System.Windows.Forms.TreeView)sender;
			// The node is found from the current cursor position converted to tree coordinates.
			// The context menus are then placed at e.X and e.Y, which are already in the sender's
			// coordinates.
			System.Drawing.Point p = tree.PointToClient(System.Windows.Forms.Cursor.Position);
			System.Windows.Forms.TreeNode node = tree.GetNodeAt(p);
			// GetNodeAt returns null over empty space. That clears the selection, and the else
			// branches then show the diary or location menu, whose Popup handlers disable the
			// node-specific items.
			tree.SelectedNode = node;

			if(e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				// With no braces, each bare else binds to the nearest open if. The first else
				// pairs with the SelectedNode check, and the following else if pairs with the
				// tree_Diaries check.
				if(tree == tree_Diaries)
					if(tree_Diaries.SelectedNode != null)
                    {
                        // Only one of these three separate type tests can match. A node of any
                        // other type gets no menu.
                        Type ty = ((CommonLibrary.Tag)(tree_Diaries.SelectedNode.Tag)).ItemType;
                        if (ty == typeof(Diary))
                            ctx_Diaries.Show((Control)sender, new Point(e.X, e.Y));
                        if (ty == typeof(Entry))
                            ctx_Entries.Show((Control)sender, new Point(e.X, e.Y));
                        if (ty == typeof(Sighting))
                            ctx_Sightings.Show((Control)sender, new Point(e.X, e.Y));
                    }
					else
						ctx_Diaries.Show((Control)sender, new Point(e.X, e.Y));

				else if(tree == tree_Locations)
					if (tree_Locations.SelectedNode != null)
                    {
                        Type ty = ((CommonLibrary.Tag)(tree_Locations.SelectedNode.Tag)).ItemType;

                        // Any other item type gets no context menu.
                        if (ty == typeof(FieldDiaryData.Location))
                            ctx_Locations.Show((Control)sender, new Point(e.X, e.Y));
                        else if (ty == typeof(FieldDiaryData.SinglePoint))
                            ctx_Point.Show((Control)sender, new Point(e.X, e.Y));
                        else if (ty == typeof(FieldDiaryData.Area))
                            ctx_Area.Show((Control)sender, new Point(e.X, e.Y));
                        else if (ty == typeof(FieldDiaryData.Route))
                            ctx_Route.Show((Control)sender, new Point(e.X, e.Y));
                    }
					else
						ctx_Locations.Show((Control)sender, new Point(e.X, e.Y));

			}
            else
			{
				// This branch runs for every button other than right, the middle button included.
				// Only entry nodes in the diary tree do anything here.
				if(tree == this.tree_Diaries)
				{
					if(tree_Diaries.SelectedNode != null)
					{
                        Type ty = ((CommonLibrary.Tag)(tree_Diaries.SelectedNode.Tag)).ItemType;
						if(ty == typeof(FieldDiaryData.Entry))
						{
							System.Guid gu = ((CommonLibrary.Tag)(tree_Diaries.SelectedNode.Tag)).ItemGuid;
							// The grid is refreshed only when a different entry is clicked. The
							// guid is also stored in link_Entry.Tag for the link handlers.
							if(gu != entry_guid)
							{
								entry_guid = gu;
								// The grid is reloaded for the new guid before the link label is
								// updated to that entry's node text.
								diary_controller.RefreshEntry(entry_guid);
								link_Entry.Text = tree_Diaries.SelectedNode.Text;
								link_Entry.Tag = entry_guid;
							}
						}
					}

				}
			}
		}

		/// <summary>
		/// The diary, entry and sighting delete items all land here. The item type is read before
		/// Delete runs, since deletion may change the selection. The entry link is cleared only
		/// when the deleted item was an entry and Delete returned true.
		/// </summary>
		private void menu_Diary_Delete_Click(object sender, System.EventArgs e)
		{
			bool bEntry = false;
			if(tree_Diaries.SelectedNode !=null)
			{
                Type ty = ((CommonLibrary.Tag)(tree_Diaries.SelectedNode.Tag)).ItemType;
				if( ty == typeof(FieldDiaryData.Entry))
					bEntry = true;
			}

			if(diary_controller.Delete())
			{
				if(bEntry)
				{
					// With entry_guid empty, ctx_AddObject2 is disabled, and the next click on any
					// entry reloads the grid.
					entry_guid = System.Guid.Empty;
					link_Entry.Text = "";
					link_Entry.Tag = null;
				}
			}
							
		}

		private void ctx_DeleteDiary_Click(object sender, System.EventArgs e)
		{//Удаление дневника
			diary_controller.DeleteDiary();
		}

		/// <summary>
		/// This handles the double-click on tree_Locations and the edit items for locations, areas,
		/// routes and points. The form passes no node to the controller.
		/// </summary>
		private void Edit_Node(object sender, System.EventArgs e)
		{
			const_controller.Edit();
		}

		/// <summary>
		/// The delete items for locations, areas, routes and points, in the menu bar and in the
		/// context menus, all reach this single controller call.
		/// </summary>
		private void Delete_Node(object sender, System.EventArgs e)
		{
			const_controller.Delete();
		}

		/// <summary>
		/// This repeats the selection step from tree_MouseDown so that a plain click also selects
		/// the node under the cursor.
		/// </summary>
		private void tree_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TreeView tree = (System.Windows.Forms.TreeView)sender;
			System.Drawing.Point p = tree.PointToClient(System.Windows.Forms.Cursor.Position);
			System.Windows.Forms.TreeNode node = tree.GetNodeAt(p);
			tree.SelectedNode = node;
		}

		private void New_Location(object sender, System.EventArgs e)
		{
			const_controller.NewLocation();
		}

		/// <summary>
		/// The new-point item and every add-point item, under a location, an area or a route, land
		/// here. The form passes no parent to NewPoint.
		/// </summary>
		private void New_Point(object sender, System.EventArgs e)
		{
			const_controller.NewPoint();
		}

		/// <summary>
		/// The new-route item and the add-route items under a location or an area share this
		/// handler.
		/// </summary>
		private void New_Route(object sender, System.EventArgs e)
		{
			const_controller.NewRoute();
		}

		private void New_Area(object sender, System.EventArgs e)
		{
			const_controller.NewArea();
		}

		private void list_Watches_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// This does the same as menu_NewEntry_Click and the toolbar's new-entry button.
		/// </summary>
		private void menu_AddEntry_Click(object sender, System.EventArgs e)
		{
            diary_controller.NewEntry();
		}
		
		/// <summary>
		/// This clears the menu-bar items for both trees. Each AfterSelect handler calls it and
		/// then enables only the set for the selected type, so after a selection only the items for
		/// the last-selected node stay on. Any new item that AfterSelect enables must also be reset
		/// here.
		/// </summary>
		private void DisableAllMenues()
		{
            menu_EditDiary.Enabled = false;
            menu_EditEntry.Enabled = false;
            menu_EditArea.Enabled = false;
            menu_EditRoute.Enabled = false;
            menu_EditPoint.Enabled = false;
            menu_EditLoc.Enabled = false;

            menu_DeleteDiary.Enabled = false;
            menu_DeleteEntry.Enabled = false;
            menu_DeleteArea.Enabled = false;
            menu_DeleteRoute.Enabled = false;
            menu_DeletePoint.Enabled = false;
            menu_DeleteLoc.Enabled = false;

            // menu_LocAdd and menu_AreaAdd are submenus, so disabling them also makes their child
            // items unreachable.
            menu_AddEntry.Enabled = false;
            menu_LocAdd.Enabled = false;
            menu_AreaAdd.Enabled = false;
            menu_RouteAddPoint.Enabled = false;
		}

		/// <summary>
		/// When the selection is null, the method returns before the reset, so the menu items
		/// enabled for the last selection stay on.
		/// </summary>
		private void tree_Locations_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(tree_Locations.SelectedNode == null)
				return;

            Type ty = ((CommonLibrary.Tag)(tree_Locations.SelectedNode.Tag)).ItemType;

			this.DisableAllMenues();

			// SinglePoint nodes get edit and delete but no add item. Any type other than these
			// four leaves every item off after the reset.
			if (ty == typeof(FieldDiaryData.Location))
			{
                menu_EditLoc.Enabled = true;
                menu_DeleteLoc.Enabled = true;
                menu_LocAdd.Enabled = true;
			}
			else if(ty == typeof(FieldDiaryData.Area))
			{
                menu_EditArea.Enabled = true;
                menu_DeleteArea.Enabled = true;
                menu_AreaAdd.Enabled = true;
			}
			else if(ty == typeof(FieldDiaryData.Route))
			{
                menu_EditRoute.Enabled = true;
                menu_DeleteRoute.Enabled = true;
                menu_RouteAddPoint.Enabled = true;
			}
			else if(ty == typeof(FieldDiaryData.SinglePoint))
			{
                menu_EditPoint.Enabled = true;
                menu_DeletePoint.Enabled = true;
			}
		}

		/// <summary>
		/// Sighting nodes match neither branch, so after the reset every menu-bar item stays off
		/// while a sighting is selected. Because DisableAllMenues covers both trees, a selection
		/// here also switches off the location items.
		/// </summary>
		private void tree_Diaries_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(tree_Diaries.SelectedNode == null)
				return;

            Type ty = ((CommonLibrary.Tag)(tree_Diaries.SelectedNode.Tag)).ItemType;

			this.DisableAllMenues();

			if (ty == typeof(FieldDiaryData.Diary))
			{
                menu_EditDiary.Enabled = true;
                menu_DeleteDiary.Enabled = true;
                menu_AddEntry.Enabled = true;
			}
			else if(ty == typeof(FieldDiaryData.Entry))
			{
                menu_EditEntry.Enabled = true;
                menu_DeleteEntry.Enabled = true;
			}
		}

        /// <summary>
        /// menu_NewEntry, ctx_AddEntry and ctx_NewEntry are wired to this handler.
        /// </summary>
        private void menu_NewEntry_Click(object sender, System.EventArgs e)
        {
            diary_controller.NewEntry();
        }

        /// <summary>
        /// Only ctx_NewSighting is wired here. The menu bar has no new-sighting item.
        /// </summary>
        private void menu_NewSighting_Click(object sender, System.EventArgs e)
        {
            diary_controller.NewSighting();
        }


        private void grid_Entry_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void ctx_EntryTable_Popup(object sender, System.EventArgs e)
			{
			// Adding an object needs a current entry. Editing or deleting one needs at least one
			// row in the grid. The grid's DataSource must be either null or a DataTable for the
			// cast below.
			if(entry_guid == System.Guid.Empty)
				ctx_AddObject2.Enabled = false;
			else
				ctx_AddObject2.Enabled = true;

			// Because || short-circuits, the DataTable cast runs only when DataSource is not null.
			if (grid_Entry.DataSource == null || ((System.Data.DataTable)(grid_Entry.DataSource)).Rows.Count == 0)
			{
				ctx_ObjectEdit.Enabled = false;
				ctx_ObjectDelete.Enabled = false;
			}
			else
			{
				ctx_ObjectEdit.Enabled = true;
				ctx_ObjectDelete.Enabled = true;
			}
		}

		/// <summary>
		/// The form passes no row. The controller received grid_Entry in its constructor.
		/// </summary>
		private void ctx_ObjectEdit_Click(object sender, System.EventArgs e)
		{
			diary_controller.EditObject();
		}

		private void ctx_ObjectDelete_Click(object sender, System.EventArgs e)
		{
			diary_controller.DeleteObject();
		}

		/// <summary>
		/// menu_AddObject, ctx_AddObject and ctx_AddObject2 all reach this call.
		/// ctx_EntryTable_Popup gates only the last of these on entry_guid.
		/// </summary>
		private void Add_Object_Click(object sender, System.EventArgs e)
		{
			diary_controller.AddObject();
		}

		private void link_Entry_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			diary_controller.EditEntry((System.Guid)(link_Entry.Tag));
		}

		private void link_Entry_Click(object sender, System.EventArgs e)
		{
			// Tag is null until an entry has been shown, and again after that entry is deleted.
			// A click on the text raises LinkClicked too; only Click is wired, so the entry opens once.
			if(link_Entry.Tag != null)
				diary_controller.EditEntry((System.Guid)(link_Entry.Tag));
		}

		/// <summary>
		/// The toolbar's settings button reaches DoSettings directly, so both paths behave the
		/// same.
		/// </summary>
		private void menu_Settings_Click(object sender, System.EventArgs e)
		{
			DoSettings();
		}

		private void DoSettings()
		{
			// Settings are loaded on demand in case they were not loaded yet, so FormSettings
			// always opens with them in memory.
			if(!Settings.IsLoaded)
				Settings.LoadSettings();

			// The dialog is modal and its result is ignored. Neither tree is reloaded after it
			// closes.
			FormSettings fset = new FormSettings();
			fset.ShowDialog();
		}

		private void menu_Backup_Click(object sender, System.EventArgs e)
		{
			// The trees are reloaded only when the backup reports success, because LoadAll resets
			// the selection, the menus and the shown entry.
			if(FieldDiaryData.Diary.DoBackup())
				LoadAll();
		}

		private void menu_Restore_Click(object sender, System.EventArgs e)
		{
			// The same rule applies after a restore: the trees are reloaded only when it reports
			// success.
			if(FieldDiaryData.Diary.DoRestore())
				LoadAll();
		}

		/// <summary>
		/// The About dialog opens modally on each click.
		/// </summary>
		private void menu_About_Click(object sender, System.EventArgs e)
		{
			FormAbout fabout = new FormAbout();
			fabout.ShowDialog();
		}

		private void FormMain_Leave(object sender, System.EventArgs e)
		{
		}

		private void menu_Diary_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Popup runs just before the menu appears, after tree_MouseDown has set SelectedNode, so
		/// it sees the node that was clicked. ctx_NewDiary is never changed here and keeps its
		/// resource state, even over empty space.
		/// </summary>
		private void ctx_Diaries_Popup(object sender, System.EventArgs e)
		{
			if(tree_Diaries.SelectedNode != null)
			{
                Type ty = ((CommonLibrary.Tag)(tree_Diaries.SelectedNode.Tag)).ItemType;

                if (ty == typeof(FieldDiaryData.Diary))
                {
                    this.ctx_EditDiary.Enabled = true;
                    this.ctx_DeleteDiary.Enabled = true;
                    this.ctx_AddEntry.Enabled = true;
                }
                else
                {
                    this.ctx_EditDiary.Enabled = false;
                    this.ctx_DeleteDiary.Enabled = false;
                    this.ctx_AddEntry.Enabled = false;
                }
			}
			else
			{
				this.ctx_EditDiary.Enabled = false;
                this.ctx_DeleteDiary.Enabled = false;
                this.ctx_AddEntry.Enabled = false;
			}

      		
		}

		/// <summary>
		/// This follows the same pattern as ctx_Diaries_Popup. ctx_NewLocation is left untouched,
		/// and edit, delete and the add submenu are enabled only on a Location node.
		/// </summary>
		private void ctx_Locations_Popup(object sender, System.EventArgs e)
		{
			if(tree_Locations.SelectedNode != null)
			{
                Type ty = ((CommonLibrary.Tag)(tree_Locations.SelectedNode.Tag)).ItemType;

                if (ty == typeof(FieldDiaryData.Location))
                {
                    this.ctx_EditLocation.Enabled = true;
                    this.ctx_DeleteLocation.Enabled = true;
                    this.ctx_LocationAdd.Enabled = true;
                }
                else
                {
                    this.ctx_EditLocation.Enabled = false;
                    this.ctx_DeleteLocation.Enabled = false;
                    this.ctx_LocationAdd.Enabled = false;
                }
			}
			else
			{
                this.ctx_EditLocation.Enabled = false;
                this.ctx_DeleteLocation.Enabled = false;
                this.ctx_LocationAdd.Enabled = false;
			}
		}

        private void menu_Help_Click(object sender, System.EventArgs e)
        {
            // The path is built from StartupPath, so the help files must sit beside the
            // executable. The culture test reads the thread's UI culture, which the constructor
            // set from LocalManager.CurrentCulture.
            string helpfile = "";
            // Only the ru-RU UI culture gets the Russian help file; every other culture gets the
            // English one. A missing file and a failure in ShowHelp lead to the same warning.
            if (Thread.CurrentThread.CurrentUICulture.Name == "ru-RU")
                helpfile = System.Windows.Forms.Application.StartupPath + "\\FiDiHelp_ru.chm";
            else
                helpfile = System.Windows.Forms.Application.StartupPath + "\\FiDiHelp_en.chm";
		
            try
            {
                // When the file is missing, the throw leads to the same warning as a failure
                // inside ShowHelp.
                if (File.Exists(helpfile))
                    Help.ShowHelp(this, helpfile, HelpNavigator.TableOfContents);
                else
                    throw new Exception();
            }
            catch (Exception)
            {
                ShowMessage.SimpleWarning(LocalManager.GetString("NoHelp"));
            }
        }

        private void menu_Exit_Click(object sender, System.EventArgs e)
        {
            // Application.Exit closes the open forms and ends the message loop that Main started
            // with Application.Run.
            System.Windows.Forms.Application.Exit();
        }

        private void menu_Reg_Click(object sender, System.EventArgs e)
        {
            // A new Preview is created for each click, separate from the one Main used. The menu
            // state is re-read only after ShowA returns.
            Browser.Preview pv = new Browser.Preview();
            pv.ShowA(true);
            CheckRegMenu();
        }

        private void menu_Buy_Click(object sender, System.EventArgs e)
        {
            // The purchase link is chosen by LocalManager.CurrentCulture: ru-RU gets the Russian
            // address, anything else the English one.
            if (LocalManager.CurrentCulture.Name == "ru-RU")
                OpenWithStartInfo(CommonLibrary.Settings.Doc.PurchaseUrlRu);
            else
                OpenWithStartInfo(CommonLibrary.Settings.Doc.PurchaseUrlEn);
        }


        public void OpenWithStartInfo(string url)
        {
            // The address is passed as a command-line argument to IExplore.exe, not opened through
            // the default browser.
            ProcessStartInfo info = new ProcessStartInfo("IExplore.exe");
            // Only the executable's file name is given, so its location is resolved when the
            // process starts.
            info.WindowStyle = ProcessWindowStyle.Normal;
            info.Arguments = url;
            Process.Start(info);
        }

        private void menu_Landevia_Click(object sender, System.EventArgs e)
        {
            // The same culture rule picks the Russian or English address here.
            if (LocalManager.CurrentCulture.Name == "ru-RU")
                OpenWithStartInfo(CommonLibrary.Settings.Doc.NordeNixUrlRu);
            else
                OpenWithStartInfo(CommonLibrary.Settings.Doc.NordeNixUrlEn);
        }

	}
}
