/*
 * A user control that edits rich text in a RichTextBox with a toolbar and an owner-drawn context
 * menu, and hands its content to a host as bytes. Toolbar clicks go through tb_RTF_ButtonClick and
 * context menu clicks through the menu_*_Click handlers to shared private editing methods, so both
 * routes behave the same. Those methods, the key-press and text-changed handlers and file loading
 * set the single text_was_changed flag, which the host reads and clears through TextWasChanged.
 * The RTFText setter loads content and clears the flag in one step. File loading and saving use
 * the open and save dialogs and choose a stream format from the file extension.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using CommonLibrary;

namespace Controls_Notes
{
	/// <summary>
	/// Exposes only RTFText and TextWasChanged to the host; every editing command is private and
	/// reached through the toolbar or the context menu.
	/// </summary>
	public class ControlNotes_v2 : System.Windows.Forms.UserControl
	{
		
		/// <summary>
		/// Supplies both the toolbar icons and the context menu icons; menu_DrawItem picks from it
		/// by fixed image positions.
		/// </summary>
		private System.Windows.Forms.ImageList il_ToolBar;
		/// <summary>
		/// OpenFile sets its filter and shows it, and the OpenAs methods read its FileName, so they
		/// are meaningful only after the dialog returned OK.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog dlg_Open;
		/// <summary>
		/// SaveIntoFile replaces the resource filter with a localized one each time before showing
		/// it.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog dlg_Save;
		/// <summary>
		/// The same instance is shown on every SetFont call, so its Font property carries over from
		/// the previous choice.
		/// </summary>
		private System.Windows.Forms.FontDialog dlg_Font;
		private System.Windows.Forms.ColorDialog dlg_Color;
		private System.Windows.Forms.ToolTip tt_Menu;
		/// <summary>
		/// The order of the buttons here is only their visual order; tb_RTF_ButtonClick compares by
		/// reference, so reordering them needs no handler change.
		/// </summary>
		private System.Windows.Forms.ToolBar tb_RTF;
		private System.Windows.Forms.ToolBarButton btn_OpenFile;
		private System.Windows.Forms.ToolBarButton btn_SaveIntoFile;
		private System.Windows.Forms.ToolBarButton btn_Print;
		private System.Windows.Forms.ToolBarButton btn_Sep2;
		private System.Windows.Forms.ToolBarButton btn_Cut;
		private System.Windows.Forms.ToolBarButton btn_Copy;
		private System.Windows.Forms.ToolBarButton btn_Paste;
		private System.Windows.Forms.ToolBarButton btn_Sep4;
		private System.Windows.Forms.ToolBarButton btn_Undo;
		private System.Windows.Forms.ToolBarButton btn_Redo;
		private System.Windows.Forms.ToolBarButton btn_Sep3;
		private System.Windows.Forms.ToolBarButton btn_Font;
		private System.Windows.Forms.ToolBarButton btn_FontColor;
		private System.Windows.Forms.ToolBarButton btn_Sep;
		/// <summary>
		/// The three alignment buttons are toggle style; LeftAlign, CenterAlign, RightAlign and
		/// UpdateAlign keep their Pushed states in step with txt_RTF.
		/// </summary>
		private System.Windows.Forms.ToolBarButton btn_Left;
		private System.Windows.Forms.ToolBarButton btn_Center;
		private System.Windows.Forms.ToolBarButton btn_Right;
		/// <summary>
		/// Owns the image list and tooltip created with it, and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The only store of the note's content; RTFText reads and writes its Rtf.
		/// </summary>
		private System.Windows.Forms.RichTextBox txt_RTF;
		private System.Windows.Forms.MenuItem menu_Cut;
		private System.Windows.Forms.MenuItem menu_Copy;
		private System.Windows.Forms.MenuItem menu_Paste;
		private System.Windows.Forms.MenuItem menu_Delete;
		/// <summary>
		/// Its item positions 0 to 3 are what menu_DrawItem maps to icons.
		/// </summary>
		private System.Windows.Forms.ContextMenu context_Text;
		/// <summary>
		/// Converts the Rtf string to bytes in the RTFText getter and back in its setter.
		/// </summary>
		private StringLib _strings;
		/// <summary>
		/// Set by edits, loads, formatting commands and TextChanged; cleared only by the RTFText
		/// setter or by the host through TextWasChanged.
		/// </summary>
		bool text_was_changed=false;

		public ControlNotes_v2()
		{
			// Set before InitializeComponent so the ResourceManager there loads the resources for
			// this culture.
			System.Threading.Thread.CurrentThread.CurrentUICulture=LocalManager.CurrentCulture;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			_strings=new StringLib();

			// The four context items are OwnerDraw, so each needs both a measure and a draw
			// handler or it renders with no size or content.
			menu_Cut.MeasureItem+=new MeasureItemEventHandler(menu_MeasureItem);
			menu_Cut.DrawItem+=new DrawItemEventHandler(menu_DrawItem);
			menu_Copy.MeasureItem+=new MeasureItemEventHandler(menu_MeasureItem);
			menu_Copy.DrawItem+=new DrawItemEventHandler(menu_DrawItem);
			menu_Paste.MeasureItem+=new MeasureItemEventHandler(menu_MeasureItem);
			menu_Paste.DrawItem+=new DrawItemEventHandler(menu_DrawItem);
			menu_Delete.MeasureItem+=new MeasureItemEventHandler(menu_MeasureItem);
			menu_Delete.DrawItem+=new DrawItemEventHandler(menu_DrawItem);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true; the base call runs in
			// both cases.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Content as bytes through StringLib, so the host can store it without handling RTF
		/// strings.
		/// </summary>
		public byte[] RTFText{
			get{
				// Reads the whole document with its formatting, not the plain Text.
				return _strings.GetBytes(this.txt_RTF.Rtf);
			}
			set{
				// Assigning Rtf raises TextChanged, which sets the flag to true, so the reset
				// below must come after it.
				this.txt_RTF.Rtf=_strings.GetString(value);
				this.text_was_changed=false;
			}
		}
		
		/// <summary>
		/// The host can clear this after persisting the content, so that only later edits count.
		/// </summary>
		public bool TextWasChanged{
			get{
				return this.text_was_changed;
			}
			set{
				this.text_was_changed=value;
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ControlNotes_v2));
			this.il_ToolBar = new System.Windows.Forms.ImageList(this.components);
			this.dlg_Open = new System.Windows.Forms.OpenFileDialog();
			this.dlg_Save = new System.Windows.Forms.SaveFileDialog();
			this.dlg_Font = new System.Windows.Forms.FontDialog();
			this.dlg_Color = new System.Windows.Forms.ColorDialog();
			this.tt_Menu = new System.Windows.Forms.ToolTip(this.components);
			this.txt_RTF = new System.Windows.Forms.RichTextBox();
			this.context_Text = new System.Windows.Forms.ContextMenu();
			this.menu_Cut = new System.Windows.Forms.MenuItem();
			this.menu_Copy = new System.Windows.Forms.MenuItem();
			this.menu_Paste = new System.Windows.Forms.MenuItem();
			this.menu_Delete = new System.Windows.Forms.MenuItem();
			this.tb_RTF = new System.Windows.Forms.ToolBar();
			this.btn_OpenFile = new System.Windows.Forms.ToolBarButton();
			this.btn_SaveIntoFile = new System.Windows.Forms.ToolBarButton();
			this.btn_Print = new System.Windows.Forms.ToolBarButton();
			this.btn_Sep2 = new System.Windows.Forms.ToolBarButton();
			this.btn_Cut = new System.Windows.Forms.ToolBarButton();
			this.btn_Copy = new System.Windows.Forms.ToolBarButton();
			this.btn_Paste = new System.Windows.Forms.ToolBarButton();
			this.btn_Sep4 = new System.Windows.Forms.ToolBarButton();
			this.btn_Undo = new System.Windows.Forms.ToolBarButton();
			this.btn_Redo = new System.Windows.Forms.ToolBarButton();
			this.btn_Sep3 = new System.Windows.Forms.ToolBarButton();
			this.btn_Font = new System.Windows.Forms.ToolBarButton();
			this.btn_FontColor = new System.Windows.Forms.ToolBarButton();
			this.btn_Sep = new System.Windows.Forms.ToolBarButton();
			this.btn_Left = new System.Windows.Forms.ToolBarButton();
			this.btn_Center = new System.Windows.Forms.ToolBarButton();
			this.btn_Right = new System.Windows.Forms.ToolBarButton();
			this.SuspendLayout();
			// 
			// il_ToolBar
			// 
			this.il_ToolBar.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.il_ToolBar.ImageSize = ((System.Drawing.Size)(resources.GetObject("il_ToolBar.ImageSize")));
			this.il_ToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_ToolBar.ImageStream")));
			this.il_ToolBar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// dlg_Open
			// 
			this.dlg_Open.Filter = resources.GetString("dlg_Open.Filter");
			this.dlg_Open.Title = resources.GetString("dlg_Open.Title");
			// 
			// dlg_Save
			// 
			this.dlg_Save.Filter = resources.GetString("dlg_Save.Filter");
			this.dlg_Save.Title = resources.GetString("dlg_Save.Title");
			// 
			// dlg_Color
			// 
			this.dlg_Color.ShowHelp = true;
			// 
			// tt_Menu
			// 
			this.tt_Menu.ShowAlways = true;
			// 
			// txt_RTF
			// 
			this.txt_RTF.AcceptsTab = true;
			this.txt_RTF.AccessibleDescription = resources.GetString("txt_RTF.AccessibleDescription");
			this.txt_RTF.AccessibleName = resources.GetString("txt_RTF.AccessibleName");
			this.txt_RTF.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txt_RTF.Anchor")));
			this.txt_RTF.AutoSize = ((bool)(resources.GetObject("txt_RTF.AutoSize")));
			this.txt_RTF.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txt_RTF.BackgroundImage")));
			this.txt_RTF.BulletIndent = ((int)(resources.GetObject("txt_RTF.BulletIndent")));
			this.txt_RTF.ContextMenu = this.context_Text;
			this.txt_RTF.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txt_RTF.Dock")));
			this.txt_RTF.Enabled = ((bool)(resources.GetObject("txt_RTF.Enabled")));
			this.txt_RTF.Font = ((System.Drawing.Font)(resources.GetObject("txt_RTF.Font")));
			this.txt_RTF.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txt_RTF.ImeMode")));
			this.txt_RTF.Location = ((System.Drawing.Point)(resources.GetObject("txt_RTF.Location")));
			this.txt_RTF.MaxLength = ((int)(resources.GetObject("txt_RTF.MaxLength")));
			this.txt_RTF.Multiline = ((bool)(resources.GetObject("txt_RTF.Multiline")));
			this.txt_RTF.Name = "txt_RTF";
			this.txt_RTF.RightMargin = ((int)(resources.GetObject("txt_RTF.RightMargin")));
			this.txt_RTF.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txt_RTF.RightToLeft")));
			this.txt_RTF.ScrollBars = ((System.Windows.Forms.RichTextBoxScrollBars)(resources.GetObject("txt_RTF.ScrollBars")));
			this.txt_RTF.Size = ((System.Drawing.Size)(resources.GetObject("txt_RTF.Size")));
			this.txt_RTF.TabIndex = ((int)(resources.GetObject("txt_RTF.TabIndex")));
			this.txt_RTF.TabStop = false;
			this.txt_RTF.Text = resources.GetString("txt_RTF.Text");
			this.tt_Menu.SetToolTip(this.txt_RTF, resources.GetString("txt_RTF.ToolTip"));
			this.txt_RTF.Visible = ((bool)(resources.GetObject("txt_RTF.Visible")));
			this.txt_RTF.WordWrap = ((bool)(resources.GetObject("txt_RTF.WordWrap")));
			this.txt_RTF.ZoomFactor = ((float)(resources.GetObject("txt_RTF.ZoomFactor")));
			this.txt_RTF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_RTF_KeyPress);
			this.txt_RTF.TextChanged += new System.EventHandler(this.txt_RTF_TextChanged);
			// 
			// context_Text
			// 
			this.context_Text.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menu_Cut,
																						 this.menu_Copy,
																						 this.menu_Paste,
																						 this.menu_Delete});
			this.context_Text.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("context_Text.RightToLeft")));
			// 
			// menu_Cut
			// 
			this.menu_Cut.Enabled = ((bool)(resources.GetObject("menu_Cut.Enabled")));
			this.menu_Cut.Index = 0;
			this.menu_Cut.OwnerDraw = true;
			this.menu_Cut.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_Cut.Shortcut")));
			this.menu_Cut.ShowShortcut = ((bool)(resources.GetObject("menu_Cut.ShowShortcut")));
			this.menu_Cut.Text = resources.GetString("menu_Cut.Text");
			this.menu_Cut.Visible = ((bool)(resources.GetObject("menu_Cut.Visible")));
			this.menu_Cut.Click += new System.EventHandler(this.menu_Cut_Click);
			// 
			// menu_Copy
			// 
			this.menu_Copy.Enabled = ((bool)(resources.GetObject("menu_Copy.Enabled")));
			this.menu_Copy.Index = 1;
			this.menu_Copy.OwnerDraw = true;
			this.menu_Copy.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_Copy.Shortcut")));
			this.menu_Copy.ShowShortcut = ((bool)(resources.GetObject("menu_Copy.ShowShortcut")));
			this.menu_Copy.Text = resources.GetString("menu_Copy.Text");
			this.menu_Copy.Visible = ((bool)(resources.GetObject("menu_Copy.Visible")));
			this.menu_Copy.Click += new System.EventHandler(this.menu_Copy_Click);
			// 
			// menu_Paste
			// 
			this.menu_Paste.Enabled = ((bool)(resources.GetObject("menu_Paste.Enabled")));
			this.menu_Paste.Index = 2;
			this.menu_Paste.OwnerDraw = true;
			this.menu_Paste.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_Paste.Shortcut")));
			this.menu_Paste.ShowShortcut = ((bool)(resources.GetObject("menu_Paste.ShowShortcut")));
			this.menu_Paste.Text = resources.GetString("menu_Paste.Text");
			this.menu_Paste.Visible = ((bool)(resources.GetObject("menu_Paste.Visible")));
			this.menu_Paste.Click += new System.EventHandler(this.menu_Paste_Click);
			// 
			// menu_Delete
			// 
			this.menu_Delete.Enabled = ((bool)(resources.GetObject("menu_Delete.Enabled")));
			this.menu_Delete.Index = 3;
			this.menu_Delete.OwnerDraw = true;
			this.menu_Delete.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menu_Delete.Shortcut")));
			this.menu_Delete.ShowShortcut = ((bool)(resources.GetObject("menu_Delete.ShowShortcut")));
			this.menu_Delete.Text = resources.GetString("menu_Delete.Text");
			this.menu_Delete.Visible = ((bool)(resources.GetObject("menu_Delete.Visible")));
			this.menu_Delete.Click += new System.EventHandler(this.menu_Delete_Click);
			// 
			// tb_RTF
			// 
			this.tb_RTF.AccessibleDescription = resources.GetString("tb_RTF.AccessibleDescription");
			this.tb_RTF.AccessibleName = resources.GetString("tb_RTF.AccessibleName");
			this.tb_RTF.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tb_RTF.Anchor")));
			this.tb_RTF.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("tb_RTF.Appearance")));
			this.tb_RTF.AutoSize = ((bool)(resources.GetObject("tb_RTF.AutoSize")));
			this.tb_RTF.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tb_RTF.BackgroundImage")));
			this.tb_RTF.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					  this.btn_OpenFile,
																					  this.btn_SaveIntoFile,
																					  this.btn_Print,
																					  this.btn_Sep2,
																					  this.btn_Cut,
																					  this.btn_Copy,
																					  this.btn_Paste,
																					  this.btn_Sep4,
																					  this.btn_Undo,
																					  this.btn_Redo,
																					  this.btn_Sep3,
																					  this.btn_Font,
																					  this.btn_FontColor,
																					  this.btn_Sep,
																					  this.btn_Left,
																					  this.btn_Center,
																					  this.btn_Right});
			this.tb_RTF.ButtonSize = ((System.Drawing.Size)(resources.GetObject("tb_RTF.ButtonSize")));
			this.tb_RTF.Divider = false;
			this.tb_RTF.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tb_RTF.Dock")));
			this.tb_RTF.DropDownArrows = ((bool)(resources.GetObject("tb_RTF.DropDownArrows")));
			this.tb_RTF.Enabled = ((bool)(resources.GetObject("tb_RTF.Enabled")));
			this.tb_RTF.Font = ((System.Drawing.Font)(resources.GetObject("tb_RTF.Font")));
			this.tb_RTF.ImageList = this.il_ToolBar;
			this.tb_RTF.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tb_RTF.ImeMode")));
			this.tb_RTF.Location = ((System.Drawing.Point)(resources.GetObject("tb_RTF.Location")));
			this.tb_RTF.Name = "tb_RTF";
			this.tb_RTF.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tb_RTF.RightToLeft")));
			this.tb_RTF.ShowToolTips = ((bool)(resources.GetObject("tb_RTF.ShowToolTips")));
			this.tb_RTF.Size = ((System.Drawing.Size)(resources.GetObject("tb_RTF.Size")));
			this.tb_RTF.TabIndex = ((int)(resources.GetObject("tb_RTF.TabIndex")));
			this.tb_RTF.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("tb_RTF.TextAlign")));
			this.tt_Menu.SetToolTip(this.tb_RTF, resources.GetString("tb_RTF.ToolTip"));
			this.tb_RTF.Visible = ((bool)(resources.GetObject("tb_RTF.Visible")));
			this.tb_RTF.Wrappable = ((bool)(resources.GetObject("tb_RTF.Wrappable")));
			this.tb_RTF.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_RTF_ButtonClick);
			// 
			// btn_OpenFile
			// 
			this.btn_OpenFile.Enabled = ((bool)(resources.GetObject("btn_OpenFile.Enabled")));
			this.btn_OpenFile.ImageIndex = ((int)(resources.GetObject("btn_OpenFile.ImageIndex")));
			this.btn_OpenFile.Text = resources.GetString("btn_OpenFile.Text");
			this.btn_OpenFile.ToolTipText = resources.GetString("btn_OpenFile.ToolTipText");
			this.btn_OpenFile.Visible = ((bool)(resources.GetObject("btn_OpenFile.Visible")));
			// 
			// btn_SaveIntoFile
			// 
			this.btn_SaveIntoFile.Enabled = ((bool)(resources.GetObject("btn_SaveIntoFile.Enabled")));
			this.btn_SaveIntoFile.ImageIndex = ((int)(resources.GetObject("btn_SaveIntoFile.ImageIndex")));
			this.btn_SaveIntoFile.Text = resources.GetString("btn_SaveIntoFile.Text");
			this.btn_SaveIntoFile.ToolTipText = resources.GetString("btn_SaveIntoFile.ToolTipText");
			this.btn_SaveIntoFile.Visible = ((bool)(resources.GetObject("btn_SaveIntoFile.Visible")));
			// 
			// btn_Print
			// 
			this.btn_Print.Enabled = ((bool)(resources.GetObject("btn_Print.Enabled")));
			this.btn_Print.ImageIndex = ((int)(resources.GetObject("btn_Print.ImageIndex")));
			this.btn_Print.Text = resources.GetString("btn_Print.Text");
			this.btn_Print.ToolTipText = resources.GetString("btn_Print.ToolTipText");
			this.btn_Print.Visible = ((bool)(resources.GetObject("btn_Print.Visible")));
			// 
			// btn_Sep2
			// 
			this.btn_Sep2.Enabled = ((bool)(resources.GetObject("btn_Sep2.Enabled")));
			this.btn_Sep2.ImageIndex = ((int)(resources.GetObject("btn_Sep2.ImageIndex")));
			this.btn_Sep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.btn_Sep2.Text = resources.GetString("btn_Sep2.Text");
			this.btn_Sep2.ToolTipText = resources.GetString("btn_Sep2.ToolTipText");
			this.btn_Sep2.Visible = ((bool)(resources.GetObject("btn_Sep2.Visible")));
			// 
			// btn_Cut
			// 
			this.btn_Cut.Enabled = ((bool)(resources.GetObject("btn_Cut.Enabled")));
			this.btn_Cut.ImageIndex = ((int)(resources.GetObject("btn_Cut.ImageIndex")));
			this.btn_Cut.Text = resources.GetString("btn_Cut.Text");
			this.btn_Cut.ToolTipText = resources.GetString("btn_Cut.ToolTipText");
			this.btn_Cut.Visible = ((bool)(resources.GetObject("btn_Cut.Visible")));
			// 
			// btn_Copy
			// 
			this.btn_Copy.Enabled = ((bool)(resources.GetObject("btn_Copy.Enabled")));
			this.btn_Copy.ImageIndex = ((int)(resources.GetObject("btn_Copy.ImageIndex")));
			this.btn_Copy.Text = resources.GetString("btn_Copy.Text");
			this.btn_Copy.ToolTipText = resources.GetString("btn_Copy.ToolTipText");
			this.btn_Copy.Visible = ((bool)(resources.GetObject("btn_Copy.Visible")));
			// 
			// btn_Paste
			// 
			this.btn_Paste.Enabled = ((bool)(resources.GetObject("btn_Paste.Enabled")));
			this.btn_Paste.ImageIndex = ((int)(resources.GetObject("btn_Paste.ImageIndex")));
			this.btn_Paste.Text = resources.GetString("btn_Paste.Text");
			this.btn_Paste.ToolTipText = resources.GetString("btn_Paste.ToolTipText");
			this.btn_Paste.Visible = ((bool)(resources.GetObject("btn_Paste.Visible")));
			// 
			// btn_Sep4
			// 
			this.btn_Sep4.Enabled = ((bool)(resources.GetObject("btn_Sep4.Enabled")));
			this.btn_Sep4.ImageIndex = ((int)(resources.GetObject("btn_Sep4.ImageIndex")));
			this.btn_Sep4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.btn_Sep4.Text = resources.GetString("btn_Sep4.Text");
			this.btn_Sep4.ToolTipText = resources.GetString("btn_Sep4.ToolTipText");
			this.btn_Sep4.Visible = ((bool)(resources.GetObject("btn_Sep4.Visible")));
			// 
			// btn_Undo
			// 
			this.btn_Undo.Enabled = ((bool)(resources.GetObject("btn_Undo.Enabled")));
			this.btn_Undo.ImageIndex = ((int)(resources.GetObject("btn_Undo.ImageIndex")));
			this.btn_Undo.Text = resources.GetString("btn_Undo.Text");
			this.btn_Undo.ToolTipText = resources.GetString("btn_Undo.ToolTipText");
			this.btn_Undo.Visible = ((bool)(resources.GetObject("btn_Undo.Visible")));
			// 
			// btn_Redo
			// 
			this.btn_Redo.Enabled = ((bool)(resources.GetObject("btn_Redo.Enabled")));
			this.btn_Redo.ImageIndex = ((int)(resources.GetObject("btn_Redo.ImageIndex")));
			this.btn_Redo.Text = resources.GetString("btn_Redo.Text");
			this.btn_Redo.ToolTipText = resources.GetString("btn_Redo.ToolTipText");
			this.btn_Redo.Visible = ((bool)(resources.GetObject("btn_Redo.Visible")));
			// 
			// btn_Sep3
			// 
			this.btn_Sep3.Enabled = ((bool)(resources.GetObject("btn_Sep3.Enabled")));
			this.btn_Sep3.ImageIndex = ((int)(resources.GetObject("btn_Sep3.ImageIndex")));
			this.btn_Sep3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.btn_Sep3.Text = resources.GetString("btn_Sep3.Text");
			this.btn_Sep3.ToolTipText = resources.GetString("btn_Sep3.ToolTipText");
			this.btn_Sep3.Visible = ((bool)(resources.GetObject("btn_Sep3.Visible")));
			// 
			// btn_Font
			// 
			this.btn_Font.Enabled = ((bool)(resources.GetObject("btn_Font.Enabled")));
			this.btn_Font.ImageIndex = ((int)(resources.GetObject("btn_Font.ImageIndex")));
			this.btn_Font.Text = resources.GetString("btn_Font.Text");
			this.btn_Font.ToolTipText = resources.GetString("btn_Font.ToolTipText");
			this.btn_Font.Visible = ((bool)(resources.GetObject("btn_Font.Visible")));
			// 
			// btn_FontColor
			// 
			this.btn_FontColor.Enabled = ((bool)(resources.GetObject("btn_FontColor.Enabled")));
			this.btn_FontColor.ImageIndex = ((int)(resources.GetObject("btn_FontColor.ImageIndex")));
			this.btn_FontColor.Text = resources.GetString("btn_FontColor.Text");
			this.btn_FontColor.ToolTipText = resources.GetString("btn_FontColor.ToolTipText");
			this.btn_FontColor.Visible = ((bool)(resources.GetObject("btn_FontColor.Visible")));
			// 
			// btn_Sep
			// 
			this.btn_Sep.Enabled = ((bool)(resources.GetObject("btn_Sep.Enabled")));
			this.btn_Sep.ImageIndex = ((int)(resources.GetObject("btn_Sep.ImageIndex")));
			this.btn_Sep.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.btn_Sep.Text = resources.GetString("btn_Sep.Text");
			this.btn_Sep.ToolTipText = resources.GetString("btn_Sep.ToolTipText");
			this.btn_Sep.Visible = ((bool)(resources.GetObject("btn_Sep.Visible")));
			// 
			// btn_Left
			// 
			this.btn_Left.Enabled = ((bool)(resources.GetObject("btn_Left.Enabled")));
			this.btn_Left.ImageIndex = ((int)(resources.GetObject("btn_Left.ImageIndex")));
			this.btn_Left.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btn_Left.Text = resources.GetString("btn_Left.Text");
			this.btn_Left.ToolTipText = resources.GetString("btn_Left.ToolTipText");
			this.btn_Left.Visible = ((bool)(resources.GetObject("btn_Left.Visible")));
			// 
			// btn_Center
			// 
			this.btn_Center.Enabled = ((bool)(resources.GetObject("btn_Center.Enabled")));
			this.btn_Center.ImageIndex = ((int)(resources.GetObject("btn_Center.ImageIndex")));
			this.btn_Center.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btn_Center.Text = resources.GetString("btn_Center.Text");
			this.btn_Center.ToolTipText = resources.GetString("btn_Center.ToolTipText");
			this.btn_Center.Visible = ((bool)(resources.GetObject("btn_Center.Visible")));
			// 
			// btn_Right
			// 
			this.btn_Right.Enabled = ((bool)(resources.GetObject("btn_Right.Enabled")));
			this.btn_Right.ImageIndex = ((int)(resources.GetObject("btn_Right.ImageIndex")));
			this.btn_Right.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btn_Right.Text = resources.GetString("btn_Right.Text");
			this.btn_Right.ToolTipText = resources.GetString("btn_Right.ToolTipText");
			this.btn_Right.Visible = ((bool)(resources.GetObject("btn_Right.Visible")));
			// 
			// ControlNotes_v2
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.tb_RTF);
			this.Controls.Add(this.txt_RTF);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ControlNotes_v2";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.tt_Menu.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Separators and buttons not listed here do nothing when clicked.
		/// </summary>
		private void tb_RTF_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Compares the clicked button by reference against each field in turn; the first match
			// runs and the rest are skipped.
			if(e.Button==this.btn_OpenFile)
				this.OpenFile();
			else if(e.Button==this.btn_SaveIntoFile)
				this.SaveIntoFile();
			else if(e.Button==this.btn_Cut)
				this.Cut();
			else if(e.Button==this.btn_Copy)
				this.Copy();
			else if(e.Button==this.btn_Paste)
				this.Paste();
			else if(e.Button==this.btn_Undo)
				this.Undo();
			else if(e.Button==this.btn_Redo)
				this.Redo();
			else if(e.Button==this.btn_Font)
				this.SetFont();
			else if(e.Button==this.btn_FontColor)
				this.SetFontColor();
			else if(e.Button==this.btn_Left)
				this.LeftAlign();
			else if(e.Button==this.btn_Center)
				this.CenterAlign();
			else if(e.Button==this.btn_Right)
				this.RightAlign();
						
		}


		#region LOAD AND SAVE

		/// <summary>
		/// Picks the load order from the extension. A .txt file is tried as plain, then Unicode,
		/// then RTF; a .rtf file is tried as RTF, then Unicode, then plain. Each successful
		/// LoadFile replaces the whole content.
		/// </summary>
		private void OpenFile()
		{
			// After the .txt block this is still false only when the name does not end in .txt,
			// since a .txt file that fails every format returns early.
			bool result=false;
			this.dlg_Open.DefaultExt=".rtf";
			// This filter replaces the one loaded from resources on every call.
			this.dlg_Open.Filter=@"RTF Files (*.rtf)|*.rtf|Text files (*.txt)|*.txt|All files (*.*)|*.*";
			// With RestoreDirectory false, the process current directory is left at the folder the
			// user picked.
			this.dlg_Open.RestoreDirectory=false;
			// Cancel or an empty name leaves the content and the flag untouched.
			if(dlg_Open.ShowDialog()==DialogResult.OK && dlg_Open.FileName.Length>0)
			{
				// Matched case-insensitively at the end of the name, so "NOTES.TXT" counts as
				// text.
				Regex regex=new Regex(".txt$", RegexOptions.IgnoreCase);
				bool matches=regex.Match(this.dlg_Open.FileName).Success;
				if(matches==true)
				{
					
					// Try the format the extension suggests first, so a text file is not forced
					// through the RTF parser.
					result=OpenAsPlain();
					if(result==false)
					{
						result=OpenAsUnicode();
						if(result==false)
						{
							result=this.OpenAsRTF();
							if(result==false)
							{
								// Returning here skips the .rtf and fallback branches below.
								ShowMessage.Error(LocalManager.GetString("TextFileCantBeOpened"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
								return;
							}
							
						}				
					}
				}
				// A loaded file counts as changed, so the host will persist it.
				if(result==true)
					this.text_was_changed=true;
				else
				{
					// Reached only when the name did not end in .txt.
					regex=new Regex(".rtf$", RegexOptions.IgnoreCase);
					matches=regex.Match(this.dlg_Open.FileName).Success;
					if(matches==true)
					{
						// LoadFile with RichText throws on content that is not RTF, which lets the
						// next format be tried.
						result=OpenAsRTF();
						if(result==false)
						{
							result=this.OpenAsUnicode();
							if(result==false)
							{
								result=OpenAsPlain();
								if(result==false)
								{
									ShowMessage.Error(LocalManager.GetString("RTFFileCantBeOpened"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
									return;
								}
								
							}				
						}
						
					}
					// For a name ending in neither .txt nor .rtf, result is still false here, and
					// the fallback tries plain, RTF and Unicode in that order; && short-circuits,
					// so a later format runs only after the earlier ones fail.
					if(result==true)
						this.text_was_changed=true;
					else if(OpenAsPlain()==false && this.OpenAsRTF()==false && this.OpenAsUnicode()==false)
						ShowMessage.Error(LocalManager.GetString("FileCantBeOpened"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
					else if(result==true)
						this.text_was_changed=true;
				}
			}
		}

		/// <summary>
		/// Returns false instead of throwing, so OpenFile can fall through to the next format.
		/// </summary>
		private bool OpenAsRTF()
		{
			// Starts true and is cleared only by the catch, so any exception from LoadFile,
			// including one for a missing or locked file, reads as a failed format.
			bool result=true;
			try
			{
				txt_RTF.LoadFile(this.dlg_Open.FileName, RichTextBoxStreamType.RichText);
			}
			catch(Exception)
			{
				result=false;
			}
			return result;
		}
		/// <summary>
		/// Same pattern as OpenAsRTF, reading the file as Unicode plain text.
		/// </summary>
		private bool OpenAsUnicode()
		{
			bool result=true;
			try
			{
				txt_RTF.LoadFile(this.dlg_Open.FileName, RichTextBoxStreamType.UnicodePlainText);
			}
			catch(Exception)
			{
				result=false;
			}
			return result;
			
		}
		/// <summary>
		/// Same pattern as OpenAsRTF, reading the file as plain text.
		/// </summary>
		private bool OpenAsPlain()
		{
			bool result=true;
			try
			{
				txt_RTF.LoadFile(this.dlg_Open.FileName, RichTextBoxStreamType.PlainText);
			}
			catch(Exception)
			{
				result=false;
			}
			return result;
		}
		/// <summary>
		/// Only a name ending in .rtf, in any case, is saved as RichText; any other name is saved
		/// as plain text, and the formatting is lost.
		/// </summary>
		private void SaveIntoFile()
		{
			bool result=false;
			this.dlg_Save.DefaultExt=".rtf";
			// Unlike OpenFile, the save filter comes from LocalManager, so its text follows the
			// current culture.
			this.dlg_Save.Filter=LocalManager.GetString("RTFFilter");
			this.dlg_Save.RestoreDirectory=false;
			if(dlg_Save.ShowDialog()==DialogResult.OK && dlg_Save.FileName.Length>0)
			{
				try
				{
					// As in OpenFile, the extension is matched case-insensitively at the end of
					// the name.
					Regex regex=new Regex(".rtf$", RegexOptions.IgnoreCase);
					if(regex.Match(this.dlg_Save.FileName).Success==true)
						this.txt_RTF.SaveFile(dlg_Save.FileName, RichTextBoxStreamType.RichText);
					else
						this.txt_RTF.SaveFile(dlg_Save.FileName, RichTextBoxStreamType.PlainText);
					
					// Reached only if SaveFile did not throw.
					ShowMessage.Info(LocalManager.GetString("FileSaved"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
				}
				catch(Exception)
				{
					// Errors are reported but not rethrown, and neither branch touches
					// text_was_changed.
					ShowMessage.Error(LocalManager.GetString("FileCantBeSaved"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
				}
				
			}
			
		}
		
		#endregion

		#region TOOLBAR MENU FUNCTIONS


		/// <summary>
		/// Cancel leaves both the selection and the flag unchanged.
		/// </summary>
		private void SetFont()
		{
			if(dlg_Font.ShowDialog()==DialogResult.OK)
			{
				// Applies only to the selection or caret, not to the whole document.
				this.txt_RTF.SelectionFont=dlg_Font.Font;
				this.text_was_changed=true;
			}
		}
		
		/// <summary>
		/// Like SetFont, changes only the color of the selection or caret and counts as an edit.
		/// </summary>
		private void SetFontColor()
		{
			if(dlg_Color.ShowDialog()==DialogResult.OK)
			{
				this.txt_RTF.SelectionColor=dlg_Color.Color;
				this.text_was_changed=true;
			}
		}
		
		/// <summary>
		/// Checks CanUndo first, so a click with an empty undo history does nothing; this method
		/// does not set the flag itself.
		/// </summary>
		private void Undo()
		{
			if(this.txt_RTF.CanUndo==true)
				this.txt_RTF.Undo();
		}
		
		/// <summary>
		/// Checks CanRedo first, so a click with nothing to redo does nothing; this method does not
		/// set the flag itself.
		/// </summary>
		private void Redo()
		{
			if(this.txt_RTF.CanRedo==true)
				this.txt_RTF.Redo();
		}

		private void Cut()
		{
			// With nothing selected, the clipboard and the flag are left as they are.
			if(this.txt_RTF.SelectedText!="")
			{
				this.txt_RTF.Cut();
				this.text_was_changed=true;
			}
		}
		
		private void Copy()
		{
			// Tests SelectionLength where Cut tests SelectedText; both skip an empty selection.
			if(this.txt_RTF.SelectionLength>0)
			{
				this.txt_RTF.Copy();
				this.text_was_changed=true;
			}
		}
		
		/// <summary>
		/// The flag is set even if the clipboard held nothing that could be pasted.
		/// </summary>
		private void Paste()
		{
			// Move the caret past the selection so the paste goes after it instead of replacing
			// it. For example, start 3 and length 4 give caret 7.
			if(this.txt_RTF.SelectionLength>0)
				this.txt_RTF.Select(this.txt_RTF.SelectionStart+this.txt_RTF.SelectionLength, 0);
			
			this.txt_RTF.Paste();
			this.text_was_changed=true;
		}
		
		/// <summary>
		/// Reached only from the context menu; no toolbar button calls it.
		/// </summary>
		private void Delete()
		{
			if(this.txt_RTF.SelectedText!="")
			{
				// Replacing the selection with an empty string removes it without touching the
				// clipboard.
				this.txt_RTF.SelectedText="";
				this.text_was_changed=true;
			}
		}

		/// <summary>
		/// ResetAlign runs first so that at most one alignment toggle is pushed.
		/// </summary>
		private void LeftAlign()
		{
			this.ResetAlign();
			this.btn_Left.Pushed=true;
			this.txt_RTF.SelectionAlignment=HorizontalAlignment.Left;
		}
		
		private void CenterAlign()
		{
			this.ResetAlign();
			this.btn_Center.Pushed=true;
			this.txt_RTF.SelectionAlignment=HorizontalAlignment.Center;
		}
		private void RightAlign()
		{
			this.ResetAlign();
			this.btn_Right.Pushed=true;
			this.txt_RTF.SelectionAlignment=HorizontalAlignment.Right;
		}
		/// <summary>
		/// Only clears the toggle states; it does not change the alignment in txt_RTF.
		/// </summary>
		private void ResetAlign()
		{
			this.btn_Left.Pushed=false;
			this.btn_Center.Pushed=false;
			this.btn_Right.Pushed=false;
		}
		/// <summary>
		/// Shows the alignment of the current selection on the toggles. When the selection is
		/// mixed, no branch may match and all three stay up.
		/// </summary>
		private void UpdateAlign()
		{
			this.ResetAlign();
			if(this.txt_RTF.SelectionAlignment==HorizontalAlignment.Left)
				this.btn_Left.Pushed=true;
			if(this.txt_RTF.SelectionAlignment==HorizontalAlignment.Center)
				this.btn_Center.Pushed=true;
			if(this.txt_RTF.SelectionAlignment==HorizontalAlignment.Right)
				this.btn_Right.Pushed=true;
		}
		#endregion

		#region RICH TEXT BOX FUNCTIONS

		private void txt_RTF_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.txt_RTF.SelectionLength>0)
				this.UpdateAlign();
		}

		private void txt_RTF_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.ShiftKey && this.txt_RTF.SelectionLength>0)
				this.UpdateAlign();
			else if(e.KeyCode==Keys.Tab)
				this.txt_RTF.SelectedText=@"	";
			
		}
		#endregion

		#region COPY PASTE MENU

		/// <summary>
		/// menu_Cut, menu_Copy and menu_Paste forward to the same methods as their toolbar buttons,
		/// so both routes share the selection checks and flag updates.
		/// </summary>
		private void menu_Cut_Click(object sender, System.EventArgs e)
		{
			this.Cut();
		}
		
		private void menu_Copy_Click(object sender, System.EventArgs e)
		{
			this.Copy();
		}

		private void menu_Paste_Click(object sender, System.EventArgs e)
		{
			this.Paste();
		}

		private void menu_Delete_Click(object sender, System.EventArgs e)
		{
			this.Delete();
		}
		
		/// <summary>
		/// Measures with the control's Font, the same one menu_DrawItem draws with, so measured and
		/// drawn text agree. For example, text 40 pixels wide gives ItemWidth 60, and the height is
		/// fixed at 20.
		/// </summary>
		private void menu_MeasureItem(object sender, MeasureItemEventArgs e)
		{
			// Set the height on this item.
			e.ItemHeight = 20;
			// Assume item is not selected and measure it.
			float flWidth = e.Graphics.MeasureString(((MenuItem)sender).Text, this.Font).Width;
			// The extra 20 pixels leave room for the icon drawn to the left of the text.
			e.ItemWidth = (int)flWidth + 20; // Set the width to width of item.
		}

		private void menu_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Only the four items of context_Text use this handler, and their Index values 0 to 3
			// each hit a case below.
			int index=-1;
			// Maps the menu position (Index 0 to 3 set in InitializeComponent) to an image in
			// il_ToolBar. Reordering the menu or the image list means updating these numbers
			// together.
			switch(e.Index)
			{
				case 0: //Cut
					index=4;
					break;
				case 1: //Copy
					index=5;
					break;
				case 2: //Paste
					index=6;
					break;
				case 3: //Delete
					index=14;
					break;
			}
			// First, draw the background highlighted or not.
			if((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
			else
				e.Graphics.FillRectangle(SystemBrushes.Menu, e.Bounds);
			// For the text, we need to assume a dark color if not selected and
			// a white one when selected.
			Brush TextBrush;
			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				TextBrush = SystemBrushes.HighlightText;
			else
				TextBrush = SystemBrushes.ControlText;
				
			// Draw the image from the image list. Add the correct width of the 
			// image to the x coord for the text location.  
			e.Graphics.DrawImage(this.il_ToolBar.Images[index], e.Bounds.X, e.Bounds.Y);
			// The text starts 2 pixels past the icon width and 2 pixels below the top, so it does
			// not overlap the image.
			e.Graphics.DrawString(((MenuItem)sender).Text, this.Font, TextBrush, this.il_ToolBar.Images[index].Width + 2, e.Bounds.Y + 2);
		}
		

		#endregion

		private void panel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

		/// <summary>
		/// Together with txt_RTF_TextChanged, these are the two handlers InitializeComponent
		/// attaches to txt_RTF.
		/// </summary>
		private void txt_RTF_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Any key press marks the content as edited, even a key that changes nothing.
			this.text_was_changed=true;
		}

		private void txt_RTF_TextChanged(object sender, System.EventArgs e)
		{
			// Also fires when content is set from code, including loads and the RTFText setter.
			this.text_was_changed=true;
		}
	}
}
