/*
 * Provides a user control that lists the files attached to one owner record, identified by a Guid,
 * and lets the user add, inspect, save, remove, preview and open them. A host calls LoadData with
 * the owner's Guid. That builds the FileListController, which fills, sorts and removes items in
 * list_Files, and restores the view and sort kind stored under class_name. Toolbar buttons, their
 * drop-down menus and the list's context menu route into a few private actions (Info, SaveAs,
 * Remove, ViewInternal, OpenWithDefault, OpenFromList), each working on the single selected item
 * and its FileShortInfo tag. Stored files that OpenWithDefault or OpenFromList hand to the shell
 * are first written to temporary files, whose paths are collected so Dispose can delete them.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using CommonLibrary;
using FieldDiaryData;
using ControlsLibrary;
using EntryElements = FieldDiaryData.EntryElements;

namespace ControlFiles
{
	/// <summary>
	/// The host must call LoadData before the user acts, because controller stays null until then
	/// and every view, sort and refresh path goes through it. Each action reads
	/// list_Files.SelectedItems[0] as the one file to work on. That holds because the list allows a
	/// single selection, so a maintainer turning on MultiSelect would have to revisit every action
	/// below.
	/// </summary>
	public class Control_Files : System.Windows.Forms.UserControl
	{
		#region Form variables
		/// <summary>
		/// Holds the toolbar images. menu_DrawItem also draws from this list by fixed index, so
		/// reordering or removing images changes the icons shown on the owner-drawn context menu
		/// items as well as on the toolbar.
		/// </summary>
		private System.Windows.Forms.ImageList il_ToolBar;
		private System.Windows.Forms.ToolBarButton btn_Print;
		private System.Windows.Forms.ToolBar tb_FileList;
		private System.Windows.Forms.ToolBarButton btn_AddFile;
		private System.Windows.Forms.ToolBarButton btn_SaveAs;
		private System.Windows.Forms.ToolBarButton btn_Sep1;
		private System.Windows.Forms.ToolBarButton btn_Open;
		private System.Windows.Forms.ToolBarButton btn_OpenWith;
		private System.Windows.Forms.ToolBarButton btn_Sep2;
		private System.Windows.Forms.ToolBarButton btn_Info;
		private System.Windows.Forms.ToolBarButton btn_Remove;
		private System.Windows.Forms.ToolBarButton btn_View;
		private System.Windows.Forms.ListView list_Files;
		private System.Windows.Forms.ColumnHeader col_Name;
		private System.Windows.Forms.ColumnHeader col_Type;
		private System.Windows.Forms.ColumnHeader col_Size;
		private System.Windows.Forms.ColumnHeader col_Attached;
		private System.Windows.Forms.ColumnHeader col_Created;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created in LoadData from list_Files and the owner Guid. It fills the list, applies
		/// sorting and removes items. It is null before LoadData, so the SortType property, the
		/// view and sort handlers, and every refresh after adding or editing depend on that call
		/// having run.
		/// </summary>
		private FileListController controller;
		private System.Windows.Forms.ContextMenu menu_View;
		private System.Windows.Forms.MenuItem menu_SmallIcons;
		private System.Windows.Forms.MenuItem menu_LargeIcons;
		private System.Windows.Forms.MenuItem menu_List;
		private System.Windows.Forms.MenuItem menu_Details;
		private System.Windows.Forms.ToolBarButton btn_Sort;
		private System.Windows.Forms.ContextMenu menu_SortBy;
		private System.Windows.Forms.MenuItem menu_ByName;
		private System.Windows.Forms.MenuItem menu_BySize;
		private System.Windows.Forms.MenuItem menu_ByType;
		private System.Windows.Forms.MenuItem menu_ByAttachDate;
		private System.Windows.Forms.MenuItem menu_ByCreateDate;
		private System.Windows.Forms.ContextMenu menu_FileList;
		private System.Windows.Forms.MenuItem menu_ChangeView;
		private System.Windows.Forms.MenuItem menu_ListSortBy;
		/// <summary>
		/// Fields ending in _c are the context-menu twins of the toolbar drop-down items with the
		/// same stem. Each pair shares one Click handler, and RefreshMenu and the click handlers
		/// always set the two check marks of a pair to the same value.
		/// </summary>
		private System.Windows.Forms.MenuItem menu_SmallIcons_c;
		private System.Windows.Forms.MenuItem menu_LargeIcons_c;
		private System.Windows.Forms.MenuItem menu_List_c;
		private System.Windows.Forms.MenuItem menu_Details_c;
		private System.Windows.Forms.MenuItem menu_ByName_c;
		private System.Windows.Forms.MenuItem menu_BySize_c;
		private System.Windows.Forms.MenuItem menu_ByAttachDate_c;
		private System.Windows.Forms.MenuItem menu_ByCreateDate_c;
		private System.Windows.Forms.MenuItem menu_ByType_c;
		private System.Windows.Forms.MenuItem menu_Info;
		private System.Windows.Forms.MenuItem menu_Save;
		private System.Windows.Forms.SaveFileDialog save_Dialog;
		private System.Windows.Forms.MenuItem menu_Remove;
		/// <summary>
		/// Guid of the record whose files are listed. It is passed to FormFileInfo when adding or
		/// editing a file. Setting it through OwnerGuid only stores the value: the controller keeps
		/// the owner it was built with, so switching owners takes another LoadData call.
		/// </summary>
		private System.Guid owner_guid;
		private System.Windows.Forms.ToolBarButton btn_Sep3;
		private System.Windows.Forms.ToolTip tt_Toolbar;
		/// <summary>
		/// Sort kind read back from ObjectState in LoadData. RefreshMenu uses it to set the sort
		/// check marks. The sort click handlers change the controller and the check marks directly
		/// and do not write this field.
		/// </summary>
		private SortBy sort_by;
		private System.Windows.Forms.ContextMenu menu_OpenWith;
		private System.Windows.Forms.MenuItem menu_DefProg;
		private System.Windows.Forms.MenuItem menu_SelectProg;
		/// <summary>
		/// Key under which ObjectState keeps this list's view and sort kind. It is exposed
		/// read-only through LisViewClassName.
		/// </summary>
		private string class_name = "file_list_view";
		private System.Windows.Forms.OpenFileDialog open_Dialog;
		private System.Windows.Forms.ToolBarButton btn_Sep4;
		private System.Windows.Forms.ToolBarButton btn_Settings;
		private System.Windows.Forms.MenuItem menu_Open;
		private System.Windows.Forms.MenuItem menu_Internal;
		private System.Windows.Forms.MenuItem menu_Default;
		private System.Windows.Forms.MenuItem menu_Select;
		/// <summary>
		/// Paths of temporary files written by GetTemporaryFile. The list is created on first use,
		/// grows by one for each file written, and is nulled by DeleteTempFile after the files are
		/// removed from disk when the control is disposed.
		/// </summary>
		private ArrayList tmp_file_names = null;
		/// <summary>
		/// Index in tmp_file_names of the most recently written temporary file, or -1 before the
		/// first one. OpenFromList and OpenWithDefault read it right after GetTemporaryFile returns
		/// true, so it always points at the file just written for the current action.
		/// </summary>
		private int tmp_file_current = -1;
		#endregion


		/// <summary>
		/// The thread's UI culture is set before InitializeComponent because every caption, size,
		/// font and flag there is read through a ResourceManager. A ResourceManager picks the
		/// culture-specific resource set from CurrentUICulture, so setting the culture afterwards
		/// would leave the control in the previous language.
		/// </summary>
		public Control_Files()
		{
			// Required for Windows Form Designer support
			System.Threading.Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components, including the image list and tool tip created with the
			// container, are released only on the explicit Dispose path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			
			// Temporary files are removed whether or not disposing is true. DeleteTempFile nulls
			// the list, so a second Dispose call skips this step.
			if (tmp_file_names != null)
				DeleteTempFile();
			
			base.Dispose(disposing);
		}

		/// <summary>
		/// Delete all temporary files.
		/// </summary>
		private void DeleteTempFile()
		{
			// Each file is deleted inside its own try block, so a locked or already missing file
			// does not stop the loop. A file whose delete throws stays on disk, and its path is
			// dropped along with the rest of the list.
			foreach (string tmp_file in tmp_file_names)
			{
				try
				{
					if (System.IO.File.Exists(tmp_file))
						System.IO.File.Delete(tmp_file);
				}
				catch (Exception){}
			}
			// A null list tells Dispose there is nothing left. GetTemporaryFile starts a fresh
			// list if it is called again afterwards.
			tmp_file_names = null;
		}

		/// <summary>
		/// Stores the Guid only. It does not rebuild the controller or refill the list; LoadData
		/// does both.
		/// </summary>
		public Guid OwnerGuid
		{
			get {return owner_guid;}
			set {owner_guid = value;}
		}

		/// <summary>
		/// Reads and writes list_Files.View directly. Unlike the menu handlers, setting it neither
		/// updates the view check marks nor refills the list, so callers that need those call
		/// RefreshMenu or refill through the normal handlers.
		/// </summary>
		public View ViewState 
		{
			get {return list_Files.View;}
			set {list_Files.View = value;}
		}

		public string LisViewClassName
		{
			get {return class_name;}
		}

		/// <summary>
		/// Forwards to the controller, so reading or writing it before LoadData throws
		/// NullReferenceException. LoadData sets it from the stored sort kind right after creating
		/// the controller.
		/// </summary>
		public SortBy SortType
		{
			get {return controller.SortType;}
			set {controller.SortType = value;}
		}


		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			// The container owns the image list and the tool tip created with it below, so
			// components.Dispose releases both.
			this.components = new System.ComponentModel.Container();
			// Nearly every value below comes from this class's resources by key: texts, sizes,
			// positions, fonts, anchors, enabled and visible flags, shortcuts. Changing how the
			// control looks or reads therefore means editing the resource file, not this method.
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager (typeof (Control_Files));
			this.list_Files = new System.Windows.Forms.ListView ();
			this.col_Name = new System.Windows.Forms.ColumnHeader ();
			this.col_Type = new System.Windows.Forms.ColumnHeader ();
			this.col_Size = new System.Windows.Forms.ColumnHeader ();
			this.col_Attached = new System.Windows.Forms.ColumnHeader ();
			this.col_Created = new System.Windows.Forms.ColumnHeader ();
			this.menu_FileList = new System.Windows.Forms.ContextMenu ();
			this.menu_ChangeView = new System.Windows.Forms.MenuItem ();
			this.menu_SmallIcons_c = new System.Windows.Forms.MenuItem ();
			this.menu_LargeIcons_c = new System.Windows.Forms.MenuItem ();
			this.menu_List_c = new System.Windows.Forms.MenuItem ();
			this.menu_Details_c = new System.Windows.Forms.MenuItem ();
			this.menu_ListSortBy = new System.Windows.Forms.MenuItem ();
			this.menu_ByName_c = new System.Windows.Forms.MenuItem ();
			this.menu_BySize_c = new System.Windows.Forms.MenuItem ();
			this.menu_ByType_c = new System.Windows.Forms.MenuItem ();
			this.menu_ByAttachDate_c = new System.Windows.Forms.MenuItem ();
			this.menu_ByCreateDate_c = new System.Windows.Forms.MenuItem ();
			this.menu_Info = new System.Windows.Forms.MenuItem ();
			this.menu_Save = new System.Windows.Forms.MenuItem ();
			this.menu_Remove = new System.Windows.Forms.MenuItem ();
			this.menu_Open = new System.Windows.Forms.MenuItem ();
			this.menu_Internal = new System.Windows.Forms.MenuItem ();
			this.menu_Default = new System.Windows.Forms.MenuItem ();
			this.menu_Select = new System.Windows.Forms.MenuItem ();
			// Created with the container so it is disposed along with the control.
			this.il_ToolBar = new System.Windows.Forms.ImageList (this.components);
			this.tb_FileList = new System.Windows.Forms.ToolBar ();
			this.btn_AddFile = new System.Windows.Forms.ToolBarButton ();
			this.btn_SaveAs = new System.Windows.Forms.ToolBarButton ();
			this.btn_Print = new System.Windows.Forms.ToolBarButton ();
			this.btn_Sep1 = new System.Windows.Forms.ToolBarButton ();
			this.btn_Open = new System.Windows.Forms.ToolBarButton ();
			this.btn_OpenWith = new System.Windows.Forms.ToolBarButton ();
			this.menu_OpenWith = new System.Windows.Forms.ContextMenu ();
			this.menu_DefProg = new System.Windows.Forms.MenuItem ();
			this.menu_SelectProg = new System.Windows.Forms.MenuItem ();
			this.btn_Sep2 = new System.Windows.Forms.ToolBarButton ();
			this.btn_Info = new System.Windows.Forms.ToolBarButton ();
			this.btn_Remove = new System.Windows.Forms.ToolBarButton ();
			this.btn_Sep3 = new System.Windows.Forms.ToolBarButton ();
			this.btn_View = new System.Windows.Forms.ToolBarButton ();
			this.menu_View = new System.Windows.Forms.ContextMenu ();
			this.menu_SmallIcons = new System.Windows.Forms.MenuItem ();
			this.menu_LargeIcons = new System.Windows.Forms.MenuItem ();
			this.menu_List = new System.Windows.Forms.MenuItem ();
			this.menu_Details = new System.Windows.Forms.MenuItem ();
			this.btn_Sort = new System.Windows.Forms.ToolBarButton ();
			this.menu_SortBy = new System.Windows.Forms.ContextMenu ();
			this.menu_ByName = new System.Windows.Forms.MenuItem ();
			this.menu_BySize = new System.Windows.Forms.MenuItem ();
			this.menu_ByType = new System.Windows.Forms.MenuItem ();
			this.menu_ByAttachDate = new System.Windows.Forms.MenuItem ();
			this.menu_ByCreateDate = new System.Windows.Forms.MenuItem ();
			this.btn_Sep4 = new System.Windows.Forms.ToolBarButton ();
			this.btn_Settings = new System.Windows.Forms.ToolBarButton ();
			this.save_Dialog = new System.Windows.Forms.SaveFileDialog ();
			this.tt_Toolbar = new System.Windows.Forms.ToolTip (this.components);
			this.open_Dialog = new System.Windows.Forms.OpenFileDialog ();
			// Layout stays suspended while the children are configured and is resumed once at the
			// end of the method.
			this.SuspendLayout ();
			// 
			// list_Files
			// 
			this.list_Files.AccessibleDescription = resources.GetString ("list_Files.AccessibleDescription");
			this.list_Files.AccessibleName = resources.GetString ("list_Files.AccessibleName");
			this.list_Files.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject ("list_Files.Alignment")));
			this.list_Files.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject ("list_Files.Anchor")));
			this.list_Files.BackgroundImage = ((System.Drawing.Image)(resources.GetObject ("list_Files.BackgroundImage")));
			// This order fixes the column indexes that menu_Details_Click sizes, Columns[0]
			// through Columns[4]: name, type, size, attached date, created date.
			this.list_Files.Columns.AddRange (new System.Windows.Forms.ColumnHeader[] {
																						 this.col_Name,
																						 this.col_Type,
																						 this.col_Size,
																						 this.col_Attached,
																						 this.col_Created});
			// A right-click on the list shows menu_FileList, whose items reach the same actions as
			// the toolbar.
			this.list_Files.ContextMenu = this.menu_FileList;
			this.list_Files.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject ("list_Files.Dock")));
			this.list_Files.Enabled = ((bool)(resources.GetObject ("list_Files.Enabled")));
			this.list_Files.Font = ((System.Drawing.Font)(resources.GetObject ("list_Files.Font")));
			// With FullRowSelect and HideSelection set to false, the chosen row stays visibly
			// marked in Details view even when focus moves to the toolbar, which is where most
			// actions on that row are started.
			this.list_Files.FullRowSelect = true;
			this.list_Files.HideSelection = false;
			this.list_Files.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject ("list_Files.ImeMode")));
			this.list_Files.LabelWrap = ((bool)(resources.GetObject ("list_Files.LabelWrap")));
			this.list_Files.Location = ((System.Drawing.Point)(resources.GetObject ("list_Files.Location")));
			// Single selection is what lets every action treat SelectedItems[0] as the only file
			// to act on.
			this.list_Files.MultiSelect = false;
			this.list_Files.Name = "list_Files";
			this.list_Files.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("list_Files.RightToLeft")));
			this.list_Files.Size = ((System.Drawing.Size)(resources.GetObject ("list_Files.Size")));
			this.list_Files.TabIndex = ((int)(resources.GetObject ("list_Files.TabIndex")));
			this.list_Files.Text = resources.GetString ("list_Files.Text");
			// The shared tool tip object serves the list, the toolbar and the control itself, each
			// with its own resource text.
			this.tt_Toolbar.SetToolTip (this.list_Files, resources.GetString ("list_Files.ToolTip"));
			// A starting value only. LoadData replaces it with the view stored under class_name.
			this.list_Files.View = System.Windows.Forms.View.SmallIcon;
			this.list_Files.Visible = ((bool)(resources.GetObject ("list_Files.Visible")));
			// A double-click runs either Info or OpenWithDefault, depending on the user setting
			// read in list_Files_DoubleClick.
			this.list_Files.DoubleClick += new System.EventHandler (this.list_Files_DoubleClick);
			this.list_Files.MouseHover += new System.EventHandler (this.list_Files_MouseHover);
			// 
			// col_Name
			// 
			this.col_Name.Text = resources.GetString ("col_Name.Text");
			this.col_Name.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject ("col_Name.TextAlign")));
			this.col_Name.Width = ((int)(resources.GetObject ("col_Name.Width")));
			// 
			// col_Type
			// 
			this.col_Type.Text = resources.GetString ("col_Type.Text");
			this.col_Type.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject ("col_Type.TextAlign")));
			this.col_Type.Width = ((int)(resources.GetObject ("col_Type.Width")));
			// 
			// col_Size
			// 
			this.col_Size.Text = resources.GetString ("col_Size.Text");
			this.col_Size.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject ("col_Size.TextAlign")));
			this.col_Size.Width = ((int)(resources.GetObject ("col_Size.Width")));
			// 
			// col_Attached
			// 
			this.col_Attached.Text = resources.GetString ("col_Attached.Text");
			this.col_Attached.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject ("col_Attached.TextAlign")));
			this.col_Attached.Width = ((int)(resources.GetObject ("col_Attached.Width")));
			// 
			// col_Created
			// 
			this.col_Created.Text = resources.GetString ("col_Created.Text");
			this.col_Created.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject ("col_Created.TextAlign")));
			this.col_Created.Width = ((int)(resources.GetObject ("col_Created.Width")));
			// 
			// menu_FileList
			// 
			this.menu_FileList.MenuItems.AddRange (new System.Windows.Forms.MenuItem[] {
																						   this.menu_ChangeView,
																						   this.menu_ListSortBy,
																						   this.menu_Info,
																						   this.menu_Save,
																						   this.menu_Remove,
																						   this.menu_Open});
			this.menu_FileList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("menu_FileList.RightToLeft")));
			// 
			// menu_ChangeView
			// 
			this.menu_ChangeView.Enabled = ((bool)(resources.GetObject ("menu_ChangeView.Enabled")));
			// Index values set the position inside the parent menu. The six top-level context
			// items use 0 to 5 in the same order as the AddRange above.
			this.menu_ChangeView.Index = 0;
			this.menu_ChangeView.MenuItems.AddRange (new System.Windows.Forms.MenuItem[] {
																							 this.menu_SmallIcons_c,
																							 this.menu_LargeIcons_c,
																							 this.menu_List_c,
																							 this.menu_Details_c});
			// The top-level context items are owner drawn so that menu_DrawItem can put a toolbar
			// icon beside the text. Their sub-items keep normal drawing.
			this.menu_ChangeView.OwnerDraw = true;
			this.menu_ChangeView.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_ChangeView.Shortcut")));
			this.menu_ChangeView.ShowShortcut = ((bool)(resources.GetObject ("menu_ChangeView.ShowShortcut")));
			this.menu_ChangeView.Text = resources.GetString ("menu_ChangeView.Text");
			this.menu_ChangeView.Visible = ((bool)(resources.GetObject ("menu_ChangeView.Visible")));
			// menu_ChangeView, menu_ListSortBy, menu_Info, menu_Save, menu_Remove and menu_Open
			// all share these two handlers. menu_DrawItem picks each one's icon by comparing the
			// sender, so another owner-drawn item needs a branch there too.
			this.menu_ChangeView.DrawItem += new System.Windows.Forms.DrawItemEventHandler (this.menu_DrawItem);
			this.menu_ChangeView.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler (this.menu_MeasureItem);
			// 
			// menu_SmallIcons_c
			// 
			this.menu_SmallIcons_c.Enabled = ((bool)(resources.GetObject ("menu_SmallIcons_c.Enabled")));
			this.menu_SmallIcons_c.Index = 0;
			this.menu_SmallIcons_c.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_SmallIcons_c.Shortcut")));
			this.menu_SmallIcons_c.ShowShortcut = ((bool)(resources.GetObject ("menu_SmallIcons_c.ShowShortcut")));
			this.menu_SmallIcons_c.Text = resources.GetString ("menu_SmallIcons_c.Text");
			this.menu_SmallIcons_c.Visible = ((bool)(resources.GetObject ("menu_SmallIcons_c.Visible")));
			// The context copy of each view item shares its handler with the toolbar copy, so
			// either one updates both check marks.
			this.menu_SmallIcons_c.Click += new System.EventHandler (this.menu_SmallIcons_Click);
			// 
			// menu_LargeIcons_c
			// 
			this.menu_LargeIcons_c.Enabled = ((bool)(resources.GetObject ("menu_LargeIcons_c.Enabled")));
			this.menu_LargeIcons_c.Index = 1;
			this.menu_LargeIcons_c.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_LargeIcons_c.Shortcut")));
			this.menu_LargeIcons_c.ShowShortcut = ((bool)(resources.GetObject ("menu_LargeIcons_c.ShowShortcut")));
			this.menu_LargeIcons_c.Text = resources.GetString ("menu_LargeIcons_c.Text");
			this.menu_LargeIcons_c.Visible = ((bool)(resources.GetObject ("menu_LargeIcons_c.Visible")));
			this.menu_LargeIcons_c.Click += new System.EventHandler (this.menu_LargeIcons_Click);
			// 
			// menu_List_c
			// 
			this.menu_List_c.Enabled = ((bool)(resources.GetObject ("menu_List_c.Enabled")));
			this.menu_List_c.Index = 2;
			this.menu_List_c.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_List_c.Shortcut")));
			this.menu_List_c.ShowShortcut = ((bool)(resources.GetObject ("menu_List_c.ShowShortcut")));
			this.menu_List_c.Text = resources.GetString ("menu_List_c.Text");
			this.menu_List_c.Visible = ((bool)(resources.GetObject ("menu_List_c.Visible")));
			this.menu_List_c.Click += new System.EventHandler (this.menu_List_Click);
			// 
			// menu_Details_c
			// 
			this.menu_Details_c.Enabled = ((bool)(resources.GetObject ("menu_Details_c.Enabled")));
			this.menu_Details_c.Index = 3;
			this.menu_Details_c.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_Details_c.Shortcut")));
			this.menu_Details_c.ShowShortcut = ((bool)(resources.GetObject ("menu_Details_c.ShowShortcut")));
			this.menu_Details_c.Text = resources.GetString ("menu_Details_c.Text");
			this.menu_Details_c.Visible = ((bool)(resources.GetObject ("menu_Details_c.Visible")));
			this.menu_Details_c.Click += new System.EventHandler (this.menu_Details_Click);
			// 
			// menu_ListSortBy
			// 
			this.menu_ListSortBy.Enabled = ((bool)(resources.GetObject ("menu_ListSortBy.Enabled")));
			this.menu_ListSortBy.Index = 1;
			this.menu_ListSortBy.MenuItems.AddRange (new System.Windows.Forms.MenuItem[] {
																							 this.menu_ByName_c,
																							 this.menu_BySize_c,
																							 this.menu_ByType_c,
																							 this.menu_ByAttachDate_c,
																							 this.menu_ByCreateDate_c});
			this.menu_ListSortBy.OwnerDraw = true;
			this.menu_ListSortBy.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_ListSortBy.Shortcut")));
			this.menu_ListSortBy.ShowShortcut = ((bool)(resources.GetObject ("menu_ListSortBy.ShowShortcut")));
			this.menu_ListSortBy.Text = resources.GetString ("menu_ListSortBy.Text");
			this.menu_ListSortBy.Visible = ((bool)(resources.GetObject ("menu_ListSortBy.Visible")));
			this.menu_ListSortBy.DrawItem += new System.Windows.Forms.DrawItemEventHandler (this.menu_DrawItem);
			this.menu_ListSortBy.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler (this.menu_MeasureItem);
			// 
			// menu_ByName_c
			// 
			this.menu_ByName_c.Enabled = ((bool)(resources.GetObject ("menu_ByName_c.Enabled")));
			this.menu_ByName_c.Index = 0;
			this.menu_ByName_c.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_ByName_c.Shortcut")));
			this.menu_ByName_c.ShowShortcut = ((bool)(resources.GetObject ("menu_ByName_c.ShowShortcut")));
			this.menu_ByName_c.Text = resources.GetString ("menu_ByName_c.Text");
			this.menu_ByName_c.Visible = ((bool)(resources.GetObject ("menu_ByName_c.Visible")));
			// All ten sort items, five in this submenu and five in menu_SortBy, share
			// menu_Sort_Click, which tells them apart by comparing the sender with each field.
			this.menu_ByName_c.Click += new System.EventHandler (this.menu_Sort_Click);
			// 
			// menu_BySize_c
			// 
			this.menu_BySize_c.Enabled = ((bool)(resources.GetObject ("menu_BySize_c.Enabled")));
			this.menu_BySize_c.Index = 1;
			this.menu_BySize_c.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_BySize_c.Shortcut")));
			this.menu_BySize_c.ShowShortcut = ((bool)(resources.GetObject ("menu_BySize_c.ShowShortcut")));
			this.menu_BySize_c.Text = resources.GetString ("menu_BySize_c.Text");
			this.menu_BySize_c.Visible = ((bool)(resources.GetObject ("menu_BySize_c.Visible")));
			this.menu_BySize_c.Click += new System.EventHandler (this.menu_Sort_Click);
			// 
			// menu_ByType_c
			// 
			this.menu_ByType_c.Enabled = ((bool)(resources.GetObject ("menu_ByType_c.Enabled")));
			this.menu_ByType_c.Index = 2;
			this.menu_ByType_c.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_ByType_c.Shortcut")));
			this.menu_ByType_c.ShowShortcut = ((bool)(resources.GetObject ("menu_ByType_c.ShowShortcut")));
			this.menu_ByType_c.Text = resources.GetString ("menu_ByType_c.Text");
			this.menu_ByType_c.Visible = ((bool)(resources.GetObject ("menu_ByType_c.Visible")));
			this.menu_ByType_c.Click += new System.EventHandler (this.menu_Sort_Click);
			// 
			// menu_ByAttachDate_c
			// 
			this.menu_ByAttachDate_c.Enabled = ((bool)(resources.GetObject ("menu_ByAttachDate_c.Enabled")));
			this.menu_ByAttachDate_c.Index = 3;
			this.menu_ByAttachDate_c.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_ByAttachDate_c.Shortcut")));
			this.menu_ByAttachDate_c.ShowShortcut = ((bool)(resources.GetObject ("menu_ByAttachDate_c.ShowShortcut")));
			this.menu_ByAttachDate_c.Text = resources.GetString ("menu_ByAttachDate_c.Text");
			this.menu_ByAttachDate_c.Visible = ((bool)(resources.GetObject ("menu_ByAttachDate_c.Visible")));
			this.menu_ByAttachDate_c.Click += new System.EventHandler (this.menu_Sort_Click);
			// 
			// menu_ByCreateDate_c
			// 
			this.menu_ByCreateDate_c.Enabled = ((bool)(resources.GetObject ("menu_ByCreateDate_c.Enabled")));
			this.menu_ByCreateDate_c.Index = 4;
			this.menu_ByCreateDate_c.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_ByCreateDate_c.Shortcut")));
			this.menu_ByCreateDate_c.ShowShortcut = ((bool)(resources.GetObject ("menu_ByCreateDate_c.ShowShortcut")));
			this.menu_ByCreateDate_c.Text = resources.GetString ("menu_ByCreateDate_c.Text");
			this.menu_ByCreateDate_c.Visible = ((bool)(resources.GetObject ("menu_ByCreateDate_c.Visible")));
			this.menu_ByCreateDate_c.Click += new System.EventHandler (this.menu_Sort_Click);
			// 
			// menu_Info
			// 
			this.menu_Info.Enabled = ((bool)(resources.GetObject ("menu_Info.Enabled")));
			this.menu_Info.Index = 2;
			this.menu_Info.OwnerDraw = true;
			this.menu_Info.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_Info.Shortcut")));
			this.menu_Info.ShowShortcut = ((bool)(resources.GetObject ("menu_Info.ShowShortcut")));
			this.menu_Info.Text = resources.GetString ("menu_Info.Text");
			this.menu_Info.Visible = ((bool)(resources.GetObject ("menu_Info.Visible")));
			this.menu_Info.DrawItem += new System.Windows.Forms.DrawItemEventHandler (this.menu_DrawItem);
			this.menu_Info.Click += new System.EventHandler (this.menu_Info_Click);
			this.menu_Info.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler (this.menu_MeasureItem);
			// 
			// menu_Save
			// 
			this.menu_Save.Enabled = ((bool)(resources.GetObject ("menu_Save.Enabled")));
			this.menu_Save.Index = 3;
			this.menu_Save.OwnerDraw = true;
			this.menu_Save.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_Save.Shortcut")));
			this.menu_Save.ShowShortcut = ((bool)(resources.GetObject ("menu_Save.ShowShortcut")));
			this.menu_Save.Text = resources.GetString ("menu_Save.Text");
			this.menu_Save.Visible = ((bool)(resources.GetObject ("menu_Save.Visible")));
			this.menu_Save.DrawItem += new System.Windows.Forms.DrawItemEventHandler (this.menu_DrawItem);
			this.menu_Save.Click += new System.EventHandler (this.menu_Save_Click);
			this.menu_Save.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler (this.menu_MeasureItem);
			// 
			// menu_Remove
			// 
			this.menu_Remove.Enabled = ((bool)(resources.GetObject ("menu_Remove.Enabled")));
			this.menu_Remove.Index = 4;
			this.menu_Remove.OwnerDraw = true;
			this.menu_Remove.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_Remove.Shortcut")));
			this.menu_Remove.ShowShortcut = ((bool)(resources.GetObject ("menu_Remove.ShowShortcut")));
			this.menu_Remove.Text = resources.GetString ("menu_Remove.Text");
			this.menu_Remove.Visible = ((bool)(resources.GetObject ("menu_Remove.Visible")));
			this.menu_Remove.DrawItem += new System.Windows.Forms.DrawItemEventHandler (this.menu_DrawItem);
			this.menu_Remove.Click += new System.EventHandler (this.menu_Remove_Click);
			this.menu_Remove.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler (this.menu_MeasureItem);
			// 
			// menu_Open
			// 
			this.menu_Open.Enabled = ((bool)(resources.GetObject ("menu_Open.Enabled")));
			this.menu_Open.Index = 5;
			// The Open submenu offers three routes: the built-in viewer (ViewInternal), the
			// associated program (OpenWithDefault) and a program the user picks (OpenFromList).
			this.menu_Open.MenuItems.AddRange (new System.Windows.Forms.MenuItem[] {
																					   this.menu_Internal,
																					   this.menu_Default,
																					   this.menu_Select});
			this.menu_Open.OwnerDraw = true;
			this.menu_Open.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_Open.Shortcut")));
			this.menu_Open.ShowShortcut = ((bool)(resources.GetObject ("menu_Open.ShowShortcut")));
			this.menu_Open.Text = resources.GetString ("menu_Open.Text");
			this.menu_Open.Visible = ((bool)(resources.GetObject ("menu_Open.Visible")));
			this.menu_Open.DrawItem += new System.Windows.Forms.DrawItemEventHandler (this.menu_DrawItem);
			this.menu_Open.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler (this.menu_MeasureItem);
			// 
			// menu_Internal
			// 
			this.menu_Internal.Enabled = ((bool)(resources.GetObject ("menu_Internal.Enabled")));
			this.menu_Internal.Index = 0;
			this.menu_Internal.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_Internal.Shortcut")));
			this.menu_Internal.ShowShortcut = ((bool)(resources.GetObject ("menu_Internal.ShowShortcut")));
			this.menu_Internal.Text = resources.GetString ("menu_Internal.Text");
			this.menu_Internal.Visible = ((bool)(resources.GetObject ("menu_Internal.Visible")));
			this.menu_Internal.Click += new System.EventHandler (this.menu_Internal_Click);
			// 
			// menu_Default
			// 
			this.menu_Default.Enabled = ((bool)(resources.GetObject ("menu_Default.Enabled")));
			this.menu_Default.Index = 1;
			this.menu_Default.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_Default.Shortcut")));
			this.menu_Default.ShowShortcut = ((bool)(resources.GetObject ("menu_Default.ShowShortcut")));
			this.menu_Default.Text = resources.GetString ("menu_Default.Text");
			this.menu_Default.Visible = ((bool)(resources.GetObject ("menu_Default.Visible")));
			this.menu_Default.Click += new System.EventHandler (this.menu_Default_Click);
			// 
			// menu_Select
			// 
			this.menu_Select.Enabled = ((bool)(resources.GetObject ("menu_Select.Enabled")));
			this.menu_Select.Index = 2;
			this.menu_Select.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_Select.Shortcut")));
			this.menu_Select.ShowShortcut = ((bool)(resources.GetObject ("menu_Select.ShowShortcut")));
			this.menu_Select.Text = resources.GetString ("menu_Select.Text");
			this.menu_Select.Visible = ((bool)(resources.GetObject ("menu_Select.Visible")));
			this.menu_Select.Click += new System.EventHandler (this.menu_Select_Click);
			// 
			// il_ToolBar
			// 
			this.il_ToolBar.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.il_ToolBar.ImageSize = ((System.Drawing.Size)(resources.GetObject ("il_ToolBar.ImageSize")));
			this.il_ToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject ("il_ToolBar.ImageStream")));
			this.il_ToolBar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tb_FileList
			// 
			this.tb_FileList.AccessibleDescription = resources.GetString ("tb_FileList.AccessibleDescription");
			this.tb_FileList.AccessibleName = resources.GetString ("tb_FileList.AccessibleName");
			this.tb_FileList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject ("tb_FileList.Anchor")));
			this.tb_FileList.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject ("tb_FileList.Appearance")));
			this.tb_FileList.AutoSize = ((bool)(resources.GetObject ("tb_FileList.AutoSize")));
			this.tb_FileList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject ("tb_FileList.BackgroundImage")));
			this.tb_FileList.Buttons.AddRange (new System.Windows.Forms.ToolBarButton[] {
																							this.btn_AddFile,
																							this.btn_SaveAs,
																							this.btn_Print,
																							this.btn_Sep1,
																							this.btn_Open,
																							this.btn_OpenWith,
																							this.btn_Sep2,
																							this.btn_Info,
																							this.btn_Remove,
																							this.btn_Sep3,
																							this.btn_View,
																							this.btn_Sort,
																							this.btn_Sep4,
																							this.btn_Settings});
			this.tb_FileList.ButtonSize = ((System.Drawing.Size)(resources.GetObject ("tb_FileList.ButtonSize")));
			this.tb_FileList.Divider = false;
			this.tb_FileList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject ("tb_FileList.Dock")));
			this.tb_FileList.DropDownArrows = ((bool)(resources.GetObject ("tb_FileList.DropDownArrows")));
			this.tb_FileList.Enabled = ((bool)(resources.GetObject ("tb_FileList.Enabled")));
			this.tb_FileList.Font = ((System.Drawing.Font)(resources.GetObject ("tb_FileList.Font")));
			// Each button's ImageIndex from the resources indexes into this list.
			this.tb_FileList.ImageList = this.il_ToolBar;
			this.tb_FileList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject ("tb_FileList.ImeMode")));
			this.tb_FileList.Location = ((System.Drawing.Point)(resources.GetObject ("tb_FileList.Location")));
			this.tb_FileList.Name = "tb_FileList";
			this.tb_FileList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("tb_FileList.RightToLeft")));
			this.tb_FileList.ShowToolTips = ((bool)(resources.GetObject ("tb_FileList.ShowToolTips")));
			this.tb_FileList.Size = ((System.Drawing.Size)(resources.GetObject ("tb_FileList.Size")));
			this.tb_FileList.TabIndex = ((int)(resources.GetObject ("tb_FileList.TabIndex")));
			this.tb_FileList.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject ("tb_FileList.TextAlign")));
			this.tt_Toolbar.SetToolTip (this.tb_FileList, resources.GetString ("tb_FileList.ToolTip"));
			this.tb_FileList.Visible = ((bool)(resources.GetObject ("tb_FileList.Visible")));
			this.tb_FileList.Wrappable = ((bool)(resources.GetObject ("tb_FileList.Wrappable")));
			// One handler serves every toolbar button and compares e.Button against the button
			// fields to choose the action.
			this.tb_FileList.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler (this.tb_FileList_ButtonClick);
			// 
			// btn_AddFile
			// 
			this.btn_AddFile.Enabled = ((bool)(resources.GetObject ("btn_AddFile.Enabled")));
			this.btn_AddFile.ImageIndex = ((int)(resources.GetObject ("btn_AddFile.ImageIndex")));
			this.btn_AddFile.Text = resources.GetString ("btn_AddFile.Text");
			this.btn_AddFile.ToolTipText = resources.GetString ("btn_AddFile.ToolTipText");
			this.btn_AddFile.Visible = ((bool)(resources.GetObject ("btn_AddFile.Visible")));
			// 
			// btn_SaveAs
			// 
			this.btn_SaveAs.Enabled = ((bool)(resources.GetObject ("btn_SaveAs.Enabled")));
			this.btn_SaveAs.ImageIndex = ((int)(resources.GetObject ("btn_SaveAs.ImageIndex")));
			this.btn_SaveAs.Text = resources.GetString ("btn_SaveAs.Text");
			this.btn_SaveAs.ToolTipText = resources.GetString ("btn_SaveAs.ToolTipText");
			this.btn_SaveAs.Visible = ((bool)(resources.GetObject ("btn_SaveAs.Visible")));
			// 
			// btn_Print
			// 
			this.btn_Print.Enabled = ((bool)(resources.GetObject ("btn_Print.Enabled")));
			this.btn_Print.ImageIndex = ((int)(resources.GetObject ("btn_Print.ImageIndex")));
			this.btn_Print.Text = resources.GetString ("btn_Print.Text");
			this.btn_Print.ToolTipText = resources.GetString ("btn_Print.ToolTipText");
			this.btn_Print.Visible = ((bool)(resources.GetObject ("btn_Print.Visible")));
			// 
			// btn_Sep1
			// 
			this.btn_Sep1.Enabled = ((bool)(resources.GetObject ("btn_Sep1.Enabled")));
			this.btn_Sep1.ImageIndex = ((int)(resources.GetObject ("btn_Sep1.ImageIndex")));
			this.btn_Sep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.btn_Sep1.Text = resources.GetString ("btn_Sep1.Text");
			this.btn_Sep1.ToolTipText = resources.GetString ("btn_Sep1.ToolTipText");
			this.btn_Sep1.Visible = ((bool)(resources.GetObject ("btn_Sep1.Visible")));
			// 
			// btn_Open
			// 
			this.btn_Open.Enabled = ((bool)(resources.GetObject ("btn_Open.Enabled")));
			this.btn_Open.ImageIndex = ((int)(resources.GetObject ("btn_Open.ImageIndex")));
			this.btn_Open.Text = resources.GetString ("btn_Open.Text");
			this.btn_Open.ToolTipText = resources.GetString ("btn_Open.ToolTipText");
			this.btn_Open.Visible = ((bool)(resources.GetObject ("btn_Open.Visible")));
			// 
			// btn_OpenWith
			// 
			this.btn_OpenWith.DropDownMenu = this.menu_OpenWith;
			this.btn_OpenWith.Enabled = ((bool)(resources.GetObject ("btn_OpenWith.Enabled")));
			this.btn_OpenWith.ImageIndex = ((int)(resources.GetObject ("btn_OpenWith.ImageIndex")));
			// With the DropDownButton style, the attached menu provides the choices; this button
			// has no branch in tb_FileList_ButtonClick.
			this.btn_OpenWith.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.btn_OpenWith.Text = resources.GetString ("btn_OpenWith.Text");
			this.btn_OpenWith.ToolTipText = resources.GetString ("btn_OpenWith.ToolTipText");
			this.btn_OpenWith.Visible = ((bool)(resources.GetObject ("btn_OpenWith.Visible")));
			// 
			// menu_OpenWith
			// 
			this.menu_OpenWith.MenuItems.AddRange (new System.Windows.Forms.MenuItem[] {
																						   this.menu_DefProg,
																						   this.menu_SelectProg});
			this.menu_OpenWith.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("menu_OpenWith.RightToLeft")));
			// 
			// menu_DefProg
			// 
			this.menu_DefProg.Enabled = ((bool)(resources.GetObject ("menu_DefProg.Enabled")));
			this.menu_DefProg.Index = 0;
			this.menu_DefProg.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_DefProg.Shortcut")));
			this.menu_DefProg.ShowShortcut = ((bool)(resources.GetObject ("menu_DefProg.ShowShortcut")));
			this.menu_DefProg.Text = resources.GetString ("menu_DefProg.Text");
			this.menu_DefProg.Visible = ((bool)(resources.GetObject ("menu_DefProg.Visible")));
			this.menu_DefProg.Click += new System.EventHandler (this.menu_DefProg_Click);
			// 
			// menu_SelectProg
			// 
			this.menu_SelectProg.Enabled = ((bool)(resources.GetObject ("menu_SelectProg.Enabled")));
			this.menu_SelectProg.Index = 1;
			this.menu_SelectProg.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_SelectProg.Shortcut")));
			this.menu_SelectProg.ShowShortcut = ((bool)(resources.GetObject ("menu_SelectProg.ShowShortcut")));
			this.menu_SelectProg.Text = resources.GetString ("menu_SelectProg.Text");
			this.menu_SelectProg.Visible = ((bool)(resources.GetObject ("menu_SelectProg.Visible")));
			this.menu_SelectProg.Click += new System.EventHandler (this.menu_SelectProg_Click);
			// 
			// btn_Sep2
			// 
			this.btn_Sep2.Enabled = ((bool)(resources.GetObject ("btn_Sep2.Enabled")));
			this.btn_Sep2.ImageIndex = ((int)(resources.GetObject ("btn_Sep2.ImageIndex")));
			this.btn_Sep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.btn_Sep2.Text = resources.GetString ("btn_Sep2.Text");
			this.btn_Sep2.ToolTipText = resources.GetString ("btn_Sep2.ToolTipText");
			this.btn_Sep2.Visible = ((bool)(resources.GetObject ("btn_Sep2.Visible")));
			// 
			// btn_Info
			// 
			this.btn_Info.Enabled = ((bool)(resources.GetObject ("btn_Info.Enabled")));
			this.btn_Info.ImageIndex = ((int)(resources.GetObject ("btn_Info.ImageIndex")));
			this.btn_Info.Text = resources.GetString ("btn_Info.Text");
			this.btn_Info.ToolTipText = resources.GetString ("btn_Info.ToolTipText");
			this.btn_Info.Visible = ((bool)(resources.GetObject ("btn_Info.Visible")));
			// 
			// btn_Remove
			// 
			this.btn_Remove.Enabled = ((bool)(resources.GetObject ("btn_Remove.Enabled")));
			this.btn_Remove.ImageIndex = ((int)(resources.GetObject ("btn_Remove.ImageIndex")));
			this.btn_Remove.Text = resources.GetString ("btn_Remove.Text");
			this.btn_Remove.ToolTipText = resources.GetString ("btn_Remove.ToolTipText");
			this.btn_Remove.Visible = ((bool)(resources.GetObject ("btn_Remove.Visible")));
			// 
			// btn_Sep3
			// 
			this.btn_Sep3.Enabled = ((bool)(resources.GetObject ("btn_Sep3.Enabled")));
			this.btn_Sep3.ImageIndex = ((int)(resources.GetObject ("btn_Sep3.ImageIndex")));
			this.btn_Sep3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.btn_Sep3.Text = resources.GetString ("btn_Sep3.Text");
			this.btn_Sep3.ToolTipText = resources.GetString ("btn_Sep3.ToolTipText");
			this.btn_Sep3.Visible = ((bool)(resources.GetObject ("btn_Sep3.Visible")));
			// 
			// btn_View
			// 
			this.btn_View.DropDownMenu = this.menu_View;
			this.btn_View.Enabled = ((bool)(resources.GetObject ("btn_View.Enabled")));
			this.btn_View.ImageIndex = ((int)(resources.GetObject ("btn_View.ImageIndex")));
			this.btn_View.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.btn_View.Text = resources.GetString ("btn_View.Text");
			this.btn_View.ToolTipText = resources.GetString ("btn_View.ToolTipText");
			this.btn_View.Visible = ((bool)(resources.GetObject ("btn_View.Visible")));
			// 
			// menu_View
			// 
			this.menu_View.MenuItems.AddRange (new System.Windows.Forms.MenuItem[] {
																					   this.menu_SmallIcons,
																					   this.menu_LargeIcons,
																					   this.menu_List,
																					   this.menu_Details});
			this.menu_View.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("menu_View.RightToLeft")));
			// 
			// menu_SmallIcons
			// 
			this.menu_SmallIcons.Enabled = ((bool)(resources.GetObject ("menu_SmallIcons.Enabled")));
			this.menu_SmallIcons.Index = 0;
			this.menu_SmallIcons.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_SmallIcons.Shortcut")));
			this.menu_SmallIcons.ShowShortcut = ((bool)(resources.GetObject ("menu_SmallIcons.ShowShortcut")));
			this.menu_SmallIcons.Text = resources.GetString ("menu_SmallIcons.Text");
			this.menu_SmallIcons.Visible = ((bool)(resources.GetObject ("menu_SmallIcons.Visible")));
			this.menu_SmallIcons.Click += new System.EventHandler (this.menu_SmallIcons_Click);
			// 
			// menu_LargeIcons
			// 
			this.menu_LargeIcons.Enabled = ((bool)(resources.GetObject ("menu_LargeIcons.Enabled")));
			this.menu_LargeIcons.Index = 1;
			this.menu_LargeIcons.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_LargeIcons.Shortcut")));
			this.menu_LargeIcons.ShowShortcut = ((bool)(resources.GetObject ("menu_LargeIcons.ShowShortcut")));
			this.menu_LargeIcons.Text = resources.GetString ("menu_LargeIcons.Text");
			this.menu_LargeIcons.Visible = ((bool)(resources.GetObject ("menu_LargeIcons.Visible")));
			this.menu_LargeIcons.Click += new System.EventHandler (this.menu_LargeIcons_Click);
			// 
			// menu_List
			// 
			this.menu_List.Enabled = ((bool)(resources.GetObject ("menu_List.Enabled")));
			this.menu_List.Index = 2;
			this.menu_List.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_List.Shortcut")));
			this.menu_List.ShowShortcut = ((bool)(resources.GetObject ("menu_List.ShowShortcut")));
			this.menu_List.Text = resources.GetString ("menu_List.Text");
			this.menu_List.Visible = ((bool)(resources.GetObject ("menu_List.Visible")));
			this.menu_List.Click += new System.EventHandler (this.menu_List_Click);
			// 
			// menu_Details
			// 
			this.menu_Details.Enabled = ((bool)(resources.GetObject ("menu_Details.Enabled")));
			this.menu_Details.Index = 3;
			this.menu_Details.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_Details.Shortcut")));
			this.menu_Details.ShowShortcut = ((bool)(resources.GetObject ("menu_Details.ShowShortcut")));
			this.menu_Details.Text = resources.GetString ("menu_Details.Text");
			this.menu_Details.Visible = ((bool)(resources.GetObject ("menu_Details.Visible")));
			this.menu_Details.Click += new System.EventHandler (this.menu_Details_Click);
			// 
			// btn_Sort
			// 
			this.btn_Sort.DropDownMenu = this.menu_SortBy;
			this.btn_Sort.Enabled = ((bool)(resources.GetObject ("btn_Sort.Enabled")));
			this.btn_Sort.ImageIndex = ((int)(resources.GetObject ("btn_Sort.ImageIndex")));
			this.btn_Sort.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.btn_Sort.Text = resources.GetString ("btn_Sort.Text");
			this.btn_Sort.ToolTipText = resources.GetString ("btn_Sort.ToolTipText");
			this.btn_Sort.Visible = ((bool)(resources.GetObject ("btn_Sort.Visible")));
			// 
			// menu_SortBy
			// 
			this.menu_SortBy.MenuItems.AddRange (new System.Windows.Forms.MenuItem[] {
																						 this.menu_ByName,
																						 this.menu_BySize,
																						 this.menu_ByType,
																						 this.menu_ByAttachDate,
																						 this.menu_ByCreateDate});
			this.menu_SortBy.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("menu_SortBy.RightToLeft")));
			// 
			// menu_ByName
			// 
			this.menu_ByName.Enabled = ((bool)(resources.GetObject ("menu_ByName.Enabled")));
			this.menu_ByName.Index = 0;
			this.menu_ByName.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_ByName.Shortcut")));
			this.menu_ByName.ShowShortcut = ((bool)(resources.GetObject ("menu_ByName.ShowShortcut")));
			this.menu_ByName.Text = resources.GetString ("menu_ByName.Text");
			this.menu_ByName.Visible = ((bool)(resources.GetObject ("menu_ByName.Visible")));
			this.menu_ByName.Click += new System.EventHandler (this.menu_Sort_Click);
			// 
			// menu_BySize
			// 
			this.menu_BySize.Enabled = ((bool)(resources.GetObject ("menu_BySize.Enabled")));
			this.menu_BySize.Index = 1;
			this.menu_BySize.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_BySize.Shortcut")));
			this.menu_BySize.ShowShortcut = ((bool)(resources.GetObject ("menu_BySize.ShowShortcut")));
			this.menu_BySize.Text = resources.GetString ("menu_BySize.Text");
			this.menu_BySize.Visible = ((bool)(resources.GetObject ("menu_BySize.Visible")));
			this.menu_BySize.Click += new System.EventHandler (this.menu_Sort_Click);
			// 
			// menu_ByType
			// 
			this.menu_ByType.Enabled = ((bool)(resources.GetObject ("menu_ByType.Enabled")));
			this.menu_ByType.Index = 2;
			this.menu_ByType.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_ByType.Shortcut")));
			this.menu_ByType.ShowShortcut = ((bool)(resources.GetObject ("menu_ByType.ShowShortcut")));
			this.menu_ByType.Text = resources.GetString ("menu_ByType.Text");
			this.menu_ByType.Visible = ((bool)(resources.GetObject ("menu_ByType.Visible")));
			this.menu_ByType.Click += new System.EventHandler (this.menu_Sort_Click);
			// 
			// menu_ByAttachDate
			// 
			this.menu_ByAttachDate.Enabled = ((bool)(resources.GetObject ("menu_ByAttachDate.Enabled")));
			this.menu_ByAttachDate.Index = 3;
			this.menu_ByAttachDate.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_ByAttachDate.Shortcut")));
			this.menu_ByAttachDate.ShowShortcut = ((bool)(resources.GetObject ("menu_ByAttachDate.ShowShortcut")));
			this.menu_ByAttachDate.Text = resources.GetString ("menu_ByAttachDate.Text");
			this.menu_ByAttachDate.Visible = ((bool)(resources.GetObject ("menu_ByAttachDate.Visible")));
			this.menu_ByAttachDate.Click += new System.EventHandler (this.menu_Sort_Click);
			// 
			// menu_ByCreateDate
			// 
			this.menu_ByCreateDate.Enabled = ((bool)(resources.GetObject ("menu_ByCreateDate.Enabled")));
			this.menu_ByCreateDate.Index = 4;
			this.menu_ByCreateDate.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject ("menu_ByCreateDate.Shortcut")));
			this.menu_ByCreateDate.ShowShortcut = ((bool)(resources.GetObject ("menu_ByCreateDate.ShowShortcut")));
			this.menu_ByCreateDate.Text = resources.GetString ("menu_ByCreateDate.Text");
			this.menu_ByCreateDate.Visible = ((bool)(resources.GetObject ("menu_ByCreateDate.Visible")));
			this.menu_ByCreateDate.Click += new System.EventHandler (this.menu_Sort_Click);
			// 
			// btn_Sep4
			// 
			this.btn_Sep4.Enabled = ((bool)(resources.GetObject ("btn_Sep4.Enabled")));
			this.btn_Sep4.ImageIndex = ((int)(resources.GetObject ("btn_Sep4.ImageIndex")));
			this.btn_Sep4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.btn_Sep4.Text = resources.GetString ("btn_Sep4.Text");
			this.btn_Sep4.ToolTipText = resources.GetString ("btn_Sep4.ToolTipText");
			this.btn_Sep4.Visible = ((bool)(resources.GetObject ("btn_Sep4.Visible")));
			// 
			// btn_Settings
			// 
			this.btn_Settings.Enabled = ((bool)(resources.GetObject ("btn_Settings.Enabled")));
			this.btn_Settings.ImageIndex = ((int)(resources.GetObject ("btn_Settings.ImageIndex")));
			this.btn_Settings.Text = resources.GetString ("btn_Settings.Text");
			this.btn_Settings.ToolTipText = resources.GetString ("btn_Settings.ToolTipText");
			this.btn_Settings.Visible = ((bool)(resources.GetObject ("btn_Settings.Visible")));
			// 
			// save_Dialog
			// 
			this.save_Dialog.Filter = resources.GetString ("save_Dialog.Filter");
			this.save_Dialog.Title = resources.GetString ("save_Dialog.Title");
			// 
			// open_Dialog
			// 
			this.open_Dialog.Filter = resources.GetString ("open_Dialog.Filter");
			this.open_Dialog.Title = resources.GetString ("open_Dialog.Title");
			// 
			// Control_Files
			// 
			this.AccessibleDescription = resources.GetString ("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString ("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject ("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject ("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject ("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject ("$this.BackgroundImage")));
			// The list and the toolbar are the control's only children. Their Dock and Anchor
			// values come from the resources.
			this.Controls.Add (this.list_Files);
			this.Controls.Add (this.tb_FileList);
			this.Enabled = ((bool)(resources.GetObject ("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject ("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject ("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject ("$this.Location")));
			this.Name = "Control_Files";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject ("$this.Size")));
			this.tt_Toolbar.SetToolTip (this, resources.GetString ("$this.ToolTip"));
			this.Load += new System.EventHandler (this.Control_Files_Load);
			this.ResumeLayout (false);
		}
		#endregion

		private void button1_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Dispatches on the clicked button. Add File, Info, Save As, Remove, Open and Settings
		/// have branches here; the Open button goes to the built-in viewer. Buttons without a
		/// branch do nothing on a click.
		/// </summary>
		private void tb_FileList_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button == this.btn_AddFile)
			{
				//--add new file
				try
				{
					// Adding a file takes two steps: pick a file, then edit its details in
					// FormFileInfo. Guid.Empty is passed where Info passes the selected file's
					// Guid, and GetFileInfo is used on the chosen path where Info calls FillForm.
					if (open_Dialog.ShowDialog() == DialogResult.OK)
					{
						FormFileInfo fInfo = new FormFileInfo(Guid.Empty, owner_guid);
						fInfo.FilePath = open_Dialog.FileName;
						fInfo.GetFileInfo();

						DialogResult result_t = fInfo.ShowDialog();
						// Any result other than Cancel refills the list through the controller so
						// the new entry appears. Cancelling leaves the list as it was.
						if (result_t != DialogResult.Cancel)  controller.FillList();
					}
				}
				catch (Exception ex) {string msg = ex.Message;}
			}
			else if(e.Button == this.btn_Info) Info();
			else if(e.Button == this.btn_SaveAs) SaveAs();
			else if(e.Button == this.btn_Remove) Remove();
			else if(e.Button == this.btn_Open) ViewInternal(); 
			else if(e.Button == this.btn_Settings)
			{
				// The settings form is shown modally. Its result is not read and the list is not
				// refilled afterwards.
				FormFileSettings form = new FormFileSettings();
				form.ShowDialog();
			}
		}

		private void Control_Files_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The order matters here. The controller must exist before SortType is set, and the stored
		/// view must be applied before RefreshMenu reads ViewState. Both view and sort are in place
		/// before FillList builds the items. Calling LoadData again creates a new controller for
		/// the given owner and fills the list through it.
		/// </summary>
		public void LoadData(Guid OwnerGuid)
		{
			owner_guid = OwnerGuid;
			controller = new FileListController(list_Files, owner_guid);
			// GetListViewState returns the stored view for the class_name key and, through the out
			// parameter, the stored sort kind, which is then passed to the controller.
			list_Files.View = ObjectState.GetListViewState(class_name, out sort_by);
			SortType = sort_by;
			RefreshMenu();
			controller.FillList();
		}

		/// <summary>
		/// Sets both copies of every view item and every sort item from the current ViewState and
		/// sort_by. At most one view pair and at most one sort pair end up checked; a view or sort
		/// value with no matching item leaves all of that group unchecked.
		/// </summary>
		private void RefreshMenu()
		{
			menu_SmallIcons.Checked = (ViewState == View.SmallIcon) ? true : false;
			menu_SmallIcons_c.Checked = (ViewState == View.SmallIcon) ? true : false;
			menu_LargeIcons.Checked = (ViewState == View.LargeIcon) ? true : false;
			menu_LargeIcons_c.Checked = (ViewState == View.LargeIcon) ? true : false;
			menu_Details.Checked = (ViewState == View.Details) ? true : false;
			menu_Details_c.Checked = (ViewState == View.Details) ? true : false;
			menu_List.Checked = (ViewState == View.List) ? true : false;
			menu_List_c.Checked = (ViewState == View.List) ? true : false;

			menu_ByAttachDate.Checked = (sort_by == SortBy.AttachDate) ? true : false;
			menu_ByAttachDate_c.Checked = (sort_by == SortBy.AttachDate) ? true : false;
			menu_ByCreateDate.Checked = (sort_by == SortBy.CreationDate) ? true : false;
			menu_ByCreateDate_c.Checked = (sort_by == SortBy.CreationDate) ? true : false;
			menu_ByName.Checked = (sort_by == SortBy.FileName) ? true : false;
			menu_ByName_c.Checked = (sort_by == SortBy.FileName) ? true : false;
			menu_BySize.Checked = (sort_by == SortBy.Size) ? true : false;
			menu_BySize_c.Checked = (sort_by == SortBy.Size) ? true : false;
			menu_ByType.Checked = (sort_by == SortBy.Type) ? true : false;
			menu_ByType_c.Checked = (sort_by == SortBy.Type) ? true : false;
		}

		#region Menu call events

		/// <summary>
		/// Each view handler clears every view check in both menus, switches the view, refills the
		/// list and then checks its own pair. The same method serves the toolbar copy and the
		/// context copy.
		/// </summary>
		private void menu_SmallIcons_Click(object sender, System.EventArgs e)
		{
			ResetMenuView();
			list_Files.View = View.SmallIcon;
			controller.FillList();
			menu_SmallIcons.Checked = true;
			menu_SmallIcons_c.Checked = true;
		}

		private void menu_LargeIcons_Click(object sender, System.EventArgs e)
		{
			ResetMenuView();
			list_Files.View = View.LargeIcon;
			controller.FillList();
			menu_LargeIcons.Checked = true;
			menu_LargeIcons_c.Checked = true;
		}

		private void menu_List_Click(object sender, System.EventArgs e)
		{
			ResetMenuView();
			list_Files.View = View.List;
			controller.FillList();
			menu_List.Checked = true;
			menu_List_c.Checked = true;
		}

		/// <summary>
		/// Like the other view handlers, but it also sizes the five columns before the refill,
		/// because their widths only show in Details view.
		/// </summary>
		private void menu_Details_Click(object sender, System.EventArgs e)
		{
			ResetMenuView();
			list_Files.View = View.Details;
			int width = 0;

			// The columns get 35, 10, 15 and 20 percent of the list width, and the last column
			// takes what is left minus 4. For a 600-pixel list that gives 210, 60, 90 and 120, a
			// sum of 480, so the last column is 600 - 480 - 4 = 116.
			list_Files.Columns[0].Width = (int)(list_Files.Width * 0.35);
			width += list_Files.Columns[0].Width;
			list_Files.Columns[1].Width = (int)(list_Files.Width * 0.10);
			width += list_Files.Columns[1].Width;
			list_Files.Columns[2].Width = (int)(list_Files.Width * 0.15);
			width += list_Files.Columns[2].Width;
			list_Files.Columns[3].Width = (int)(list_Files.Width * 0.20);
			width += list_Files.Columns[3].Width;
			// The (int) casts truncate, so the last column also absorbs the rounding. With a
			// 601-pixel list the first four are still 210, 60, 90 and 120, and the last gets 601 -
			// 480 - 4 = 117.
			list_Files.Columns[4].Width = list_Files.Width - width - 4;
			
			controller.FillList();

			menu_Details.Checked = true;
			menu_Details_c.Checked = true;
		}

		/// <summary>
		/// Shared by the toolbar and context sort items. It clears every sort check, then the
		/// branch matching the sender checks both copies of that item and asks the controller to
		/// re-sort. A sender that matches no branch leaves every sort item unchecked and the order
		/// unchanged.
		/// </summary>
		private void menu_Sort_Click(object sender, System.EventArgs e)
		{
			ResetMenuSort();
			if(sender == menu_ByName || sender == menu_ByName_c)
			{
				menu_ByName.Checked = true;
				menu_ByName_c.Checked = true;
				controller.SortByName();
			}
			else if(sender == menu_BySize || sender == menu_BySize_c)
			{
				menu_BySize.Checked = true;
				menu_BySize_c.Checked = true;
				controller.SortBySize();
			}
			else if(sender == menu_ByType || sender == menu_ByType_c)
			{
				menu_ByType.Checked = true;
				menu_ByType_c.Checked = true;
				controller.SortByType();
			}
			else if(sender == menu_ByAttachDate || sender == menu_ByAttachDate_c)
			{
				menu_ByAttachDate.Checked = true;
				menu_ByAttachDate_c.Checked = true;
				controller.SortByAttachingDate();
			}
			else if(sender == menu_ByCreateDate || sender == menu_ByCreateDate_c)
			{
				menu_ByCreateDate.Checked = true;
				menu_ByCreateDate_c.Checked = true;
				controller.SortByCreationDate();
			}
		}

		#endregion Menu call events

		/// <summary>
		/// Walks the MenuItems of both view menus, so an item added to either menu is cleared
		/// without changing this method.
		/// </summary>
		private void ResetMenuView()
		{
			for(int i = 0; i < menu_View.MenuItems.Count; i++)
					menu_View.MenuItems[i].Checked = false;
			for(int i = 0; i < menu_ChangeView.MenuItems.Count; i++)
					menu_ChangeView.MenuItems[i].Checked = false;
		}

		/// <summary>
		/// Clears the sort checks in both menus the same way. menu_Sort_Click calls it first, so
		/// only the clicked pair ends up checked.
		/// </summary>
		private void ResetMenuSort()
		{
			for(int i = 0; i < menu_SortBy.MenuItems.Count; i++)
				menu_SortBy.MenuItems[i].Checked = false;
			for(int i = 0; i < menu_ListSortBy.MenuItems.Count; i++)
				menu_ListSortBy.MenuItems[i].Checked = false;
		}

		/// <summary>
		/// Sizes an owner-drawn item: a fixed height of 20, and a width equal to the caption
		/// measured in the control's Font plus 20 plus the system check-mark width. A caption
		/// measuring 73.6 wide with a 13-wide check area gives 73 + 20 + 13 = 106.
		/// </summary>
		private void menu_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
		{
			e.ItemHeight = 20;
			float str_width = e.Graphics.MeasureString(((System.Windows.Forms.MenuItem)sender).Text, Font).Width;
			e.ItemWidth = (int)str_width + 20 + SystemInformation.MenuCheckSize.Width;
		}

		/// <summary>
		/// Draws an owner-drawn item: the background according to state, the item's toolbar icon at
		/// the top-left of its bounds, then the caption beside the icon. Only the six items wired
		/// to this handler have an icon index, so wiring any other item here would index the image
		/// list with -1.
		/// </summary>
		private void menu_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			int img_index = -1;
			if(sender == menu_ChangeView) img_index = 8;
			else if(sender == menu_ListSortBy) img_index = 9;
			else if(sender == menu_Info) img_index = 6;
			else if(sender == menu_Save) img_index = 2;
			else if(sender == menu_Remove) img_index = 7;
			else if(sender == menu_Open) img_index = 4;
			Brush text_brush;
			// A disabled item gets the plain menu background and InactiveCaption text whether or
			// not it is highlighted.
			if(!((System.Windows.Forms.MenuItem)sender).Enabled)
			{
				e.Graphics.FillRectangle(SystemBrushes.Menu, e.Bounds);
				text_brush = SystemBrushes.InactiveCaption;
			}
			else
			{
				// An enabled, selected item gets the highlight background with highlight text. Any
				// other enabled item gets the menu background with control text.
				if((e.State & System.Windows.Forms.DrawItemState.Selected) != 0)
					e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
				else
					e.Graphics.FillRectangle(SystemBrushes.Menu, e.Bounds);
				if((e.State & System.Windows.Forms.DrawItemState.Selected) == DrawItemState.Selected)
					text_brush = SystemBrushes.HighlightText;
				else
					text_brush = SystemBrushes.ControlText;
			}
			// The caption starts 2 pixels to the right of the icon's width and 2 pixels below the
			// item's top edge.
			e.Graphics.DrawImage(il_ToolBar.Images[img_index], e.Bounds.X, e.Bounds.Y);
			e.Graphics.DrawString(((System.Windows.Forms.MenuItem)sender).Text, Font, text_brush, il_ToolBar.Images[img_index].Width + 2, e.Bounds.Y + 2);
		}

		private void list_Files_DoubleClick(object sender, System.EventArgs e)
		{
			// Settings are loaded the first time they are needed. The FileDoubleClick value then
			// decides between opening the info form and opening the file with its associated
			// program.
			if(!CommonLibrary.Settings.IsLoaded) CommonLibrary.Settings.LoadSettings();
			if(CommonLibrary.Settings.Doc.FileDoubleClick == CommonLibrary.DoubleClickAction.OpenFileInfo) Info();
			else OpenWithDefault();
		}

		/// <summary>
		/// Opens the selected file in the built-in viewer. The file kind is guessed from the
		/// extension. Images go to the picture window, and video and audio go to the video window.
		/// </summary>
		private void ViewInternal()
		{
			// Every action on a file starts with this guard: with no selection it shows the
			// FileNotSelected warning and returns.
			if(list_Files.SelectedItems.Count == 0)
			{
				CommonLibrary.ShowMessage.Warning(CommonLibrary.LocalManager.GetString("FileNotSelected"),
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxDefaultButton.Button1);
				return;
			}
			try
			{
				// The kind is judged from the extension of FullPath, for files on disk and stored
				// files alike. A name like "a.JPG" gives ".JPG" to GetSupposedType.
				string ext = System.IO.Path.GetExtension(((FileShortInfo)list_Files.SelectedItems[0].Tag).FullPath);
				FieldDiaryData.EntryElements.SupposedType type = FormFileInfo.GetSupposedType(ext);
				// Files of no picture or media kind are refused here with a warning. They can still
				// be opened with the default program or a chosen one.
				if(type == FieldDiaryData.EntryElements.SupposedType.Unknown) 
				{
					CommonLibrary.ShowMessage.Warning(CommonLibrary.LocalManager.GetString("NoMediaFile"),
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxDefaultButton.Button1);
					return;
				}

				// A null form means the viewer was not activated or the content could not be
				// loaded, and nothing is shown. Exceptions from any of these steps are caught
				// below and no message appears.
				System.Windows.Forms.Form form = LoadPreviewForm(type, ((FileShortInfo)list_Files.SelectedItems[0].Tag).OnlyPath);
				if(form != null)
					form.ShowDialog();
				return;
			}
			catch(Exception ex)
			{
				string str = ex.Message;
			}
		}

		/// <summary>
		/// Builds the viewer for the selected item. Picture kinds get FormPicture; every other kind
		/// that reaches here gets SVLibrary.FormVideo, since Unknown is turned away by
		/// ViewInternal. It returns null rather than a form when the player is not activated or the
		/// load reports failure.
		/// </summary>
		private System.Windows.Forms.Form LoadPreviewForm(FieldDiaryData.EntryElements.SupposedType type, bool only_path)
		{
			System.Windows.Forms.Form form = null;
			string path = "";
			if(type == FieldDiaryData.EntryElements.SupposedType.Picture)
			{
				form = new FormPicture();
				((FormPicture)form).ShowAsSeparateWindow();
			}
			else
			{
				form = new SVLibrary.FormVideo();
				// Without DirectX the player has already said so and closed itself; Mono's
				// ShowDialog of a closed form would leave the other windows disabled.
				if(!((SVLibrary.FormVideo)form).IsActivated) return null;
				((SVLibrary.FormVideo)form).ShowAsSeparateWindow();
			}
			bool flag = false;
			// path starts as FullPath. When OnlyPath is false, it is replaced by the path that
			// GetTmpFileFromDB returns for the file's Guid, given FullPath and FileSize.
			path = ((FileShortInfo)list_Files.SelectedItems[0].Tag).FullPath;
			if(!only_path)
			{
				System.Guid file_guid = ((FileShortInfo)list_Files.SelectedItems[0].Tag).FileGuid;
				float file_size = ((FileShortInfo)list_Files.SelectedItems[0].Tag).FileSize;
				path = EntryElements.UserFile.GetTmpFileFromDB(file_guid, path, file_size);
			}
			// LoadPicture is also told whether the path is the original file. The video form takes
			// only the path. Either one returning false makes this method return null.
			if(type == FieldDiaryData.EntryElements.SupposedType.Picture) flag = ((FormPicture)form).LoadPicture(path, only_path);
			else flag = ((SVLibrary.FormVideo)form).LoadFile(path);
			if(!flag) return null;
			else return form;
		}

		/// <summary>
		/// Opens FormFileInfo for the selected file's Guid. If the tag cannot be read as
		/// FileShortInfo, the Guid stays empty and nothing opens. Any result other than Cancel
		/// refills the list so edits show up.
		/// </summary>
		private void Info()
		{
			if(list_Files.SelectedItems.Count == 0)
			{
				CommonLibrary.ShowMessage.Warning(CommonLibrary.LocalManager.GetString("FileNotSelected"),
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxDefaultButton.Button1);
				return;
			}
			Guid file_guid = Guid.Empty;
			try
			{
				file_guid = ((FileShortInfo)list_Files.SelectedItems[0].Tag).FileGuid;
			}
			catch(Exception){}
			if(file_guid != Guid.Empty)
			{
				//--Edit file
				FormFileInfo fInfo = new FormFileInfo(file_guid, owner_guid);
				fInfo.FillForm();
				DialogResult result_t = fInfo.ShowDialog();
				if (result_t != DialogResult.Cancel)  controller.FillList();
			}
		}

		/// <summary>
		/// Copies the selected file to a location the user picks. A file kept as a path on disk is
		/// copied directly; stored content is read into memory and written out. Apart from a
		/// cancelled dialog, each outcome ends with a message: missing source, empty content, save
		/// failure or success.
		/// </summary>
		private void SaveAs()
		{
			string s;
			if(list_Files.SelectedItems.Count == 0)
			{
				CommonLibrary.ShowMessage.Warning(CommonLibrary.LocalManager.GetString("FileNotSelected"),
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxDefaultButton.Button1);
				return;
			}
			FileShortInfo file_t = (FileShortInfo)(list_Files.SelectedItems[0].Tag);
			// Suggests the file's original name as the save name.
			save_Dialog.FileName = System.IO.Path.GetFileName(file_t.FullPath);
			if(save_Dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) 
				return;
			if(save_Dialog.FileName.Length > 0)
			{
				System.IO.FileStream new_file = null;
				try
				{
					if(file_t.OnlyPath)
					{
						// A missing source file gets the FileNotExists error and nothing is
						// written. File.Copy with true replaces an existing target.
						if(System.IO.File.Exists(file_t.FullPath))
							System.IO.File.Copy(file_t.FullPath, save_Dialog.FileName, true);
						else
						{
							CommonLibrary.ShowMessage.Error(CommonLibrary.LocalManager.GetString("FileNotExists"),
								System.Windows.Forms.MessageBoxButtons.OK, 
								System.Windows.Forms.MessageBoxDefaultButton.Button1);
							return;
						}
					}
					else
					{
						// The target is opened with FileMode.Create before the content is read. It
						// therefore already exists, empty, when a null content or a read failure
						// is reported.
						new_file = new System.IO.FileStream(save_Dialog.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
						CommonLibrary.SL_ProgressBar dlg = new CommonLibrary.SL_ProgressBar();
						// Progress is shown only for sizes above 10,000,000. Init gets the size
						// divided by 100,000, so 25,000,000 gives 250. The cast applies to
						// FileSize before the integer division.
						if(file_t.FileSize > 10000000)
						{
							dlg.Init(LocalManager.GetString("FileCoping"), (int)file_t.FileSize/100000);
							dlg.Run();
						}
						// The content arrives as one byte array and is written with a single Write
						// call. A null array gives the FileIsEmpty error instead.
						byte[] content = EntryElements.UserFile.GetFileContent(file_t.FileGuid);
						if(dlg != null) dlg.Stop();
						if(content != null)
							new_file.Write(content, 0, content.Length);
						else
						{
							CommonLibrary.ShowMessage.Error(CommonLibrary.LocalManager.GetString("FileIsEmpty"),
								System.Windows.Forms.MessageBoxButtons.OK, 
								System.Windows.Forms.MessageBoxDefaultButton.Button1);
							return;
						}
					}
				}
				catch(System.Exception)
				{
					CommonLibrary.ShowMessage.Error(CommonLibrary.LocalManager.GetString("FileCantBeSaved"),
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxDefaultButton.Button1);
					return;
				}
				finally
				{
					// The stream is closed on every path, including the early returns and the
					// error branch.
					if(new_file != null) new_file.Close();
				}
				// The success message is reached only when the try block finished without
				// returning.
				s = CommonLibrary.LocalManager.GetString("FileSaved");
				CommonLibrary.ShowMessage.Info(s, 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Asks for confirmation, putting the item's display Text into the FileRemove format
		/// string. On Yes it asks the controller to remove the file by Guid. A tag that cannot be
		/// read leaves the Guid empty, and nothing is removed.
		/// </summary>
		private void Remove()
		{
			if(list_Files.SelectedItems.Count == 0)
			{
				CommonLibrary.ShowMessage.Warning(CommonLibrary.LocalManager.GetString("FileNotSelected"),
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxDefaultButton.Button1);
				return;
			}
			if(CommonLibrary.ShowMessage.Question(string.Format(CommonLibrary.LocalManager.GetString("FileRemove"), list_Files.SelectedItems[0].Text),
					MessageBoxButtons.YesNo, 
					System.Windows.Forms.MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				Guid file_guid = Guid.Empty;
				try
				{
					file_guid = ((FileShortInfo)list_Files.SelectedItems[0].Tag).FileGuid;
				}
				catch(Exception){}
				// Removal goes through the controller, which holds the list items, rather than
				// removing the ListViewItem here.
				if(file_guid != Guid.Empty) controller.RemoveItem(file_guid);
			}
		}

		/// <summary>
		/// Opens the shell's Open With picker by running RunDll32 with shell32's OpenAs_RunDLL
		/// entry and the file path appended. For a temporary path T the argument is "shell32.dll,
		/// OpenAs_RunDLL " followed by T.
		/// </summary>
		private void OpenFromList()
		{
			string param = @"shell32.dll, OpenAs_RunDLL ";
			if(list_Files.SelectedItems.Count == 0)
			{
				CommonLibrary.ShowMessage.Warning(CommonLibrary.LocalManager.GetString("FileNotSelected"),
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxDefaultButton.Button1);
				return;
			}
			// A file kept as a path passes FullPath directly. Stored content is first written out
			// by GetTemporaryFile; if that produces no path, the method returns without opening
			// anything.
			if(((FileShortInfo)list_Files.SelectedItems[0].Tag).OnlyPath)
				param += ((FileShortInfo)list_Files.SelectedItems[0].Tag).FullPath;
			else
				if(GetTemporaryFile()) param += (string)tmp_file_names[tmp_file_current];
				else return;
			// hwnd 0 gives the launched program no owner window, and show command 5 is SW_SHOW.
			int returnValue = ShellExecute(0, "open", "RunDll32.exe", param, "", 5);
		}

		/// <summary>
		/// Opens the selected file with the program the shell associates with its type. The Process
		/// object only carries the chosen FileName: FullPath for a file kept as a path, or the new
		/// temporary path for stored content.
		/// </summary>
		private void OpenWithDefault()
		{
			if(list_Files.SelectedItems.Count == 0)
			{
				CommonLibrary.ShowMessage.Warning(CommonLibrary.LocalManager.GetString("FileNotSelected"),
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxDefaultButton.Button1);
				return;
			}
			System.Diagnostics.Process p = new System.Diagnostics.Process();
			p.StartInfo.UseShellExecute = true;
			p.StartInfo.ErrorDialog = true;
			if(((FileShortInfo)list_Files.SelectedItems[0].Tag).OnlyPath)
				p.StartInfo.FileName = ((FileShortInfo)list_Files.SelectedItems[0].Tag).FullPath;
			else
				if(GetTemporaryFile()) p.StartInfo.FileName = (string)tmp_file_names[tmp_file_current];
				else return;
			// Mono's Process.Start does not open documents, so the file goes through ShellExecute.
			ShellExecute(0, "open", p.StartInfo.FileName, "", "", 5);
		}

		/// <summary>
		/// Writes the selected file's stored content to a temporary file named after the original,
		/// and records that path for deletion on Dispose. It returns false, and the recorded index
		/// stays as it was, when no path comes back.
		/// </summary>
		private bool GetTemporaryFile()
		{
			// Only the file-name part of FullPath goes to GetTmpFileFromDB, together with the
			// file's Guid and FileSize.
			string file_name = System.IO.Path.GetFileName(((FileShortInfo)list_Files.SelectedItems[0].Tag).FullPath);
			file_name = EntryElements.UserFile.GetTmpFileFromDB(((FileShortInfo)list_Files.SelectedItems[0].Tag).FileGuid, file_name, ((FileShortInfo)list_Files.SelectedItems[0].Tag).FileSize);
			// The list is created on the first call, even when no file comes back.
			if(tmp_file_names == null) tmp_file_names = new ArrayList();
			// ArrayList.Add returns the new element's index. After two successful calls,
			// tmp_file_current is 1 and both paths stay listed until Dispose deletes them.
			if((file_name != null) && (file_name != ""))
				tmp_file_current = tmp_file_names.Add(file_name);
			return (file_name != null) && (file_name != "");
		}

		/// <summary>
		/// Win32 ShellExecute from Shell32, which returns a value above 32 on success. With no
		/// CharSet given, strings are marshalled as ANSI and the runtime binds to ShellExecuteA.
		/// </summary>
		[DllImport("Shell32.dll", EntryPoint = "ShellExecute")]
		public static extern int ShellExecute(int hwnd, string lpOperation,string lpFile, string lpParameters, string lpDirectory, int nShowCmd);

		#region Menu events

		/// <summary>
		/// The context menu's Info, Save and Remove items run the same actions as the toolbar
		/// buttons of those names.
		/// </summary>
		private void menu_Info_Click(object sender, System.EventArgs e)
		{
			Info();
		}

		private void menu_Save_Click(object sender, System.EventArgs e)
		{
			SaveAs();
		}

		private void menu_Remove_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		private void list_Files_MouseHover(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Both default-program items, in the toolbar's Open With drop-down and in the context Open
		/// submenu, go to OpenWithDefault.
		/// </summary>
		private void menu_DefProg_Click(object sender, System.EventArgs e)
		{
			OpenWithDefault();
		}

		/// <summary>
		/// Both select-program items, in the toolbar drop-down and the context Open submenu, go to
		/// OpenFromList.
		/// </summary>
		private void menu_SelectProg_Click(object sender, System.EventArgs e)
		{
			OpenFromList();
		}

		/// <summary>
		/// Opens the same built-in viewer as the toolbar Open button.
		/// </summary>
		private void menu_Internal_Click(object sender, System.EventArgs e)
		{
			ViewInternal();
		}

		private void menu_Default_Click(object sender, System.EventArgs e)
		{
			OpenWithDefault();
		}

		private void menu_Select_Click(object sender, System.EventArgs e)
		{
			OpenFromList();
		}

		#endregion
	}
}
