/*
 * A dialog for attaching a file to an owner record: the user picks a file, edits its display name
 * and rich-text notes, and chooses whether to store only the path or the file content as well. The
 * constructor either starts a new record with a fresh Guid or loads a stored one. Picking a file
 * reads its size, dates and shell icons into both the controls and user_file. The flags
 * file_change, file_was_changed and preview_loaded coordinate saving, the unsaved-changes prompt
 * on closing and the preview tab. A preview embeds a picture or player form in panel_Preview,
 * reading either the file on disk or a temporary copy of the stored content.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Threading;
using System.IO;

using CommonLibrary;
using FieldDiaryData.EntryElements;
using SVLibrary;

namespace ControlFiles
{
	/// <summary>
	/// Сводное описание для FormFileInfo.
	/// </summary>
	public class FormFileInfo : System.Windows.Forms.Form
	{
		#region Члены, предоставляющие доступ к значкам
		/// <summary>
		/// Filled by SHGetFileInfo through a ref argument, so the field order and the fixed string
		/// sizes of 260 and 80 characters must keep the shell's layout; GetIcons reads only hIcon
		/// and szTypeName.
		/// </summary>
		public struct SHFILEINFO
		{
			public IntPtr hIcon;
			public IntPtr iIcon;
			public uint dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szTypeName;
		};

		/// <summary>
		/// These flags are combined with OR in GetIcons; the large-icon value is zero and only
		/// documents the intent.
		/// </summary>
		public const uint SHGFI_ICON = 0x000000100;     // получить значок 
		public const uint SHGFI_LARGEICON = 0x000000000;     // получить большой значок
		public const uint SHGFI_SMALLICON = 0x000000001;     // получить маленький значок
		public const uint SHGFI_TYPENAME = 0x000000400;     // тип объекта
		#endregion Члены, предоставляющие доступ к значкам

		private TabControl tab_FileInfo;
		private TabPage tab_General;
		private TabPage tab_Descr;
		private GroupBox groupBox2;
		private Label label4;
		private RadioButton rad_Path;
		private Label label3;
		private RadioButton rad_File;
		private GroupBox groupBox1;
		private Label label2;
		private Button btn_Select;
		private Label label1;
		private Button btn_Save;
		private Button btn_Close;
		private Label label6;
		private Label lab_Size;
		private ImageList il_Preview;
		private System.ComponentModel.IContainer components;
		public TextBox txt_DisplayName;
		public TextBox txt_Path;
		private ToolTip tt_FileInfo;
		private Label label7;
		private Label label9;
		private Label lab_Created;
		private Label lab_Attached;
		private PictureBox pict_Icon;
		/// <summary>
		/// Set by GetIcons for a newly picked file or by FillForm from the record, and written back
		/// into user_file by SaveFile.
		/// </summary>
		private Bitmap icon_little = null;
		private Bitmap icon_large = null;
		/// <summary>
		/// The preview form currently embedded in panel_Preview, or null; it is closed in Closing
		/// and its resources are released in Closed.
		/// </summary>
		private Form form_preview = null;
		// Устанавливается в true когда открыт предварительный просмотр
		// и успешно загружен туда файл (то есть сами ресурсы типа картинки 
		// или видео, а не описательная информация о них)
		private bool preview_loaded = false;

		/// <summary>
		/// The type chosen by the last LoadPreview call; Unknown means nothing was embedded.
		/// </summary>
		private SupposedType type;
		private Label lab_Type;
		private Button btn_Escape;
		private TabPage tab_Preview;
		private Controls_Notes.ControlNotes_v2 ctrl_Notes;
		private Panel panel_Preview;
		private System.Windows.Forms.OpenFileDialog open_Dialog;
		/// <summary>
		/// True while the selected file's content has not yet been stored. The constructor clears
		/// it, GetFileInfo sets it, and a successful save clears it again.
		/// </summary>
		private bool file_change = true;
		/// <summary>
		/// Set by any pick, mode switch or key press in the path or name boxes; cleared only when a
		/// save returns code 0.
		/// </summary>
		private bool file_was_changed = false;
		/// <summary>
		/// Lets Closing return OK when the record was saved and nothing changed afterwards.
		/// </summary>
		private bool file_was_saved = false;
		private Label label_NoPreview;
		/// <summary>
		/// The record being edited. Every control value is copied into it on save and read from it
		/// in FillForm.
		/// </summary>
		private UserFile user_file;


		public FormFileInfo(Guid fileGuid, Guid ownerGuid)
		{
			// Set before InitializeComponent so the ResourceManager picks the localized strings
			// and layout for this culture.
			Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
			//
			// Требуемая для конструктора Windows Forms
			//
			InitializeComponent();
			//
			if (fileGuid == Guid.Empty)
			{
				// Guid.Empty asks for a new record, which gets its own Guid and is tied to the
				// given owner.
				user_file = new UserFile(Guid.NewGuid());
				user_file.OwnerGuid = ownerGuid;
			}
			else
			{
				user_file = new UserFile(fileGuid);
				GetFileFromDB();
			}
			// Cleared after loading so that a stored record previews from its saved content.
			file_change = false;
		}

		/// <summary>
		/// Returns shell information for a path into SHFILEINFO according to the SHGFI flags.
		/// </summary>
		[DllImport("shell32.dll")]
		public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

		#region ---------------- Функции, необходимые для использования графических ресурсов проигрывателя ----------------

		[DllImport("gdi32.dll")]
		private static extern IntPtr CreateDIBSection(
			IntPtr hdc,[In, MarshalAs(UnmanagedType.LPStruct)] BITMAPINFO pbmi,
			uint iUsage,out IntPtr ppvBits,IntPtr hSection,uint dwOffset);

		[DllImport("kernel32.Dll")]
		private static extern bool RtlMoveMemory(IntPtr dest, IntPtr source, int dwcount);

		#endregion ---------------- Функции, необходимые для использования графических ресурсов проигрывателя ----------------

		/// <summary>
		/// Write-only; it changes the record's path but refreshes no controls until GetFileInfo
		/// runs.
		/// </summary>
		public string FilePath
		{
			set {user_file.FileFullPath = value;}
		}

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Код, автоматически созданный конструктором форм Windows

		/// <summary>
		/// Обязательный метод для поддержки конструктора - не изменяйте содержимое
		/// данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFileInfo));
			this.tab_FileInfo = new System.Windows.Forms.TabControl();
			this.tab_General = new System.Windows.Forms.TabPage();
			this.lab_Attached = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lab_Created = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lab_Size = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.rad_Path = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.rad_File = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lab_Type = new System.Windows.Forms.Label();
			this.pict_Icon = new System.Windows.Forms.PictureBox();
			this.txt_DisplayName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btn_Select = new System.Windows.Forms.Button();
			this.txt_Path = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tab_Descr = new System.Windows.Forms.TabPage();
			this.ctrl_Notes = new Controls_Notes.ControlNotes_v2();
			this.tab_Preview = new System.Windows.Forms.TabPage();
			this.panel_Preview = new System.Windows.Forms.Panel();
			this.label_NoPreview = new System.Windows.Forms.Label();
			this.il_Preview = new System.Windows.Forms.ImageList(this.components);
			this.btn_Save = new System.Windows.Forms.Button();
			this.btn_Close = new System.Windows.Forms.Button();
			this.tt_FileInfo = new System.Windows.Forms.ToolTip(this.components);
			this.btn_Escape = new System.Windows.Forms.Button();
			this.open_Dialog = new System.Windows.Forms.OpenFileDialog();
			this.tab_FileInfo.SuspendLayout();
			this.tab_General.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tab_Descr.SuspendLayout();
			this.tab_Preview.SuspendLayout();
			this.panel_Preview.SuspendLayout();
			this.SuspendLayout();
			// 
			// tab_FileInfo
			// 
			this.tab_FileInfo.AccessibleDescription = resources.GetString("tab_FileInfo.AccessibleDescription");
			this.tab_FileInfo.AccessibleName = resources.GetString("tab_FileInfo.AccessibleName");
			this.tab_FileInfo.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tab_FileInfo.Alignment")));
			this.tab_FileInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tab_FileInfo.Anchor")));
			this.tab_FileInfo.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tab_FileInfo.Appearance")));
			this.tab_FileInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tab_FileInfo.BackgroundImage")));
			this.tab_FileInfo.Controls.Add(this.tab_General);
			this.tab_FileInfo.Controls.Add(this.tab_Descr);
			this.tab_FileInfo.Controls.Add(this.tab_Preview);
			this.tab_FileInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tab_FileInfo.Dock")));
			this.tab_FileInfo.Enabled = ((bool)(resources.GetObject("tab_FileInfo.Enabled")));
			this.tab_FileInfo.Font = ((System.Drawing.Font)(resources.GetObject("tab_FileInfo.Font")));
			this.tab_FileInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tab_FileInfo.ImeMode")));
			this.tab_FileInfo.ItemSize = ((System.Drawing.Size)(resources.GetObject("tab_FileInfo.ItemSize")));
			this.tab_FileInfo.Location = ((System.Drawing.Point)(resources.GetObject("tab_FileInfo.Location")));
			this.tab_FileInfo.Name = "tab_FileInfo";
			this.tab_FileInfo.Padding = ((System.Drawing.Point)(resources.GetObject("tab_FileInfo.Padding")));
			this.tab_FileInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tab_FileInfo.RightToLeft")));
			this.tab_FileInfo.SelectedIndex = 0;
			this.tab_FileInfo.ShowToolTips = ((bool)(resources.GetObject("tab_FileInfo.ShowToolTips")));
			this.tab_FileInfo.Size = ((System.Drawing.Size)(resources.GetObject("tab_FileInfo.Size")));
			this.tab_FileInfo.TabIndex = ((int)(resources.GetObject("tab_FileInfo.TabIndex")));
			this.tab_FileInfo.Text = resources.GetString("tab_FileInfo.Text");
			this.tt_FileInfo.SetToolTip(this.tab_FileInfo, resources.GetString("tab_FileInfo.ToolTip"));
			this.tab_FileInfo.Visible = ((bool)(resources.GetObject("tab_FileInfo.Visible")));
			this.tab_FileInfo.SelectedIndexChanged += new System.EventHandler(this.tab_FileInfo_SelectedIndexChanged);
			// 
			// tab_General
			// 
			this.tab_General.AccessibleDescription = resources.GetString("tab_General.AccessibleDescription");
			this.tab_General.AccessibleName = resources.GetString("tab_General.AccessibleName");
			this.tab_General.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tab_General.Anchor")));
			this.tab_General.AutoScroll = ((bool)(resources.GetObject("tab_General.AutoScroll")));
			this.tab_General.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tab_General.AutoScrollMargin")));
			this.tab_General.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tab_General.AutoScrollMinSize")));
			this.tab_General.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tab_General.BackgroundImage")));
			this.tab_General.Controls.Add(this.lab_Attached);
			this.tab_General.Controls.Add(this.label9);
			this.tab_General.Controls.Add(this.lab_Created);
			this.tab_General.Controls.Add(this.label7);
			this.tab_General.Controls.Add(this.lab_Size);
			this.tab_General.Controls.Add(this.label6);
			this.tab_General.Controls.Add(this.groupBox2);
			this.tab_General.Controls.Add(this.groupBox1);
			this.tab_General.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tab_General.Dock")));
			this.tab_General.Enabled = ((bool)(resources.GetObject("tab_General.Enabled")));
			this.tab_General.Font = ((System.Drawing.Font)(resources.GetObject("tab_General.Font")));
			this.tab_General.ImageIndex = ((int)(resources.GetObject("tab_General.ImageIndex")));
			this.tab_General.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tab_General.ImeMode")));
			this.tab_General.Location = ((System.Drawing.Point)(resources.GetObject("tab_General.Location")));
			this.tab_General.Name = "tab_General";
			this.tab_General.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tab_General.RightToLeft")));
			this.tab_General.Size = ((System.Drawing.Size)(resources.GetObject("tab_General.Size")));
			this.tab_General.TabIndex = ((int)(resources.GetObject("tab_General.TabIndex")));
			this.tab_General.Text = resources.GetString("tab_General.Text");
			this.tt_FileInfo.SetToolTip(this.tab_General, resources.GetString("tab_General.ToolTip"));
			this.tab_General.ToolTipText = resources.GetString("tab_General.ToolTipText");
			this.tab_General.Visible = ((bool)(resources.GetObject("tab_General.Visible")));
			// 
			// lab_Attached
			// 
			this.lab_Attached.AccessibleDescription = resources.GetString("lab_Attached.AccessibleDescription");
			this.lab_Attached.AccessibleName = resources.GetString("lab_Attached.AccessibleName");
			this.lab_Attached.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lab_Attached.Anchor")));
			this.lab_Attached.AutoSize = ((bool)(resources.GetObject("lab_Attached.AutoSize")));
			this.lab_Attached.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lab_Attached.Dock")));
			this.lab_Attached.Enabled = ((bool)(resources.GetObject("lab_Attached.Enabled")));
			this.lab_Attached.Font = ((System.Drawing.Font)(resources.GetObject("lab_Attached.Font")));
			this.lab_Attached.Image = ((System.Drawing.Image)(resources.GetObject("lab_Attached.Image")));
			this.lab_Attached.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Attached.ImageAlign")));
			this.lab_Attached.ImageIndex = ((int)(resources.GetObject("lab_Attached.ImageIndex")));
			this.lab_Attached.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lab_Attached.ImeMode")));
			this.lab_Attached.Location = ((System.Drawing.Point)(resources.GetObject("lab_Attached.Location")));
			this.lab_Attached.Name = "lab_Attached";
			this.lab_Attached.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lab_Attached.RightToLeft")));
			this.lab_Attached.Size = ((System.Drawing.Size)(resources.GetObject("lab_Attached.Size")));
			this.lab_Attached.TabIndex = ((int)(resources.GetObject("lab_Attached.TabIndex")));
			this.lab_Attached.Text = resources.GetString("lab_Attached.Text");
			this.lab_Attached.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Attached.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.lab_Attached, resources.GetString("lab_Attached.ToolTip"));
			this.lab_Attached.Visible = ((bool)(resources.GetObject("lab_Attached.Visible")));
			// 
			// label9
			// 
			this.label9.AccessibleDescription = resources.GetString("label9.AccessibleDescription");
			this.label9.AccessibleName = resources.GetString("label9.AccessibleName");
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label9.Anchor")));
			this.label9.AutoSize = ((bool)(resources.GetObject("label9.AutoSize")));
			this.label9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label9.Dock")));
			this.label9.Enabled = ((bool)(resources.GetObject("label9.Enabled")));
			this.label9.Font = ((System.Drawing.Font)(resources.GetObject("label9.Font")));
			this.label9.Image = ((System.Drawing.Image)(resources.GetObject("label9.Image")));
			this.label9.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label9.ImageAlign")));
			this.label9.ImageIndex = ((int)(resources.GetObject("label9.ImageIndex")));
			this.label9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label9.ImeMode")));
			this.label9.Location = ((System.Drawing.Point)(resources.GetObject("label9.Location")));
			this.label9.Name = "label9";
			this.label9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label9.RightToLeft")));
			this.label9.Size = ((System.Drawing.Size)(resources.GetObject("label9.Size")));
			this.label9.TabIndex = ((int)(resources.GetObject("label9.TabIndex")));
			this.label9.Text = resources.GetString("label9.Text");
			this.label9.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label9.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
			this.label9.Visible = ((bool)(resources.GetObject("label9.Visible")));
			// 
			// lab_Created
			// 
			this.lab_Created.AccessibleDescription = resources.GetString("lab_Created.AccessibleDescription");
			this.lab_Created.AccessibleName = resources.GetString("lab_Created.AccessibleName");
			this.lab_Created.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lab_Created.Anchor")));
			this.lab_Created.AutoSize = ((bool)(resources.GetObject("lab_Created.AutoSize")));
			this.lab_Created.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lab_Created.Dock")));
			this.lab_Created.Enabled = ((bool)(resources.GetObject("lab_Created.Enabled")));
			this.lab_Created.Font = ((System.Drawing.Font)(resources.GetObject("lab_Created.Font")));
			this.lab_Created.Image = ((System.Drawing.Image)(resources.GetObject("lab_Created.Image")));
			this.lab_Created.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Created.ImageAlign")));
			this.lab_Created.ImageIndex = ((int)(resources.GetObject("lab_Created.ImageIndex")));
			this.lab_Created.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lab_Created.ImeMode")));
			this.lab_Created.Location = ((System.Drawing.Point)(resources.GetObject("lab_Created.Location")));
			this.lab_Created.Name = "lab_Created";
			this.lab_Created.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lab_Created.RightToLeft")));
			this.lab_Created.Size = ((System.Drawing.Size)(resources.GetObject("lab_Created.Size")));
			this.lab_Created.TabIndex = ((int)(resources.GetObject("lab_Created.TabIndex")));
			this.lab_Created.Text = resources.GetString("lab_Created.Text");
			this.lab_Created.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Created.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.lab_Created, resources.GetString("lab_Created.ToolTip"));
			this.lab_Created.Visible = ((bool)(resources.GetObject("lab_Created.Visible")));
			// 
			// label7
			// 
			this.label7.AccessibleDescription = resources.GetString("label7.AccessibleDescription");
			this.label7.AccessibleName = resources.GetString("label7.AccessibleName");
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label7.Anchor")));
			this.label7.AutoSize = ((bool)(resources.GetObject("label7.AutoSize")));
			this.label7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label7.Dock")));
			this.label7.Enabled = ((bool)(resources.GetObject("label7.Enabled")));
			this.label7.Font = ((System.Drawing.Font)(resources.GetObject("label7.Font")));
			this.label7.Image = ((System.Drawing.Image)(resources.GetObject("label7.Image")));
			this.label7.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label7.ImageAlign")));
			this.label7.ImageIndex = ((int)(resources.GetObject("label7.ImageIndex")));
			this.label7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label7.ImeMode")));
			this.label7.Location = ((System.Drawing.Point)(resources.GetObject("label7.Location")));
			this.label7.Name = "label7";
			this.label7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label7.RightToLeft")));
			this.label7.Size = ((System.Drawing.Size)(resources.GetObject("label7.Size")));
			this.label7.TabIndex = ((int)(resources.GetObject("label7.TabIndex")));
			this.label7.Text = resources.GetString("label7.Text");
			this.label7.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label7.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
			this.label7.Visible = ((bool)(resources.GetObject("label7.Visible")));
			// 
			// lab_Size
			// 
			this.lab_Size.AccessibleDescription = resources.GetString("lab_Size.AccessibleDescription");
			this.lab_Size.AccessibleName = resources.GetString("lab_Size.AccessibleName");
			this.lab_Size.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lab_Size.Anchor")));
			this.lab_Size.AutoSize = ((bool)(resources.GetObject("lab_Size.AutoSize")));
			this.lab_Size.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lab_Size.Dock")));
			this.lab_Size.Enabled = ((bool)(resources.GetObject("lab_Size.Enabled")));
			this.lab_Size.Font = ((System.Drawing.Font)(resources.GetObject("lab_Size.Font")));
			this.lab_Size.Image = ((System.Drawing.Image)(resources.GetObject("lab_Size.Image")));
			this.lab_Size.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Size.ImageAlign")));
			this.lab_Size.ImageIndex = ((int)(resources.GetObject("lab_Size.ImageIndex")));
			this.lab_Size.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lab_Size.ImeMode")));
			this.lab_Size.Location = ((System.Drawing.Point)(resources.GetObject("lab_Size.Location")));
			this.lab_Size.Name = "lab_Size";
			this.lab_Size.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lab_Size.RightToLeft")));
			this.lab_Size.Size = ((System.Drawing.Size)(resources.GetObject("lab_Size.Size")));
			this.lab_Size.TabIndex = ((int)(resources.GetObject("lab_Size.TabIndex")));
			this.lab_Size.Text = resources.GetString("lab_Size.Text");
			this.lab_Size.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Size.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.lab_Size, resources.GetString("lab_Size.ToolTip"));
			this.lab_Size.Visible = ((bool)(resources.GetObject("lab_Size.Visible")));
			// 
			// label6
			// 
			this.label6.AccessibleDescription = resources.GetString("label6.AccessibleDescription");
			this.label6.AccessibleName = resources.GetString("label6.AccessibleName");
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label6.Anchor")));
			this.label6.AutoSize = ((bool)(resources.GetObject("label6.AutoSize")));
			this.label6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label6.Dock")));
			this.label6.Enabled = ((bool)(resources.GetObject("label6.Enabled")));
			this.label6.Font = ((System.Drawing.Font)(resources.GetObject("label6.Font")));
			this.label6.Image = ((System.Drawing.Image)(resources.GetObject("label6.Image")));
			this.label6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.ImageAlign")));
			this.label6.ImageIndex = ((int)(resources.GetObject("label6.ImageIndex")));
			this.label6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label6.ImeMode")));
			this.label6.Location = ((System.Drawing.Point)(resources.GetObject("label6.Location")));
			this.label6.Name = "label6";
			this.label6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label6.RightToLeft")));
			this.label6.Size = ((System.Drawing.Size)(resources.GetObject("label6.Size")));
			this.label6.TabIndex = ((int)(resources.GetObject("label6.TabIndex")));
			this.label6.Text = resources.GetString("label6.Text");
			this.label6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
			this.label6.Visible = ((bool)(resources.GetObject("label6.Visible")));
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = resources.GetString("groupBox2.AccessibleDescription");
			this.groupBox2.AccessibleName = resources.GetString("groupBox2.AccessibleName");
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox2.Anchor")));
			this.groupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox2.BackgroundImage")));
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.rad_Path);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.rad_File);
			this.groupBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox2.Dock")));
			this.groupBox2.Enabled = ((bool)(resources.GetObject("groupBox2.Enabled")));
			this.groupBox2.Font = ((System.Drawing.Font)(resources.GetObject("groupBox2.Font")));
			this.groupBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox2.ImeMode")));
			this.groupBox2.Location = ((System.Drawing.Point)(resources.GetObject("groupBox2.Location")));
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox2.RightToLeft")));
			this.groupBox2.Size = ((System.Drawing.Size)(resources.GetObject("groupBox2.Size")));
			this.groupBox2.TabIndex = ((int)(resources.GetObject("groupBox2.TabIndex")));
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = resources.GetString("groupBox2.Text");
			this.tt_FileInfo.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
			this.groupBox2.Visible = ((bool)(resources.GetObject("groupBox2.Visible")));
			// 
			// label4
			// 
			this.label4.AccessibleDescription = resources.GetString("label4.AccessibleDescription");
			this.label4.AccessibleName = resources.GetString("label4.AccessibleName");
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label4.Anchor")));
			this.label4.AutoSize = ((bool)(resources.GetObject("label4.AutoSize")));
			this.label4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label4.Dock")));
			this.label4.Enabled = ((bool)(resources.GetObject("label4.Enabled")));
			this.label4.Font = ((System.Drawing.Font)(resources.GetObject("label4.Font")));
			this.label4.ForeColor = System.Drawing.Color.MediumBlue;
			this.label4.Image = ((System.Drawing.Image)(resources.GetObject("label4.Image")));
			this.label4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.ImageAlign")));
			this.label4.ImageIndex = ((int)(resources.GetObject("label4.ImageIndex")));
			this.label4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label4.ImeMode")));
			this.label4.Location = ((System.Drawing.Point)(resources.GetObject("label4.Location")));
			this.label4.Name = "label4";
			this.label4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label4.RightToLeft")));
			this.label4.Size = ((System.Drawing.Size)(resources.GetObject("label4.Size")));
			this.label4.TabIndex = ((int)(resources.GetObject("label4.TabIndex")));
			this.label4.Text = resources.GetString("label4.Text");
			this.label4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			this.label4.Visible = ((bool)(resources.GetObject("label4.Visible")));
			// 
			// rad_Path
			// 
			this.rad_Path.AccessibleDescription = resources.GetString("rad_Path.AccessibleDescription");
			this.rad_Path.AccessibleName = resources.GetString("rad_Path.AccessibleName");
			this.rad_Path.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_Path.Anchor")));
			this.rad_Path.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_Path.Appearance")));
			this.rad_Path.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_Path.BackgroundImage")));
			this.rad_Path.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Path.CheckAlign")));
			this.rad_Path.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_Path.Dock")));
			this.rad_Path.Enabled = ((bool)(resources.GetObject("rad_Path.Enabled")));
			this.rad_Path.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_Path.FlatStyle")));
			this.rad_Path.Font = ((System.Drawing.Font)(resources.GetObject("rad_Path.Font")));
			this.rad_Path.Image = ((System.Drawing.Image)(resources.GetObject("rad_Path.Image")));
			this.rad_Path.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Path.ImageAlign")));
			this.rad_Path.ImageIndex = ((int)(resources.GetObject("rad_Path.ImageIndex")));
			this.rad_Path.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_Path.ImeMode")));
			this.rad_Path.Location = ((System.Drawing.Point)(resources.GetObject("rad_Path.Location")));
			this.rad_Path.Name = "rad_Path";
			this.rad_Path.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_Path.RightToLeft")));
			this.rad_Path.Size = ((System.Drawing.Size)(resources.GetObject("rad_Path.Size")));
			this.rad_Path.TabIndex = ((int)(resources.GetObject("rad_Path.TabIndex")));
			this.rad_Path.Text = resources.GetString("rad_Path.Text");
			this.rad_Path.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Path.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.rad_Path, resources.GetString("rad_Path.ToolTip"));
			this.rad_Path.Visible = ((bool)(resources.GetObject("rad_Path.Visible")));
			this.rad_Path.Click += new System.EventHandler(this.rad_Path_Click);
			// 
			// label3
			// 
			this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
			this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
			this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
			this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
			this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
			this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
			this.label3.ForeColor = System.Drawing.Color.MediumBlue;
			this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
			this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
			this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
			this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
			this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
			this.label3.Name = "label3";
			this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
			this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
			this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
			this.label3.Text = resources.GetString("label3.Text");
			this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
			// 
			// rad_File
			// 
			this.rad_File.AccessibleDescription = resources.GetString("rad_File.AccessibleDescription");
			this.rad_File.AccessibleName = resources.GetString("rad_File.AccessibleName");
			this.rad_File.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_File.Anchor")));
			this.rad_File.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_File.Appearance")));
			this.rad_File.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_File.BackgroundImage")));
			this.rad_File.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_File.CheckAlign")));
			this.rad_File.Checked = true;
			this.rad_File.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_File.Dock")));
			this.rad_File.Enabled = ((bool)(resources.GetObject("rad_File.Enabled")));
			this.rad_File.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_File.FlatStyle")));
			this.rad_File.Font = ((System.Drawing.Font)(resources.GetObject("rad_File.Font")));
			this.rad_File.Image = ((System.Drawing.Image)(resources.GetObject("rad_File.Image")));
			this.rad_File.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_File.ImageAlign")));
			this.rad_File.ImageIndex = ((int)(resources.GetObject("rad_File.ImageIndex")));
			this.rad_File.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_File.ImeMode")));
			this.rad_File.Location = ((System.Drawing.Point)(resources.GetObject("rad_File.Location")));
			this.rad_File.Name = "rad_File";
			this.rad_File.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_File.RightToLeft")));
			this.rad_File.Size = ((System.Drawing.Size)(resources.GetObject("rad_File.Size")));
			this.rad_File.TabIndex = ((int)(resources.GetObject("rad_File.TabIndex")));
			this.rad_File.TabStop = true;
			this.rad_File.Text = resources.GetString("rad_File.Text");
			this.rad_File.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_File.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.rad_File, resources.GetString("rad_File.ToolTip"));
			this.rad_File.Visible = ((bool)(resources.GetObject("rad_File.Visible")));
			this.rad_File.Click += new System.EventHandler(this.rad_File_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.lab_Type);
			this.groupBox1.Controls.Add(this.pict_Icon);
			this.groupBox1.Controls.Add(this.txt_DisplayName);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.btn_Select);
			this.groupBox1.Controls.Add(this.txt_Path);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.tt_FileInfo.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// lab_Type
			// 
			this.lab_Type.AccessibleDescription = resources.GetString("lab_Type.AccessibleDescription");
			this.lab_Type.AccessibleName = resources.GetString("lab_Type.AccessibleName");
			this.lab_Type.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lab_Type.Anchor")));
			this.lab_Type.AutoSize = ((bool)(resources.GetObject("lab_Type.AutoSize")));
			this.lab_Type.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lab_Type.Dock")));
			this.lab_Type.Enabled = ((bool)(resources.GetObject("lab_Type.Enabled")));
			this.lab_Type.Font = ((System.Drawing.Font)(resources.GetObject("lab_Type.Font")));
			this.lab_Type.ForeColor = System.Drawing.Color.MediumBlue;
			this.lab_Type.Image = ((System.Drawing.Image)(resources.GetObject("lab_Type.Image")));
			this.lab_Type.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Type.ImageAlign")));
			this.lab_Type.ImageIndex = ((int)(resources.GetObject("lab_Type.ImageIndex")));
			this.lab_Type.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lab_Type.ImeMode")));
			this.lab_Type.Location = ((System.Drawing.Point)(resources.GetObject("lab_Type.Location")));
			this.lab_Type.Name = "lab_Type";
			this.lab_Type.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lab_Type.RightToLeft")));
			this.lab_Type.Size = ((System.Drawing.Size)(resources.GetObject("lab_Type.Size")));
			this.lab_Type.TabIndex = ((int)(resources.GetObject("lab_Type.TabIndex")));
			this.lab_Type.Text = resources.GetString("lab_Type.Text");
			this.lab_Type.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Type.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.lab_Type, resources.GetString("lab_Type.ToolTip"));
			this.lab_Type.Visible = ((bool)(resources.GetObject("lab_Type.Visible")));
			// 
			// pict_Icon
			// 
			this.pict_Icon.AccessibleDescription = resources.GetString("pict_Icon.AccessibleDescription");
			this.pict_Icon.AccessibleName = resources.GetString("pict_Icon.AccessibleName");
			this.pict_Icon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pict_Icon.Anchor")));
			this.pict_Icon.BackColor = System.Drawing.Color.White;
			this.pict_Icon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pict_Icon.BackgroundImage")));
			this.pict_Icon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pict_Icon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pict_Icon.Dock")));
			this.pict_Icon.Enabled = ((bool)(resources.GetObject("pict_Icon.Enabled")));
			this.pict_Icon.Font = ((System.Drawing.Font)(resources.GetObject("pict_Icon.Font")));
			this.pict_Icon.Image = ((System.Drawing.Image)(resources.GetObject("pict_Icon.Image")));
			this.pict_Icon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pict_Icon.ImeMode")));
			this.pict_Icon.Location = ((System.Drawing.Point)(resources.GetObject("pict_Icon.Location")));
			this.pict_Icon.Name = "pict_Icon";
			this.pict_Icon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pict_Icon.RightToLeft")));
			this.pict_Icon.Size = ((System.Drawing.Size)(resources.GetObject("pict_Icon.Size")));
			this.pict_Icon.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pict_Icon.SizeMode")));
			this.pict_Icon.TabIndex = ((int)(resources.GetObject("pict_Icon.TabIndex")));
			this.pict_Icon.TabStop = false;
			this.pict_Icon.Text = resources.GetString("pict_Icon.Text");
			this.tt_FileInfo.SetToolTip(this.pict_Icon, resources.GetString("pict_Icon.ToolTip"));
			this.pict_Icon.Visible = ((bool)(resources.GetObject("pict_Icon.Visible")));
			// 
			// txt_DisplayName
			// 
			this.txt_DisplayName.AccessibleDescription = resources.GetString("txt_DisplayName.AccessibleDescription");
			this.txt_DisplayName.AccessibleName = resources.GetString("txt_DisplayName.AccessibleName");
			this.txt_DisplayName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txt_DisplayName.Anchor")));
			this.txt_DisplayName.AutoSize = ((bool)(resources.GetObject("txt_DisplayName.AutoSize")));
			this.txt_DisplayName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txt_DisplayName.BackgroundImage")));
			this.txt_DisplayName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txt_DisplayName.Dock")));
			this.txt_DisplayName.Enabled = ((bool)(resources.GetObject("txt_DisplayName.Enabled")));
			this.txt_DisplayName.Font = ((System.Drawing.Font)(resources.GetObject("txt_DisplayName.Font")));
			this.txt_DisplayName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txt_DisplayName.ImeMode")));
			this.txt_DisplayName.Location = ((System.Drawing.Point)(resources.GetObject("txt_DisplayName.Location")));
			this.txt_DisplayName.MaxLength = ((int)(resources.GetObject("txt_DisplayName.MaxLength")));
			this.txt_DisplayName.Multiline = ((bool)(resources.GetObject("txt_DisplayName.Multiline")));
			this.txt_DisplayName.Name = "txt_DisplayName";
			this.txt_DisplayName.PasswordChar = ((char)(resources.GetObject("txt_DisplayName.PasswordChar")));
			this.txt_DisplayName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txt_DisplayName.RightToLeft")));
			this.txt_DisplayName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txt_DisplayName.ScrollBars")));
			this.txt_DisplayName.Size = ((System.Drawing.Size)(resources.GetObject("txt_DisplayName.Size")));
			this.txt_DisplayName.TabIndex = ((int)(resources.GetObject("txt_DisplayName.TabIndex")));
			this.txt_DisplayName.Text = resources.GetString("txt_DisplayName.Text");
			this.txt_DisplayName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txt_DisplayName.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.txt_DisplayName, resources.GetString("txt_DisplayName.ToolTip"));
			this.txt_DisplayName.Visible = ((bool)(resources.GetObject("txt_DisplayName.Visible")));
			this.txt_DisplayName.WordWrap = ((bool)(resources.GetObject("txt_DisplayName.WordWrap")));
			this.txt_DisplayName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_DisplayName_KeyPress);
			// 
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// btn_Select
			// 
			this.btn_Select.AccessibleDescription = resources.GetString("btn_Select.AccessibleDescription");
			this.btn_Select.AccessibleName = resources.GetString("btn_Select.AccessibleName");
			this.btn_Select.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Select.Anchor")));
			this.btn_Select.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Select.BackgroundImage")));
			this.btn_Select.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Select.Dock")));
			this.btn_Select.Enabled = ((bool)(resources.GetObject("btn_Select.Enabled")));
			this.btn_Select.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Select.FlatStyle")));
			this.btn_Select.Font = ((System.Drawing.Font)(resources.GetObject("btn_Select.Font")));
			this.btn_Select.Image = ((System.Drawing.Image)(resources.GetObject("btn_Select.Image")));
			this.btn_Select.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Select.ImageAlign")));
			this.btn_Select.ImageIndex = ((int)(resources.GetObject("btn_Select.ImageIndex")));
			this.btn_Select.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Select.ImeMode")));
			this.btn_Select.Location = ((System.Drawing.Point)(resources.GetObject("btn_Select.Location")));
			this.btn_Select.Name = "btn_Select";
			this.btn_Select.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Select.RightToLeft")));
			this.btn_Select.Size = ((System.Drawing.Size)(resources.GetObject("btn_Select.Size")));
			this.btn_Select.TabIndex = ((int)(resources.GetObject("btn_Select.TabIndex")));
			this.btn_Select.Text = resources.GetString("btn_Select.Text");
			this.btn_Select.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Select.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.btn_Select, resources.GetString("btn_Select.ToolTip"));
			this.btn_Select.Visible = ((bool)(resources.GetObject("btn_Select.Visible")));
			this.btn_Select.Click += new System.EventHandler(this.btn_Select_Click);
			// 
			// txt_Path
			// 
			this.txt_Path.AccessibleDescription = resources.GetString("txt_Path.AccessibleDescription");
			this.txt_Path.AccessibleName = resources.GetString("txt_Path.AccessibleName");
			this.txt_Path.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txt_Path.Anchor")));
			this.txt_Path.AutoSize = ((bool)(resources.GetObject("txt_Path.AutoSize")));
			this.txt_Path.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txt_Path.BackgroundImage")));
			this.txt_Path.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txt_Path.Dock")));
			this.txt_Path.Enabled = ((bool)(resources.GetObject("txt_Path.Enabled")));
			this.txt_Path.Font = ((System.Drawing.Font)(resources.GetObject("txt_Path.Font")));
			this.txt_Path.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txt_Path.ImeMode")));
			this.txt_Path.Location = ((System.Drawing.Point)(resources.GetObject("txt_Path.Location")));
			this.txt_Path.MaxLength = ((int)(resources.GetObject("txt_Path.MaxLength")));
			this.txt_Path.Multiline = ((bool)(resources.GetObject("txt_Path.Multiline")));
			this.txt_Path.Name = "txt_Path";
			this.txt_Path.PasswordChar = ((char)(resources.GetObject("txt_Path.PasswordChar")));
			this.txt_Path.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txt_Path.RightToLeft")));
			this.txt_Path.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txt_Path.ScrollBars")));
			this.txt_Path.Size = ((System.Drawing.Size)(resources.GetObject("txt_Path.Size")));
			this.txt_Path.TabIndex = ((int)(resources.GetObject("txt_Path.TabIndex")));
			this.txt_Path.Text = resources.GetString("txt_Path.Text");
			this.txt_Path.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txt_Path.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.txt_Path, resources.GetString("txt_Path.ToolTip"));
			this.txt_Path.Visible = ((bool)(resources.GetObject("txt_Path.Visible")));
			this.txt_Path.WordWrap = ((bool)(resources.GetObject("txt_Path.WordWrap")));
			this.txt_Path.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Path_KeyPress);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// tab_Descr
			// 
			this.tab_Descr.AccessibleDescription = resources.GetString("tab_Descr.AccessibleDescription");
			this.tab_Descr.AccessibleName = resources.GetString("tab_Descr.AccessibleName");
			this.tab_Descr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tab_Descr.Anchor")));
			this.tab_Descr.AutoScroll = ((bool)(resources.GetObject("tab_Descr.AutoScroll")));
			this.tab_Descr.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tab_Descr.AutoScrollMargin")));
			this.tab_Descr.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tab_Descr.AutoScrollMinSize")));
			this.tab_Descr.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tab_Descr.BackgroundImage")));
			this.tab_Descr.Controls.Add(this.ctrl_Notes);
			this.tab_Descr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tab_Descr.Dock")));
			this.tab_Descr.Enabled = ((bool)(resources.GetObject("tab_Descr.Enabled")));
			this.tab_Descr.Font = ((System.Drawing.Font)(resources.GetObject("tab_Descr.Font")));
			this.tab_Descr.ImageIndex = ((int)(resources.GetObject("tab_Descr.ImageIndex")));
			this.tab_Descr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tab_Descr.ImeMode")));
			this.tab_Descr.Location = ((System.Drawing.Point)(resources.GetObject("tab_Descr.Location")));
			this.tab_Descr.Name = "tab_Descr";
			this.tab_Descr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tab_Descr.RightToLeft")));
			this.tab_Descr.Size = ((System.Drawing.Size)(resources.GetObject("tab_Descr.Size")));
			this.tab_Descr.TabIndex = ((int)(resources.GetObject("tab_Descr.TabIndex")));
			this.tab_Descr.Text = resources.GetString("tab_Descr.Text");
			this.tt_FileInfo.SetToolTip(this.tab_Descr, resources.GetString("tab_Descr.ToolTip"));
			this.tab_Descr.ToolTipText = resources.GetString("tab_Descr.ToolTipText");
			this.tab_Descr.Visible = ((bool)(resources.GetObject("tab_Descr.Visible")));
			// 
			// ctrl_Notes
			// 
			this.ctrl_Notes.AccessibleDescription = resources.GetString("ctrl_Notes.AccessibleDescription");
			this.ctrl_Notes.AccessibleName = resources.GetString("ctrl_Notes.AccessibleName");
			this.ctrl_Notes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ctrl_Notes.Anchor")));
			this.ctrl_Notes.AutoScroll = ((bool)(resources.GetObject("ctrl_Notes.AutoScroll")));
			this.ctrl_Notes.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ctrl_Notes.AutoScrollMargin")));
			this.ctrl_Notes.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ctrl_Notes.AutoScrollMinSize")));
			this.ctrl_Notes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrl_Notes.BackgroundImage")));
			this.ctrl_Notes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ctrl_Notes.Dock")));
			this.ctrl_Notes.Enabled = ((bool)(resources.GetObject("ctrl_Notes.Enabled")));
			this.ctrl_Notes.Font = ((System.Drawing.Font)(resources.GetObject("ctrl_Notes.Font")));
			this.ctrl_Notes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ctrl_Notes.ImeMode")));
			this.ctrl_Notes.Location = ((System.Drawing.Point)(resources.GetObject("ctrl_Notes.Location")));
			this.ctrl_Notes.Name = "ctrl_Notes";
			this.ctrl_Notes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctrl_Notes.RightToLeft")));
			this.ctrl_Notes.RTFText = new byte[] {
				123,
				92,
				114,
				116,
				102,
				49,
				92,
				97,
				110,
				115,
				105,
				92,
				97,
				110,
				115,
				105,
				99,
				112,
				103,
				49,
				50,
				53,
				49,
				92,
				100,
				101,
				102,
				102,
				48,
				92,
				100,
				101,
				102,
				108,
				97,
				110,
				103,
				49,
				48,
				52,
				57,
				123,
				92,
				102,
				111,
				110,
				116,
				116,
				98,
				108,
				123,
				92,
				102,
				48,
				92,
				102,
				110,
				105,
				108,
				92,
				102,
				99,
				104,
				97,
				114,
				115,
				101,
				116,
				50,
				48,
				52,
				32,
				77,
				105,
				99,
				114,
				111,
				115,
				111,
				102,
				116,
				32,
				83,
				97,
				110,
				115,
				32,
				83,
				101,
				114,
				105,
				102,
				59,
				125,
				125,
				13,
				10,
				123,
				92,
				42,
				92,
				103,
				101,
				110,
				101,
				114,
				97,
				116,
				111,
				114,
				32,
				82,
				105,
				99,
				104,
				101,
				100,
				50,
				48,
				32,
				53,
				46,
				52,
				48,
				46,
				49,
				49,
				46,
				50,
				50,
				49,
				48,
				59,
				125,
				92,
				118,
				105,
				101,
				119,
				107,
				105,
				110,
				100,
				52,
				92,
				117,
				99,
				49,
				92,
				112,
				97,
				114,
				100,
				92,
				102,
				48,
				92,
				102,
				115,
				49,
				55,
				92,
				112,
				97,
				114,
				13,
				10,
				125,
				13,
				10,
				0
			};
			this.ctrl_Notes.Size = ((System.Drawing.Size)(resources.GetObject("ctrl_Notes.Size")));
			this.ctrl_Notes.TabIndex = ((int)(resources.GetObject("ctrl_Notes.TabIndex")));
			this.ctrl_Notes.TextWasChanged = false;
			this.tt_FileInfo.SetToolTip(this.ctrl_Notes, resources.GetString("ctrl_Notes.ToolTip"));
			this.ctrl_Notes.Visible = ((bool)(resources.GetObject("ctrl_Notes.Visible")));
			// 
			// tab_Preview
			// 
			this.tab_Preview.AccessibleDescription = resources.GetString("tab_Preview.AccessibleDescription");
			this.tab_Preview.AccessibleName = resources.GetString("tab_Preview.AccessibleName");
			this.tab_Preview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tab_Preview.Anchor")));
			this.tab_Preview.AutoScroll = ((bool)(resources.GetObject("tab_Preview.AutoScroll")));
			this.tab_Preview.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tab_Preview.AutoScrollMargin")));
			this.tab_Preview.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tab_Preview.AutoScrollMinSize")));
			this.tab_Preview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tab_Preview.BackgroundImage")));
			this.tab_Preview.Controls.Add(this.panel_Preview);
			this.tab_Preview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tab_Preview.Dock")));
			this.tab_Preview.Enabled = ((bool)(resources.GetObject("tab_Preview.Enabled")));
			this.tab_Preview.Font = ((System.Drawing.Font)(resources.GetObject("tab_Preview.Font")));
			this.tab_Preview.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tab_Preview.ImageIndex = ((int)(resources.GetObject("tab_Preview.ImageIndex")));
			this.tab_Preview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tab_Preview.ImeMode")));
			this.tab_Preview.Location = ((System.Drawing.Point)(resources.GetObject("tab_Preview.Location")));
			this.tab_Preview.Name = "tab_Preview";
			this.tab_Preview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tab_Preview.RightToLeft")));
			this.tab_Preview.Size = ((System.Drawing.Size)(resources.GetObject("tab_Preview.Size")));
			this.tab_Preview.TabIndex = ((int)(resources.GetObject("tab_Preview.TabIndex")));
			this.tab_Preview.Text = resources.GetString("tab_Preview.Text");
			this.tt_FileInfo.SetToolTip(this.tab_Preview, resources.GetString("tab_Preview.ToolTip"));
			this.tab_Preview.ToolTipText = resources.GetString("tab_Preview.ToolTipText");
			this.tab_Preview.Visible = ((bool)(resources.GetObject("tab_Preview.Visible")));
			// 
			// panel_Preview
			// 
			this.panel_Preview.AccessibleDescription = resources.GetString("panel_Preview.AccessibleDescription");
			this.panel_Preview.AccessibleName = resources.GetString("panel_Preview.AccessibleName");
			this.panel_Preview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel_Preview.Anchor")));
			this.panel_Preview.AutoScroll = ((bool)(resources.GetObject("panel_Preview.AutoScroll")));
			this.panel_Preview.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel_Preview.AutoScrollMargin")));
			this.panel_Preview.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel_Preview.AutoScrollMinSize")));
			this.panel_Preview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_Preview.BackgroundImage")));
			this.panel_Preview.Controls.Add(this.label_NoPreview);
			this.panel_Preview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_Preview.Dock")));
			this.panel_Preview.Enabled = ((bool)(resources.GetObject("panel_Preview.Enabled")));
			this.panel_Preview.Font = ((System.Drawing.Font)(resources.GetObject("panel_Preview.Font")));
			this.panel_Preview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_Preview.ImeMode")));
			this.panel_Preview.Location = ((System.Drawing.Point)(resources.GetObject("panel_Preview.Location")));
			this.panel_Preview.Name = "panel_Preview";
			this.panel_Preview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_Preview.RightToLeft")));
			this.panel_Preview.Size = ((System.Drawing.Size)(resources.GetObject("panel_Preview.Size")));
			this.panel_Preview.TabIndex = ((int)(resources.GetObject("panel_Preview.TabIndex")));
			this.panel_Preview.Text = resources.GetString("panel_Preview.Text");
			this.tt_FileInfo.SetToolTip(this.panel_Preview, resources.GetString("panel_Preview.ToolTip"));
			this.panel_Preview.Visible = ((bool)(resources.GetObject("panel_Preview.Visible")));
			// 
			// label_NoPreview
			// 
			this.label_NoPreview.AccessibleDescription = resources.GetString("label_NoPreview.AccessibleDescription");
			this.label_NoPreview.AccessibleName = resources.GetString("label_NoPreview.AccessibleName");
			this.label_NoPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_NoPreview.Anchor")));
			this.label_NoPreview.AutoSize = ((bool)(resources.GetObject("label_NoPreview.AutoSize")));
			this.label_NoPreview.BackColor = System.Drawing.Color.LightGray;
			this.label_NoPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_NoPreview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_NoPreview.Dock")));
			this.label_NoPreview.Enabled = ((bool)(resources.GetObject("label_NoPreview.Enabled")));
			this.label_NoPreview.Font = ((System.Drawing.Font)(resources.GetObject("label_NoPreview.Font")));
			this.label_NoPreview.Image = ((System.Drawing.Image)(resources.GetObject("label_NoPreview.Image")));
			this.label_NoPreview.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_NoPreview.ImageAlign")));
			this.label_NoPreview.ImageIndex = ((int)(resources.GetObject("label_NoPreview.ImageIndex")));
			this.label_NoPreview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_NoPreview.ImeMode")));
			this.label_NoPreview.Location = ((System.Drawing.Point)(resources.GetObject("label_NoPreview.Location")));
			this.label_NoPreview.Name = "label_NoPreview";
			this.label_NoPreview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_NoPreview.RightToLeft")));
			this.label_NoPreview.Size = ((System.Drawing.Size)(resources.GetObject("label_NoPreview.Size")));
			this.label_NoPreview.TabIndex = ((int)(resources.GetObject("label_NoPreview.TabIndex")));
			this.label_NoPreview.Text = resources.GetString("label_NoPreview.Text");
			this.label_NoPreview.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_NoPreview.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.label_NoPreview, resources.GetString("label_NoPreview.ToolTip"));
			this.label_NoPreview.Visible = ((bool)(resources.GetObject("label_NoPreview.Visible")));
			// 
			// il_Preview
			// 
			this.il_Preview.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.il_Preview.ImageSize = ((System.Drawing.Size)(resources.GetObject("il_Preview.ImageSize")));
			this.il_Preview.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Preview.ImageStream")));
			this.il_Preview.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btn_Save
			// 
			this.btn_Save.AccessibleDescription = resources.GetString("btn_Save.AccessibleDescription");
			this.btn_Save.AccessibleName = resources.GetString("btn_Save.AccessibleName");
			this.btn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Save.Anchor")));
			this.btn_Save.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Save.BackgroundImage")));
			this.btn_Save.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Save.Dock")));
			this.btn_Save.Enabled = ((bool)(resources.GetObject("btn_Save.Enabled")));
			this.btn_Save.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Save.FlatStyle")));
			this.btn_Save.Font = ((System.Drawing.Font)(resources.GetObject("btn_Save.Font")));
			this.btn_Save.Image = ((System.Drawing.Image)(resources.GetObject("btn_Save.Image")));
			this.btn_Save.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Save.ImageAlign")));
			this.btn_Save.ImageIndex = ((int)(resources.GetObject("btn_Save.ImageIndex")));
			this.btn_Save.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Save.ImeMode")));
			this.btn_Save.Location = ((System.Drawing.Point)(resources.GetObject("btn_Save.Location")));
			this.btn_Save.Name = "btn_Save";
			this.btn_Save.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Save.RightToLeft")));
			this.btn_Save.Size = ((System.Drawing.Size)(resources.GetObject("btn_Save.Size")));
			this.btn_Save.TabIndex = ((int)(resources.GetObject("btn_Save.TabIndex")));
			this.btn_Save.Text = resources.GetString("btn_Save.Text");
			this.btn_Save.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Save.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.btn_Save, resources.GetString("btn_Save.ToolTip"));
			this.btn_Save.Visible = ((bool)(resources.GetObject("btn_Save.Visible")));
			this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
			// 
			// btn_Close
			// 
			this.btn_Close.AccessibleDescription = resources.GetString("btn_Close.AccessibleDescription");
			this.btn_Close.AccessibleName = resources.GetString("btn_Close.AccessibleName");
			this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Close.Anchor")));
			this.btn_Close.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Close.BackgroundImage")));
			this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_Close.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Close.Dock")));
			this.btn_Close.Enabled = ((bool)(resources.GetObject("btn_Close.Enabled")));
			this.btn_Close.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Close.FlatStyle")));
			this.btn_Close.Font = ((System.Drawing.Font)(resources.GetObject("btn_Close.Font")));
			this.btn_Close.Image = ((System.Drawing.Image)(resources.GetObject("btn_Close.Image")));
			this.btn_Close.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Close.ImageAlign")));
			this.btn_Close.ImageIndex = ((int)(resources.GetObject("btn_Close.ImageIndex")));
			this.btn_Close.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Close.ImeMode")));
			this.btn_Close.Location = ((System.Drawing.Point)(resources.GetObject("btn_Close.Location")));
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Close.RightToLeft")));
			this.btn_Close.Size = ((System.Drawing.Size)(resources.GetObject("btn_Close.Size")));
			this.btn_Close.TabIndex = ((int)(resources.GetObject("btn_Close.TabIndex")));
			this.btn_Close.Text = resources.GetString("btn_Close.Text");
			this.btn_Close.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Close.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.btn_Close, resources.GetString("btn_Close.ToolTip"));
			this.btn_Close.Visible = ((bool)(resources.GetObject("btn_Close.Visible")));
			// 
			// btn_Escape
			// 
			this.btn_Escape.AccessibleDescription = resources.GetString("btn_Escape.AccessibleDescription");
			this.btn_Escape.AccessibleName = resources.GetString("btn_Escape.AccessibleName");
			this.btn_Escape.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Escape.Anchor")));
			this.btn_Escape.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Escape.BackgroundImage")));
			this.btn_Escape.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Escape.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Escape.Dock")));
			this.btn_Escape.Enabled = ((bool)(resources.GetObject("btn_Escape.Enabled")));
			this.btn_Escape.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Escape.FlatStyle")));
			this.btn_Escape.Font = ((System.Drawing.Font)(resources.GetObject("btn_Escape.Font")));
			this.btn_Escape.Image = ((System.Drawing.Image)(resources.GetObject("btn_Escape.Image")));
			this.btn_Escape.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Escape.ImageAlign")));
			this.btn_Escape.ImageIndex = ((int)(resources.GetObject("btn_Escape.ImageIndex")));
			this.btn_Escape.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Escape.ImeMode")));
			this.btn_Escape.Location = ((System.Drawing.Point)(resources.GetObject("btn_Escape.Location")));
			this.btn_Escape.Name = "btn_Escape";
			this.btn_Escape.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Escape.RightToLeft")));
			this.btn_Escape.Size = ((System.Drawing.Size)(resources.GetObject("btn_Escape.Size")));
			this.btn_Escape.TabIndex = ((int)(resources.GetObject("btn_Escape.TabIndex")));
			this.btn_Escape.Text = resources.GetString("btn_Escape.Text");
			this.btn_Escape.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Escape.TextAlign")));
			this.tt_FileInfo.SetToolTip(this.btn_Escape, resources.GetString("btn_Escape.ToolTip"));
			this.btn_Escape.Visible = ((bool)(resources.GetObject("btn_Escape.Visible")));
			// 
			// open_Dialog
			// 
			this.open_Dialog.Filter = resources.GetString("open_Dialog.Filter");
			this.open_Dialog.Title = resources.GetString("open_Dialog.Title");
			// 
			// FormFileInfo
			// 
			this.AcceptButton = this.btn_Close;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btn_Escape;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btn_Escape);
			this.Controls.Add(this.btn_Close);
			this.Controls.Add(this.btn_Save);
			this.Controls.Add(this.tab_FileInfo);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FormFileInfo";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.tt_FileInfo.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormFileInfo_Closing);
			this.Closed += new System.EventHandler(this.FormFileInfo_Closed);
			this.tab_FileInfo.ResumeLayout(false);
			this.tab_General.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tab_Descr.ResumeLayout(false);
			this.tab_Preview.ResumeLayout(false);
			this.panel_Preview.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Only an OK result changes the path; cancelling the dialog leaves the record and flags
		/// untouched.
		/// </summary>
		private void btn_Select_Click(object sender, System.EventArgs e)
		{
			DialogResult dialogResult = this.open_Dialog.ShowDialog();
			if(dialogResult==DialogResult.OK)
			{
				user_file.FileFullPath = this.open_Dialog.FileName;
				GetFileInfo();
				file_was_changed = true;
			}

		}//

		/// <summary>
		/// Reads the file at user_file.FileFullPath, fills the path, name, size, dates, icon and
		/// type controls, and copies size, extension and creation date into the record.
		/// </summary>
		public void GetFileInfo()
		{
			try
			{
				FileInfo fi = new FileInfo(user_file.FileFullPath);
				if (fi.Exists)
				{
					this.txt_Path.Text = user_file.FileFullPath;
					this.txt_DisplayName.Text = Path.GetFileNameWithoutExtension(user_file.FileFullPath);
					this.lab_Size.Text = GetSizeAsString(fi.Length);
					this.lab_Created.Text = fi.CreationTime.ToString();
					// The label shows the current time, but the record's FileAttachingDate is set
					// only by SaveFile, and only when it is still MinValue.
					this.lab_Attached.Text = System.DateTime.Now.ToString();

					// The length is kept as a float, so very large sizes lose precision in the
					// record and in GetSizeAsString.
					user_file.FileSize = (float) fi.Length;
					user_file.FileExtension = fi.Extension;
					user_file.FileCreationDate = fi.CreationTime;

					GetIcons();
					// A new file invalidates any loaded preview and marks the content as not yet
					// stored; closing the form then asks to save it.
					preview_loaded = false;
					file_change = true;
					file_was_changed = true;
				}
				else
				{
					// A missing file drops any content held in memory. Exceptions from reading
					// file info are swallowed and leave the controls unchanged.
					user_file.FileContent = null;
					ShowMessage.Warning(
						LocalManager.GetString("NotExistFile"),
						MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Called before each new preview and again after a failed load, which removes the hidden
		/// preview form.
		/// </summary>
		private void ClearMediaPanel()
		{
			// Only embedded preview forms are removed; label_NoPreview stays in the panel.
			for (int i=0; i<this.panel_Preview.Controls.Count; i++)
			{
				Form cur_form = this.panel_Preview.Controls[i] as Form;
				if (cur_form != null)
					panel_Preview.Controls.Remove(cur_form);
			}//for
			this.label_NoPreview.Visible = true;
		}//ClearMediaPanel()

		private void RefreshFileName()
		{
			// The path text box is taken as the source only in path-only mode. Editing it there
			// forces the preview to reload.
			if (user_file.FileSaveOnlyPath)
			{
				if (user_file.FileFullPath != this.txt_Path.Text) preview_loaded = false;
				user_file.FileFullPath = this.txt_Path.Text;
				// The extension is recomputed so the type lookup in LoadPreview matches the edited
				// path.
				user_file.FileExtension = Path.GetExtension(user_file.FileFullPath);
			}
		}//

		/// <summary>
		/// The type is only looked up while file_change is false. A file picked but not yet saved
		/// is always treated as unknown, so it gets a warning and no preview until it is saved.
		/// </summary>
		private void LoadPreview(bool from_path)
		{
			if (!file_change)
				type = GetSupposedType(user_file.FileExtension);
			else
				type = SupposedType.Unknown;

			// Reset before building a new preview so a form from an earlier file is never reused.
			form_preview = null;
			preview_loaded = false;
			ClearMediaPanel();
			if(type==SupposedType.Unknown)
			{
				if(file_change)
					ShowMessage.Warning(
						LocalManager.GetString("PictCannotBeShowed"),
						MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
			}
			else
			{
				if(type==SupposedType.Picture)
				{
					form_preview = new FormPicture();
					// A form must stop being top-level before it can be added to a panel's
					// Controls; WinForms refuses a top-level control there.
					form_preview.TopLevel = false;
					this.panel_Preview.Controls.Add(form_preview);
					form_preview.Dock = DockStyle.Fill;
					form_preview.FormBorderStyle = FormBorderStyle.None;
					form_preview.Show();
				}
				else if(type==SupposedType.Video || type==SupposedType.Audio)
				{
					form_preview = new FormVideo();
					// If the player is not activated, the method returns with the panel already
					// cleared and preview_loaded false, so the next visit to the tab tries again.
					if (!((FormVideo)form_preview).IsActivated)
					{
						preview_loaded = false;
						return;
					}
					//
					form_preview.TopLevel = false;
					this.panel_Preview.Controls.Add(form_preview);
					form_preview.Dock = DockStyle.Fill;
					form_preview.FormBorderStyle = FormBorderStyle.None;
					form_preview.Show();
				}
				// The preview stays hidden until loading succeeds, so a failed load only ever
				// shows the no-preview label.
				form_preview.Visible = false;

				string path = user_file.FileFullPath;
				// With from_path false the preview reads a temporary copy of the content stored in
				// the database, not the file on disk.
				if (!from_path) path = UserFile.GetTmpFileFromDB(user_file.FileGuid, path, user_file.FileSize);

				bool loaded = false;
				// Audio and video share FormVideo. Only the picture loader is also told whether
				// the path points to the original file.
				if(type==SupposedType.Picture)
					loaded = ((FormPicture)form_preview).LoadPicture(path, from_path);
				else
					loaded = ((FormVideo)form_preview).LoadFile(path);

				if(loaded) preview_loaded = true;

				// On failure the panel is cleared again, which removes the hidden form and leaves
				// the no-preview label showing.
				if(preview_loaded==false)
				{
					ClearMediaPanel();
				}
				else
				{
					this.label_NoPreview.Visible = false;
					form_preview.Visible = true;
				}
			}
		}//LoadPreview()

		/// <summary>
		/// Returns true only if the file decodes to a bitmap with positive width and height.
		/// </summary>
		public bool IsPicture(string FilePath)
		{
			bool result = false;
			try
			{
				Bitmap picture = new Bitmap(FilePath);
				// Any failure while decoding is reported as false.
				if(picture!=null && picture.Width>0 && picture.Height>0)
					result = true;
			}
			catch(System.Exception)
			{
			}
			return(result);
		}//

		/// <summary>
		/// The bytes are copied into a memory stream rewound to position 0 before decoding. A null
		/// array throws inside the try and gives false.
		/// </summary>
		public bool IsPicture(byte[] ByteArray)
		{
			bool result = false;
			try
			{
				MemoryStream memstrm = new MemoryStream();
				memstrm.Write(ByteArray, 0, ByteArray.Length);
				memstrm.Position = 0;
				Bitmap picture = (Bitmap)Image.FromStream(memstrm);
				if(picture!=null && picture.Width>0 && picture.Height>0)
					result = true;
			}
			catch(System.Exception)
			{
			}
			return(result);
		}//

		/// <summary>
		/// Copies the record into the controls, the reverse of the first part of SaveFile. It does
		/// not touch the change flags.
		/// </summary>
		public void FillForm()
		{
			this.lab_Attached.Text = user_file.FileAttachingDate.ToString();
			this.lab_Created.Text = user_file.FileCreationDate.ToString();
			this.ctrl_Notes.RTFText = user_file.FileDescription;
			this.txt_DisplayName.Text = user_file.FileDisplayName;
			this.txt_Path.Text = user_file.FileFullPath;
			this.pict_Icon.Image = user_file.FileIconLarge;
			this.icon_large = user_file.FileIconLarge;
			this.icon_little = user_file.FileIconLittle;
			// The radio buttons follow the stored save mode.
			if (user_file.FileSaveOnlyPath) this.rad_Path.Checked=true;
			else this.rad_File.Checked=true;
			this.lab_Size.Text = GetSizeAsString(user_file.FileSize);
			this.lab_Type.Text = user_file.FileType;
		}//FillForm()

		private string GetSizeAsString(float size)
		{
			string result = "";
			// Sizes are divided by 1000, not 1024. For example, 1234567 bytes gives 1234.567,
			// shown as "1 234.57 K" where the culture uses two decimals and a dot.
			float fsize = (float)size/1000;
			// The culture's NumberFormat may be read-only, and changing it would affect the whole
			// thread, so a writable clone gets the space group separator.
			NumberFormatInfo fi = (NumberFormatInfo)Thread.CurrentThread.CurrentUICulture.NumberFormat.Clone();
			fi.NumberGroupSeparator = " ";
			result = fsize.ToString("N",fi)+" K";
			return(result);
		}

		private void GetIcons()
		{
			SHFILEINFO shinfo = new SHFILEINFO();
			IntPtr res = SHGetFileInfo(user_file.FileFullPath, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), SHGFI_ICON | SHGFI_SMALLICON | SHGFI_TYPENAME);
			// ToBitmap turns the shell icon into a Bitmap that is kept in icon_little and later
			// saved with the record.
			icon_little = System.Drawing.Icon.FromHandle(shinfo.hIcon).ToBitmap();
			// SHGFI_LARGEICON is zero, so this second call differs only by leaving out
			// SHGFI_SMALLICON. The type name comes from this call.
			res = SHGetFileInfo(user_file.FileFullPath, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), SHGFI_ICON | SHGFI_LARGEICON | SHGFI_TYPENAME);
			icon_large = System.Drawing.Icon.FromHandle(shinfo.hIcon).ToBitmap();
			if (icon_large != null) pict_Icon.Image = icon_large;
			lab_Type.Text = shinfo.szTypeName;
		}//

		private void GetFileFromDB()
		{
			// Loads the stored record for the Guid passed to the constructor.
			user_file.GetFile();
		}

		/// <summary>
		/// Copies the controls into user_file, optionally reads the file content from disk, then
		/// calls the record's SaveFile and reports the outcome.
		/// </summary>
		private void SaveFile()
		{
			if(user_file==null) return;

			// MinValue marks a record that was never saved, so the attaching date is set once and
			// kept on later saves.
			if (user_file.FileAttachingDate == DateTime.MinValue)
				user_file.FileAttachingDate = System.DateTime.Now;
			user_file.FileDescription = this.ctrl_Notes.RTFText;
			user_file.FileDisplayName = this.txt_DisplayName.Text;
			// The path comes from the text box, so a path typed by hand is saved even in content
			// mode.
			user_file.FileFullPath = this.txt_Path.Text;
			user_file.FileIconLarge = icon_large;
			user_file.FileIconLittle = icon_little;
			user_file.FileType = this.lab_Type.Text;
			user_file.FileSaveOnlyPath = this.rad_Path.Checked;

			SL_ProgressBar prBar = null;
			bool saveContent = true;
			// Content is read from disk only for a newly chosen file in content mode. Otherwise
			// saveContent is false and the content already stored is kept.
			if (!user_file.FileSaveOnlyPath)
			{
				if (file_change)
				{
					if(!SaveContent())
					{
						// If reading the content fails, the form switches to path-only for the
						// next save.
						rad_Path.Checked = true;
					}
					else if (user_file.FileContent.Length > 10000000)
					{
						prBar = new SL_ProgressBar();
						prBar.Init(LocalManager.GetString("FileSaving"), user_file.FileContent.Length / 200000);
						prBar.Run();
					}
				}
				else saveContent = false;
			}

			short savingCode = 0;
			bool returnResult = user_file.SaveFile(out savingCode, saveContent);
			string messageString = "";
			// The progress bar is stopped before any message box so the two do not overlap.
			if (prBar != null) prBar.Stop();
			// A false return shows an error. Code 0 clears all change flags, code 1 only warns and
			// leaves them set so closing still prompts, and other codes show nothing.
			if (!returnResult)
			{
				messageString = LocalManager.GetString("FileCantBeSaved");
				ShowMessage.Error(messageString,MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
			}
			else if (savingCode == 0)
			{
				messageString = LocalManager.GetString("FileSaved");
				file_was_changed = false;
				ctrl_Notes.TextWasChanged = false;
				file_was_saved = true;
				ShowMessage.Info(
					messageString,
					MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
				if (file_change)
				{
					// Once saved, the file counts as stored, so the preview tab (index 2) can load
					// it from the database.
					file_change = false;
					if (tab_FileInfo.SelectedIndex == 2 && preview_loaded==false)
					{
						LoadPreview(user_file.FileSaveOnlyPath);
					}
				}
			}
			else if (savingCode == 1)
			{
				messageString = LocalManager.GetString("FileContentNotSaved");
				ShowMessage.Warning(messageString, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
			}
			GC.Collect();
			GC.Collect();
		}//

		/// <summary>
		/// Reads the whole file into user_file.FileContent and returns whether that worked. The
		/// content is nulled first, so any failure leaves none in memory.
		/// </summary>
		private bool SaveContent()
		{
			bool result = false;
			user_file.FileContent = null;
			if(!System.IO.File.Exists(user_file.FileFullPath))
			{
				ShowMessage.Error(
					LocalManager.GetString("FileNotExists"),
					MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
				return(false);
			}
			FileStream fileRead = null;
			try
			{
				fileRead = new System.IO.FileStream(
					user_file.FileFullPath, 
					FileMode.Open, 
					FileAccess.Read, 
					FileShare.Read);

				//проверка на большой размер файла
				string maxSizeString = "100 M";
				// The limit is 100,000,000 bytes, shown to the user as "100 M". Below it, the cast
				// to int at the next lines cannot overflow.
				if (fileRead.Length > 100000000)
				{
					string oversizeString = String.Format(
						LocalManager.GetString("FileTooBig"),
						maxSizeString);
					ShowMessage.Warning(
						oversizeString,
						MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
					return (false);
				}

				fileRead.Position = 0;
				byte[] bytes = new byte[(int)fileRead.Length];
				fileRead.Read(bytes, 0, (int)fileRead.Length);
				if(bytes!=null)
				{
					this.user_file.FileContent = bytes;
					result = true;
					bytes = null;
				}
			}
			catch(System.OutOfMemoryException)
			{
				string inString = LocalManager.GetString("NotEnoughMemory");
				inString += "\n";
				inString += LocalManager.GetString("ResetOnlyPathFlag");
				
				ShowMessage.Warning(
					inString,
					MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
			}
			catch(System.Exception exept)
			{
				string exepstring = exept.Message;
			}
			finally
			{
				// The stream is closed on every path, including the early return for an oversized
				// file.
				if(fileRead!=null) fileRead.Close();
			}
			return(result);
		}//

		#region Обработчики событий объектов формы

		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			this.SaveFile();
		}//

		/// <summary>
		/// For string bindings, a null value becomes an empty string.
		/// </summary>
		private void bn_Format(object sender, System.Windows.Forms.ConvertEventArgs e)
		{
			if(e.DesiredType==typeof(System.String))
				if(e.Value==null) e.Value = "";
		}//

		private void rad_File_Click(object sender, System.EventArgs e)
		{
			user_file.FileSaveOnlyPath = false;
			file_was_changed = true;
			// Switching back to content mode rereads the file, which also resets the display name
			// to the file name.
			GetFileInfo();
		}

		private void rad_Path_Click(object sender, System.EventArgs e)
		{
			// Path-only mode drops any content held in memory.
			user_file.FileContent = null;
			// The path typed in the box becomes the record's path when switching to path-only
			// mode.
			user_file.FileFullPath = this.txt_Path.Text;
			user_file.FileSaveOnlyPath = true;
			file_was_changed = true;
		}
		#endregion Обработчики событий объектов формы

		/// <summary>
		/// Maps an extension to a preview type through a fixed table that is rebuilt on each call.
		/// The extension is lowercased first, so ".JPG" becomes ".jpg" and gives Picture.
		/// </summary>
		public static SupposedType GetSupposedType(string extension)
		{
			SupposedType type = SupposedType.Unknown;
			extension = extension.ToLower();
			Hashtable table = new Hashtable();
			table.Add(".avi","video");
			table.Add(".qt","video");
			table.Add(".mov","video");
			table.Add(".mpg","video");
			table.Add(".mpeg","video");
			table.Add(".m1v","video");
			table.Add(".wav","sound");
			table.Add(".mpa","sound");
			table.Add(".mp2","sound");
			table.Add(".mp3","sound");
			table.Add(".au","sound");
			table.Add(".aif","sound");
			table.Add(".aiff","sound");
			table.Add(".snd","sound");
			table.Add(".rmi","sound");
			table.Add(".mid","sound");
			table.Add(".midi","sound");
			table.Add(".jpg","picture");
			table.Add(".jpeg","picture");
			table.Add(".gif","picture");
			table.Add(".bmp","picture");
			table.Add(".png","picture");
			// A missing extension makes the lookup return null, which matches no case and stays
			// unknown. Every unknown result shows a warning.
			switch((string)table[extension])
			{
				case "picture":	type = SupposedType.Picture;	break;
				case "video":	type = SupposedType.Video;		break;
				case "sound":	type = SupposedType.Audio;		break;
			}
			if(type==SupposedType.Unknown)
				ShowMessage.Warning(
					LocalManager.GetString("UnknowFileType"),
					MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
			return(type);
		}//

		private void tab_FileInfo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 2 is the preview tab, the third page added to tab_FileInfo.
			if(tab_FileInfo.SelectedIndex == 2)
			{
				RefreshFileName();
				// Once a preview loads, later visits to the tab reuse it until preview_loaded is
				// reset by a new file or an edited path.
				if(preview_loaded==false)
					LoadPreview(user_file.FileSaveOnlyPath);
			}
		}//

		private void FormFileInfo_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The preview form is closed before the unsaved-changes prompt. Its resources are
			// released after the form has closed.
			if (form_preview != null)
				form_preview.Close();

			// Yes saves and then continues closing. No closes without saving.
			if (file_was_changed || ctrl_Notes.TextWasChanged)
			{
				DialogResult result = ShowMessage.Warning(
					LocalManager.GetString("FileInfoWasChanged"), 
					MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1);

				if (result == DialogResult.Yes) SaveFile();
				else if (result == DialogResult.Cancel) this.DialogResult = DialogResult.None;
			}
			else if (file_was_saved && !file_was_changed) this.DialogResult = DialogResult.OK;
		}//

		/// <summary>
		/// Marks the record as changed so that closing asks whether to save.
		/// </summary>
		private void FileInfo_Was_Changed(object sender, System.EventArgs e)
		{
			file_was_changed = true;
		}//

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
		}//

		private void txt_Path_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Every key press sets the flag, even one that leaves the text unchanged.
			file_was_changed = true;
		}//

		private void txt_DisplayName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			file_was_changed = true;
		}//

		/// <summary>
		/// Releases the resources of whichever preview type was embedded once the dialog has fully
		/// closed.
		/// </summary>
		private void FormFileInfo_Closed(object sender, System.EventArgs e)
		{
			if (form_preview != null)
			{
				FormPicture fp = form_preview as FormPicture;
				FormVideo fv = form_preview as FormVideo;
				if(fp!=null) fp.ClearResources();
				else if(fv!=null) fv.ClearResources();
			}
		}//
	}//FormFileInfo
}//ControlFiles
