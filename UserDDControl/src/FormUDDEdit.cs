/*
 * A dialog for defining a field: the user enters its name and picks one of eight value types, and
 * the matching settings form is embedded below the choice. Each radio's CheckedChanged handler
 * creates or reuses that type's object, builds its settings form around it, and hands it to
 * RadioChecked. RadioChecked shows the form in panel_Details and records it as embedded_form. The
 * editing constructor stores a given object in its type field and checks its radio, which embeds
 * the form at once. On OK, the embedded form must pass CheckFormValidity before the checked type's
 * object is copied into type_object, which GetObject returns once the dialog has closed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using UserDDControl;
using System.Resources;
using System.Threading;

namespace UserDDControl
{
	/// <summary>
	/// Summary description for FormUDDEdit.
	/// </summary>
	public class FormUDDEdit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lab_InputName;
		private System.Windows.Forms.TextBox txt_FieldName;
		private System.Windows.Forms.GroupBox group_Types;
		/// <summary>
		/// Stays null until OK succeeds, so a cancelled or closed dialog yields null from
		/// GetObject.
		/// </summary>
		object type_object;
		/// <summary>
		/// One slot per type. Objects stay here while the user switches types, but only the one for
		/// the radio checked at OK is returned.
		/// </summary>
		ListType list_object;
		FileType file_object;
		CharType char_object;
		DateTimeType datetime_object;
		BoolType bool_object;
		FloatType float_object;
		IntType int_object;
		StringType string_object;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Panel panel_Details;
		private System.Windows.Forms.RadioButton rad_ListType;
		private System.Windows.Forms.RadioButton rad_CharType;
		private System.Windows.Forms.RadioButton rad_DateTimeType;
		private System.Windows.Forms.RadioButton rad_BoolType;
		private System.Windows.Forms.RadioButton rad_FloatType;
		private System.Windows.Forms.RadioButton rad_IntType;
		private System.Windows.Forms.RadioButton rad_StringType;
		/// <summary>
		/// The settings form now in panel_Details. It is null until a radio has been checked, and
		/// while it is null OK does nothing.
		/// </summary>
		ITypeForm embedded_form;
		bool is_new;
		private System.Windows.Forms.RadioButton rad_FileType;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// This constructor leaves every radio unchecked, so no settings panel is embedded until
		/// the user picks a type.
		/// </summary>
		public FormUDDEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}
		//Konstruktor dla edycji
		public FormUDDEdit(object TypeObject) 
		{
			// The UI culture must be set before InitializeComponent, because the ResourceManager
			// there loads the localized texts and layout for the current UI culture.
			System.Threading.Thread.CurrentThread.CurrentUICulture=CommonLibrary.LocalManager.CurrentCulture;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// A null argument is treated as a new field and starts on the string type with default
			// settings.
			if(TypeObject==null)
			{
				string_object=new StringType();
				// Checking a radio here fires its CheckedChanged handler, which embeds the
				// settings form for that type.
				rad_StringType.Checked=true;
			}
			else
			{
				// Matching is by the runtime type's short name. A name that matches no case leaves
				// every radio unchecked and no settings panel embedded.
				switch(TypeObject.GetType().Name)
				{
					case "StringType":
					{
						// The caller's instance is kept rather than copied, so OK returns that
						// same reference if the type is not changed.
						string_object=(StringType)TypeObject;
						rad_StringType.Checked=true;
						break;
					}
					case "BoolType":
					{
						bool_object=(BoolType)TypeObject;
						rad_BoolType.Checked=true;
						break;
					}
					case "CharType":
					{
						char_object=(CharType)TypeObject;
						rad_CharType.Checked=true;
						break;
					}
					case "DateTimeType":
					{
						datetime_object=(DateTimeType)TypeObject;
						rad_DateTimeType.Checked=true;
						break;
					}
					case "FileType":
					{
						file_object=(FileType)TypeObject;
						rad_FileType.Checked=true;
						break;
					}
					case "FloatType":
					{
						float_object=(FloatType)TypeObject;
						rad_FloatType.Checked=true;
						break;
					}
					case "IntType":
					{
						int_object=(IntType)TypeObject;
						rad_IntType.Checked=true;
						break;
					}
					case "ListType":
					{
						list_object=(ListType)TypeObject;
						rad_ListType.Checked=true;
						break;
					}
				}
			}

		}
#region Properties
		/// <summary>
		/// Reads and writes the text box directly. Set it after construction to show an existing
		/// name.
		/// </summary>
		public string FieldName
		{
			get
			{
				return txt_FieldName.Text;
			}
			set
			{
				txt_FieldName.Text=value;
			}
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Returns null until OK has been confirmed with valid settings. Cancel never sets it.
		/// </summary>
		public object GetObject()
		{
			// When a type object was passed in and its type was kept, this is that same instance.
			return type_object;
		}

		#endregion

		#region Private Methods
		/// <summary>
		/// Searches depth-first and returns the first control with the given name, or null if none
		/// matches.
		/// </summary>
		private Control FindControl(Control where, string ControlName) 
		{
			// If no child matches, the result stays null. The control passed as where is never
			// compared itself.
			Control theControl = null;

		// Let's look in your children first, if any.
		foreach (Control c in where.Controls) 
		{
			if (c.Name == ControlName) 
			{
				theControl = c;
				break;  // You've found it. That's all you need to look for.
			} 
			else 
				if (c.Controls.Count > 0) 
				{
					// Recursion happens before later siblings are checked. With children A, which
					// holds a descendant named n, and B, which is itself named n, the descendant
					// inside A is returned.
					Control tc = null;
					tc = FindControl(c, ControlName);
					if (tc != null) return tc;
				}
		}
		return theControl;
	}

#endregion 
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing. The base class is disposed in
			// either case.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormUDDEdit));
			this.lab_InputName = new System.Windows.Forms.Label();
			this.txt_FieldName = new System.Windows.Forms.TextBox();
			this.group_Types = new System.Windows.Forms.GroupBox();
			this.rad_ListType = new System.Windows.Forms.RadioButton();
			this.rad_FileType = new System.Windows.Forms.RadioButton();
			this.rad_CharType = new System.Windows.Forms.RadioButton();
			this.rad_DateTimeType = new System.Windows.Forms.RadioButton();
			this.rad_BoolType = new System.Windows.Forms.RadioButton();
			this.rad_FloatType = new System.Windows.Forms.RadioButton();
			this.rad_IntType = new System.Windows.Forms.RadioButton();
			this.rad_StringType = new System.Windows.Forms.RadioButton();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.panel_Details = new System.Windows.Forms.Panel();
			this.group_Types.SuspendLayout();
			this.SuspendLayout();
			// 
			// lab_InputName
			// 
			this.lab_InputName.AccessibleDescription = resources.GetString("lab_InputName.AccessibleDescription");
			this.lab_InputName.AccessibleName = resources.GetString("lab_InputName.AccessibleName");
			this.lab_InputName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lab_InputName.Anchor")));
			this.lab_InputName.AutoSize = ((bool)(resources.GetObject("lab_InputName.AutoSize")));
			this.lab_InputName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lab_InputName.Dock")));
			this.lab_InputName.Enabled = ((bool)(resources.GetObject("lab_InputName.Enabled")));
			this.lab_InputName.Font = ((System.Drawing.Font)(resources.GetObject("lab_InputName.Font")));
			this.lab_InputName.Image = ((System.Drawing.Image)(resources.GetObject("lab_InputName.Image")));
			this.lab_InputName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_InputName.ImageAlign")));
			this.lab_InputName.ImageIndex = ((int)(resources.GetObject("lab_InputName.ImageIndex")));
			this.lab_InputName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lab_InputName.ImeMode")));
			this.lab_InputName.Location = ((System.Drawing.Point)(resources.GetObject("lab_InputName.Location")));
			this.lab_InputName.Name = "lab_InputName";
			this.lab_InputName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lab_InputName.RightToLeft")));
			this.lab_InputName.Size = ((System.Drawing.Size)(resources.GetObject("lab_InputName.Size")));
			this.lab_InputName.TabIndex = ((int)(resources.GetObject("lab_InputName.TabIndex")));
			this.lab_InputName.Text = resources.GetString("lab_InputName.Text");
			this.lab_InputName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_InputName.TextAlign")));
			this.lab_InputName.Visible = ((bool)(resources.GetObject("lab_InputName.Visible")));
			// 
			// txt_FieldName
			// 
			this.txt_FieldName.AccessibleDescription = resources.GetString("txt_FieldName.AccessibleDescription");
			this.txt_FieldName.AccessibleName = resources.GetString("txt_FieldName.AccessibleName");
			this.txt_FieldName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txt_FieldName.Anchor")));
			this.txt_FieldName.AutoSize = ((bool)(resources.GetObject("txt_FieldName.AutoSize")));
			this.txt_FieldName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txt_FieldName.BackgroundImage")));
			this.txt_FieldName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txt_FieldName.Dock")));
			this.txt_FieldName.Enabled = ((bool)(resources.GetObject("txt_FieldName.Enabled")));
			this.txt_FieldName.Font = ((System.Drawing.Font)(resources.GetObject("txt_FieldName.Font")));
			this.txt_FieldName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txt_FieldName.ImeMode")));
			this.txt_FieldName.Location = ((System.Drawing.Point)(resources.GetObject("txt_FieldName.Location")));
			this.txt_FieldName.MaxLength = ((int)(resources.GetObject("txt_FieldName.MaxLength")));
			this.txt_FieldName.Multiline = ((bool)(resources.GetObject("txt_FieldName.Multiline")));
			this.txt_FieldName.Name = "txt_FieldName";
			this.txt_FieldName.PasswordChar = ((char)(resources.GetObject("txt_FieldName.PasswordChar")));
			this.txt_FieldName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txt_FieldName.RightToLeft")));
			this.txt_FieldName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txt_FieldName.ScrollBars")));
			this.txt_FieldName.Size = ((System.Drawing.Size)(resources.GetObject("txt_FieldName.Size")));
			this.txt_FieldName.TabIndex = ((int)(resources.GetObject("txt_FieldName.TabIndex")));
			this.txt_FieldName.Text = resources.GetString("txt_FieldName.Text");
			this.txt_FieldName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txt_FieldName.TextAlign")));
			this.txt_FieldName.Visible = ((bool)(resources.GetObject("txt_FieldName.Visible")));
			this.txt_FieldName.WordWrap = ((bool)(resources.GetObject("txt_FieldName.WordWrap")));
			// 
			// group_Types
			// 
			this.group_Types.AccessibleDescription = resources.GetString("group_Types.AccessibleDescription");
			this.group_Types.AccessibleName = resources.GetString("group_Types.AccessibleName");
			this.group_Types.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("group_Types.Anchor")));
			this.group_Types.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("group_Types.BackgroundImage")));
			this.group_Types.Controls.Add(this.rad_ListType);
			this.group_Types.Controls.Add(this.rad_FileType);
			this.group_Types.Controls.Add(this.rad_CharType);
			this.group_Types.Controls.Add(this.rad_DateTimeType);
			this.group_Types.Controls.Add(this.rad_BoolType);
			this.group_Types.Controls.Add(this.rad_FloatType);
			this.group_Types.Controls.Add(this.rad_IntType);
			this.group_Types.Controls.Add(this.rad_StringType);
			this.group_Types.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("group_Types.Dock")));
			this.group_Types.Enabled = ((bool)(resources.GetObject("group_Types.Enabled")));
			this.group_Types.Font = ((System.Drawing.Font)(resources.GetObject("group_Types.Font")));
			this.group_Types.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("group_Types.ImeMode")));
			this.group_Types.Location = ((System.Drawing.Point)(resources.GetObject("group_Types.Location")));
			this.group_Types.Name = "group_Types";
			this.group_Types.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("group_Types.RightToLeft")));
			this.group_Types.Size = ((System.Drawing.Size)(resources.GetObject("group_Types.Size")));
			this.group_Types.TabIndex = ((int)(resources.GetObject("group_Types.TabIndex")));
			this.group_Types.TabStop = false;
			this.group_Types.Text = resources.GetString("group_Types.Text");
			this.group_Types.Visible = ((bool)(resources.GetObject("group_Types.Visible")));
			// 
			// rad_ListType
			// 
			this.rad_ListType.AccessibleDescription = resources.GetString("rad_ListType.AccessibleDescription");
			this.rad_ListType.AccessibleName = resources.GetString("rad_ListType.AccessibleName");
			this.rad_ListType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_ListType.Anchor")));
			this.rad_ListType.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_ListType.Appearance")));
			this.rad_ListType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_ListType.BackgroundImage")));
			this.rad_ListType.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_ListType.CheckAlign")));
			this.rad_ListType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_ListType.Dock")));
			this.rad_ListType.Enabled = ((bool)(resources.GetObject("rad_ListType.Enabled")));
			this.rad_ListType.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_ListType.FlatStyle")));
			this.rad_ListType.Font = ((System.Drawing.Font)(resources.GetObject("rad_ListType.Font")));
			this.rad_ListType.Image = ((System.Drawing.Image)(resources.GetObject("rad_ListType.Image")));
			this.rad_ListType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_ListType.ImageAlign")));
			this.rad_ListType.ImageIndex = ((int)(resources.GetObject("rad_ListType.ImageIndex")));
			this.rad_ListType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_ListType.ImeMode")));
			this.rad_ListType.Location = ((System.Drawing.Point)(resources.GetObject("rad_ListType.Location")));
			this.rad_ListType.Name = "rad_ListType";
			this.rad_ListType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_ListType.RightToLeft")));
			this.rad_ListType.Size = ((System.Drawing.Size)(resources.GetObject("rad_ListType.Size")));
			this.rad_ListType.TabIndex = ((int)(resources.GetObject("rad_ListType.TabIndex")));
			this.rad_ListType.Text = resources.GetString("rad_ListType.Text");
			this.rad_ListType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_ListType.TextAlign")));
			this.rad_ListType.Visible = ((bool)(resources.GetObject("rad_ListType.Visible")));
			this.rad_ListType.CheckedChanged += new System.EventHandler(this.rad_ListType_CheckedChanged);
			// 
			// rad_CharType
			// 
			this.rad_CharType.AccessibleDescription = resources.GetString("rad_CharType.AccessibleDescription");
			this.rad_CharType.AccessibleName = resources.GetString("rad_CharType.AccessibleName");
			this.rad_CharType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_CharType.Anchor")));
			this.rad_CharType.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_CharType.Appearance")));
			this.rad_CharType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_CharType.BackgroundImage")));
			this.rad_CharType.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_CharType.CheckAlign")));
			this.rad_CharType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_CharType.Dock")));
			this.rad_CharType.Enabled = ((bool)(resources.GetObject("rad_CharType.Enabled")));
			this.rad_CharType.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_CharType.FlatStyle")));
			this.rad_CharType.Font = ((System.Drawing.Font)(resources.GetObject("rad_CharType.Font")));
			this.rad_CharType.Image = ((System.Drawing.Image)(resources.GetObject("rad_CharType.Image")));
			this.rad_CharType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_CharType.ImageAlign")));
			this.rad_CharType.ImageIndex = ((int)(resources.GetObject("rad_CharType.ImageIndex")));
			this.rad_CharType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_CharType.ImeMode")));
			this.rad_CharType.Location = ((System.Drawing.Point)(resources.GetObject("rad_CharType.Location")));
			this.rad_CharType.Name = "rad_CharType";
			this.rad_CharType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_CharType.RightToLeft")));
			this.rad_CharType.Size = ((System.Drawing.Size)(resources.GetObject("rad_CharType.Size")));
			this.rad_CharType.TabIndex = ((int)(resources.GetObject("rad_CharType.TabIndex")));
			this.rad_CharType.Text = resources.GetString("rad_CharType.Text");
			this.rad_CharType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_CharType.TextAlign")));
			this.rad_CharType.Visible = ((bool)(resources.GetObject("rad_CharType.Visible")));
			this.rad_CharType.CheckedChanged += new System.EventHandler(this.rad_CharType_CheckedChanged);
			// 
			// rad_DateTimeType
			// 
			this.rad_DateTimeType.AccessibleDescription = resources.GetString("rad_DateTimeType.AccessibleDescription");
			this.rad_DateTimeType.AccessibleName = resources.GetString("rad_DateTimeType.AccessibleName");
			this.rad_DateTimeType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_DateTimeType.Anchor")));
			this.rad_DateTimeType.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_DateTimeType.Appearance")));
			this.rad_DateTimeType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_DateTimeType.BackgroundImage")));
			this.rad_DateTimeType.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_DateTimeType.CheckAlign")));
			this.rad_DateTimeType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_DateTimeType.Dock")));
			this.rad_DateTimeType.Enabled = ((bool)(resources.GetObject("rad_DateTimeType.Enabled")));
			this.rad_DateTimeType.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_DateTimeType.FlatStyle")));
			this.rad_DateTimeType.Font = ((System.Drawing.Font)(resources.GetObject("rad_DateTimeType.Font")));
			this.rad_DateTimeType.Image = ((System.Drawing.Image)(resources.GetObject("rad_DateTimeType.Image")));
			this.rad_DateTimeType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_DateTimeType.ImageAlign")));
			this.rad_DateTimeType.ImageIndex = ((int)(resources.GetObject("rad_DateTimeType.ImageIndex")));
			this.rad_DateTimeType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_DateTimeType.ImeMode")));
			this.rad_DateTimeType.Location = ((System.Drawing.Point)(resources.GetObject("rad_DateTimeType.Location")));
			this.rad_DateTimeType.Name = "rad_DateTimeType";
			this.rad_DateTimeType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_DateTimeType.RightToLeft")));
			this.rad_DateTimeType.Size = ((System.Drawing.Size)(resources.GetObject("rad_DateTimeType.Size")));
			this.rad_DateTimeType.TabIndex = ((int)(resources.GetObject("rad_DateTimeType.TabIndex")));
			this.rad_DateTimeType.Text = resources.GetString("rad_DateTimeType.Text");
			this.rad_DateTimeType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_DateTimeType.TextAlign")));
			this.rad_DateTimeType.Visible = ((bool)(resources.GetObject("rad_DateTimeType.Visible")));
			this.rad_DateTimeType.CheckedChanged += new System.EventHandler(this.rad_DateTimeType_CheckedChanged);
			// 
			// rad_BoolType
			// 
			this.rad_BoolType.AccessibleDescription = resources.GetString("rad_BoolType.AccessibleDescription");
			this.rad_BoolType.AccessibleName = resources.GetString("rad_BoolType.AccessibleName");
			this.rad_BoolType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_BoolType.Anchor")));
			this.rad_BoolType.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_BoolType.Appearance")));
			this.rad_BoolType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_BoolType.BackgroundImage")));
			this.rad_BoolType.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_BoolType.CheckAlign")));
			this.rad_BoolType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_BoolType.Dock")));
			this.rad_BoolType.Enabled = ((bool)(resources.GetObject("rad_BoolType.Enabled")));
			this.rad_BoolType.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_BoolType.FlatStyle")));
			this.rad_BoolType.Font = ((System.Drawing.Font)(resources.GetObject("rad_BoolType.Font")));
			this.rad_BoolType.Image = ((System.Drawing.Image)(resources.GetObject("rad_BoolType.Image")));
			this.rad_BoolType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_BoolType.ImageAlign")));
			this.rad_BoolType.ImageIndex = ((int)(resources.GetObject("rad_BoolType.ImageIndex")));
			this.rad_BoolType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_BoolType.ImeMode")));
			this.rad_BoolType.Location = ((System.Drawing.Point)(resources.GetObject("rad_BoolType.Location")));
			this.rad_BoolType.Name = "rad_BoolType";
			this.rad_BoolType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_BoolType.RightToLeft")));
			this.rad_BoolType.Size = ((System.Drawing.Size)(resources.GetObject("rad_BoolType.Size")));
			this.rad_BoolType.TabIndex = ((int)(resources.GetObject("rad_BoolType.TabIndex")));
			this.rad_BoolType.Text = resources.GetString("rad_BoolType.Text");
			this.rad_BoolType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_BoolType.TextAlign")));
			this.rad_BoolType.Visible = ((bool)(resources.GetObject("rad_BoolType.Visible")));
			this.rad_BoolType.CheckedChanged += new System.EventHandler(this.rad_BoolType_CheckedChanged);
			// 
			// rad_FloatType
			// 
			this.rad_FloatType.AccessibleDescription = resources.GetString("rad_FloatType.AccessibleDescription");
			this.rad_FloatType.AccessibleName = resources.GetString("rad_FloatType.AccessibleName");
			this.rad_FloatType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_FloatType.Anchor")));
			this.rad_FloatType.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_FloatType.Appearance")));
			this.rad_FloatType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_FloatType.BackgroundImage")));
			this.rad_FloatType.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_FloatType.CheckAlign")));
			this.rad_FloatType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_FloatType.Dock")));
			this.rad_FloatType.Enabled = ((bool)(resources.GetObject("rad_FloatType.Enabled")));
			this.rad_FloatType.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_FloatType.FlatStyle")));
			this.rad_FloatType.Font = ((System.Drawing.Font)(resources.GetObject("rad_FloatType.Font")));
			this.rad_FloatType.Image = ((System.Drawing.Image)(resources.GetObject("rad_FloatType.Image")));
			this.rad_FloatType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_FloatType.ImageAlign")));
			this.rad_FloatType.ImageIndex = ((int)(resources.GetObject("rad_FloatType.ImageIndex")));
			this.rad_FloatType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_FloatType.ImeMode")));
			this.rad_FloatType.Location = ((System.Drawing.Point)(resources.GetObject("rad_FloatType.Location")));
			this.rad_FloatType.Name = "rad_FloatType";
			this.rad_FloatType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_FloatType.RightToLeft")));
			this.rad_FloatType.Size = ((System.Drawing.Size)(resources.GetObject("rad_FloatType.Size")));
			this.rad_FloatType.TabIndex = ((int)(resources.GetObject("rad_FloatType.TabIndex")));
			this.rad_FloatType.Text = resources.GetString("rad_FloatType.Text");
			this.rad_FloatType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_FloatType.TextAlign")));
			this.rad_FloatType.Visible = ((bool)(resources.GetObject("rad_FloatType.Visible")));
			this.rad_FloatType.CheckedChanged += new System.EventHandler(this.rad_FloatType_CheckedChanged);
			// 
			// rad_IntType
			// 
			this.rad_IntType.AccessibleDescription = resources.GetString("rad_IntType.AccessibleDescription");
			this.rad_IntType.AccessibleName = resources.GetString("rad_IntType.AccessibleName");
			this.rad_IntType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_IntType.Anchor")));
			this.rad_IntType.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_IntType.Appearance")));
			this.rad_IntType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_IntType.BackgroundImage")));
			this.rad_IntType.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_IntType.CheckAlign")));
			this.rad_IntType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_IntType.Dock")));
			this.rad_IntType.Enabled = ((bool)(resources.GetObject("rad_IntType.Enabled")));
			this.rad_IntType.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_IntType.FlatStyle")));
			this.rad_IntType.Font = ((System.Drawing.Font)(resources.GetObject("rad_IntType.Font")));
			this.rad_IntType.Image = ((System.Drawing.Image)(resources.GetObject("rad_IntType.Image")));
			this.rad_IntType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_IntType.ImageAlign")));
			this.rad_IntType.ImageIndex = ((int)(resources.GetObject("rad_IntType.ImageIndex")));
			this.rad_IntType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_IntType.ImeMode")));
			this.rad_IntType.Location = ((System.Drawing.Point)(resources.GetObject("rad_IntType.Location")));
			this.rad_IntType.Name = "rad_IntType";
			this.rad_IntType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_IntType.RightToLeft")));
			this.rad_IntType.Size = ((System.Drawing.Size)(resources.GetObject("rad_IntType.Size")));
			this.rad_IntType.TabIndex = ((int)(resources.GetObject("rad_IntType.TabIndex")));
			this.rad_IntType.Text = resources.GetString("rad_IntType.Text");
			this.rad_IntType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_IntType.TextAlign")));
			this.rad_IntType.Visible = ((bool)(resources.GetObject("rad_IntType.Visible")));
			this.rad_IntType.CheckedChanged += new System.EventHandler(this.rad_IntType_CheckedChanged);
			// 
			// rad_StringType
			// 
			this.rad_StringType.AccessibleDescription = resources.GetString("rad_StringType.AccessibleDescription");
			this.rad_StringType.AccessibleName = resources.GetString("rad_StringType.AccessibleName");
			this.rad_StringType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_StringType.Anchor")));
			this.rad_StringType.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_StringType.Appearance")));
			this.rad_StringType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_StringType.BackgroundImage")));
			this.rad_StringType.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_StringType.CheckAlign")));
			this.rad_StringType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_StringType.Dock")));
			this.rad_StringType.Enabled = ((bool)(resources.GetObject("rad_StringType.Enabled")));
			this.rad_StringType.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_StringType.FlatStyle")));
			this.rad_StringType.Font = ((System.Drawing.Font)(resources.GetObject("rad_StringType.Font")));
			this.rad_StringType.Image = ((System.Drawing.Image)(resources.GetObject("rad_StringType.Image")));
			this.rad_StringType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_StringType.ImageAlign")));
			this.rad_StringType.ImageIndex = ((int)(resources.GetObject("rad_StringType.ImageIndex")));
			this.rad_StringType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_StringType.ImeMode")));
			this.rad_StringType.Location = ((System.Drawing.Point)(resources.GetObject("rad_StringType.Location")));
			this.rad_StringType.Name = "rad_StringType";
			this.rad_StringType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_StringType.RightToLeft")));
			this.rad_StringType.Size = ((System.Drawing.Size)(resources.GetObject("rad_StringType.Size")));
			this.rad_StringType.TabIndex = ((int)(resources.GetObject("rad_StringType.TabIndex")));
			this.rad_StringType.Text = resources.GetString("rad_StringType.Text");
			this.rad_StringType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_StringType.TextAlign")));
			this.rad_StringType.Visible = ((bool)(resources.GetObject("rad_StringType.Visible")));
			this.rad_StringType.CheckedChanged += new System.EventHandler(this.rsd_String_CheckedChanged);
			// 
			// btn_OK
			// 
			this.btn_OK.AccessibleDescription = resources.GetString("btn_OK.AccessibleDescription");
			this.btn_OK.AccessibleName = resources.GetString("btn_OK.AccessibleName");
			this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_OK.Anchor")));
			this.btn_OK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_OK.BackgroundImage")));
			this.btn_OK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_OK.Dock")));
			this.btn_OK.Enabled = ((bool)(resources.GetObject("btn_OK.Enabled")));
			this.btn_OK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_OK.FlatStyle")));
			this.btn_OK.Font = ((System.Drawing.Font)(resources.GetObject("btn_OK.Font")));
			this.btn_OK.Image = ((System.Drawing.Image)(resources.GetObject("btn_OK.Image")));
			this.btn_OK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_OK.ImageAlign")));
			this.btn_OK.ImageIndex = ((int)(resources.GetObject("btn_OK.ImageIndex")));
			this.btn_OK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_OK.ImeMode")));
			this.btn_OK.Location = ((System.Drawing.Point)(resources.GetObject("btn_OK.Location")));
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_OK.RightToLeft")));
			this.btn_OK.Size = ((System.Drawing.Size)(resources.GetObject("btn_OK.Size")));
			this.btn_OK.TabIndex = ((int)(resources.GetObject("btn_OK.TabIndex")));
			this.btn_OK.Text = resources.GetString("btn_OK.Text");
			this.btn_OK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_OK.TextAlign")));
			this.btn_OK.Visible = ((bool)(resources.GetObject("btn_OK.Visible")));
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.AccessibleDescription = resources.GetString("btn_Cancel.AccessibleDescription");
			this.btn_Cancel.AccessibleName = resources.GetString("btn_Cancel.AccessibleName");
			this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Cancel.Anchor")));
			this.btn_Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Cancel.BackgroundImage")));
			this.btn_Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Cancel.Dock")));
			this.btn_Cancel.Enabled = ((bool)(resources.GetObject("btn_Cancel.Enabled")));
			this.btn_Cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Cancel.FlatStyle")));
			this.btn_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("btn_Cancel.Font")));
			this.btn_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("btn_Cancel.Image")));
			this.btn_Cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Cancel.ImageAlign")));
			this.btn_Cancel.ImageIndex = ((int)(resources.GetObject("btn_Cancel.ImageIndex")));
			this.btn_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Cancel.ImeMode")));
			this.btn_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("btn_Cancel.Location")));
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Cancel.RightToLeft")));
			this.btn_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("btn_Cancel.Size")));
			this.btn_Cancel.TabIndex = ((int)(resources.GetObject("btn_Cancel.TabIndex")));
			this.btn_Cancel.Text = resources.GetString("btn_Cancel.Text");
			this.btn_Cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Cancel.TextAlign")));
			this.btn_Cancel.Visible = ((bool)(resources.GetObject("btn_Cancel.Visible")));
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// panel_Details
			// 
			this.panel_Details.AccessibleDescription = resources.GetString("panel_Details.AccessibleDescription");
			this.panel_Details.AccessibleName = resources.GetString("panel_Details.AccessibleName");
			this.panel_Details.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel_Details.Anchor")));
			this.panel_Details.AutoScroll = ((bool)(resources.GetObject("panel_Details.AutoScroll")));
			this.panel_Details.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel_Details.AutoScrollMargin")));
			this.panel_Details.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel_Details.AutoScrollMinSize")));
			this.panel_Details.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_Details.BackgroundImage")));
			this.panel_Details.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_Details.Dock")));
			this.panel_Details.Enabled = ((bool)(resources.GetObject("panel_Details.Enabled")));
			this.panel_Details.Font = ((System.Drawing.Font)(resources.GetObject("panel_Details.Font")));
			this.panel_Details.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_Details.ImeMode")));
			this.panel_Details.Location = ((System.Drawing.Point)(resources.GetObject("panel_Details.Location")));
			this.panel_Details.Name = "panel_Details";
			this.panel_Details.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_Details.RightToLeft")));
			this.panel_Details.Size = ((System.Drawing.Size)(resources.GetObject("panel_Details.Size")));
			this.panel_Details.TabIndex = ((int)(resources.GetObject("panel_Details.TabIndex")));
			this.panel_Details.Text = resources.GetString("panel_Details.Text");
			this.panel_Details.Visible = ((bool)(resources.GetObject("panel_Details.Visible")));
			// 
			// rad_FileType
			// 
			this.rad_FileType.AccessibleDescription = resources.GetString("rad_FileType.AccessibleDescription");
			this.rad_FileType.AccessibleName = resources.GetString("rad_FileType.AccessibleName");
			this.rad_FileType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_FileType.Anchor")));
			this.rad_FileType.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_FileType.Appearance")));
			this.rad_FileType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_FileType.BackgroundImage")));
			this.rad_FileType.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_FileType.CheckAlign")));
			this.rad_FileType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_FileType.Dock")));
			this.rad_FileType.Enabled = ((bool)(resources.GetObject("rad_FileType.Enabled")));
			this.rad_FileType.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_FileType.FlatStyle")));
			this.rad_FileType.Font = ((System.Drawing.Font)(resources.GetObject("rad_FileType.Font")));
			this.rad_FileType.Image = ((System.Drawing.Image)(resources.GetObject("rad_FileType.Image")));
			this.rad_FileType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_FileType.ImageAlign")));
			this.rad_FileType.ImageIndex = ((int)(resources.GetObject("rad_FileType.ImageIndex")));
			this.rad_FileType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_FileType.ImeMode")));
			this.rad_FileType.Location = ((System.Drawing.Point)(resources.GetObject("rad_FileType.Location")));
			this.rad_FileType.Name = "rad_FileType";
			this.rad_FileType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_FileType.RightToLeft")));
			this.rad_FileType.Size = ((System.Drawing.Size)(resources.GetObject("rad_FileType.Size")));
			this.rad_FileType.TabIndex = ((int)(resources.GetObject("rad_FileType.TabIndex")));
			this.rad_FileType.Text = resources.GetString("rad_FileType.Text");
			this.rad_FileType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_FileType.TextAlign")));
			this.rad_FileType.Visible = ((bool)(resources.GetObject("rad_FileType.Visible")));
			this.rad_FileType.CheckedChanged += new System.EventHandler(this.rad_FileType_CheckedChanged);
			// 
			// FormUDDEdit
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.panel_Details);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.group_Types);
			this.Controls.Add(this.txt_FieldName);
			this.Controls.Add(this.lab_InputName);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FormUDDEdit";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.FormUDDEdit_Load);
			this.group_Types.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		private void tab_Properties_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}
		/// <summary>
		/// The form passed in must already be built around the matching type object. The first
		/// argument is not read here.
		/// </summary>
		private void RadioChecked(object object_type, Form form)
		{
			// A Form can only be added as a child control once TopLevel is false.
			form.TopLevel = false;
			// Only one settings form is shown at a time. The previous one is removed from the
			// panel before the new one is added.
			panel_Details.Controls.Clear();
			panel_Details.Controls.Add(form);
			// Places the settings form at the panel's top-left corner.
			form.Location=new Point(0,0);
			// Every embedded form must implement ITypeForm, or this cast throws.
			embedded_form=(ITypeForm)form;
			is_new=true;
		}

		private void FormUDDEdit_Load(object sender, System.EventArgs e)
		{
			// Mono's ShowDialog disables the forms open then, the embedded one too.
			if(embedded_form!=null)
				((Form)embedded_form).Enabled=true;
		}

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
				// Only the embedded form's settings are validated. While they are invalid, the
				// dialog stays open and nothing is returned.
				if(embedded_form!=null && embedded_form.CheckFormValidity())
				{
					// The radios share group_Types, so at most one is checked. This chain
					// therefore picks the object whose settings form is embedded.
					if(rad_StringType.Checked==true)
					{
						type_object=string_object;
					}
					else
						if(rad_CharType.Checked==true)
					{
						type_object=char_object;
					}
					else
						if(rad_BoolType.Checked==true)
					{
						type_object=bool_object;
					}
					else
						if(rad_DateTimeType.Checked==true)
					{
						type_object=datetime_object;
					}
										else
						if(rad_FileType.Checked==true)
					{
						type_object=file_object;
					}
					else
						if(rad_FloatType.Checked==true)
					{
						type_object=float_object;
					}
					else
						if(rad_IntType.Checked==true)
					{
						type_object=int_object;
					}
					else
						if(rad_ListType.Checked==true)
					{
						type_object=list_object;
					}
					// Setting DialogResult closes the modal dialog with OK.
					DialogResult=DialogResult.OK;
				}

		}

		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			// type_object is left unchanged, so a caller that checks DialogResult should skip
			// GetObject on Cancel.
			DialogResult=DialogResult.Cancel;
		
		}

		private void rsd_String_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged fires on both the radio being unchecked and the one being checked.
			// Only the newly checked radio acts.
			if(rad_StringType.Checked==true)
			{
				
				// The type object is reused, so switching back to a type keeps the settings
				// entered earlier, although a new form is built each time.
				if(string_object==null)
				{
					string_object=new StringType();
				}
				FormString frm=new FormString(string_object);
				RadioChecked(string_object,frm);
				// The embedded form is not visible until Show is called.
				frm.Show();

			}
		}

		/// <summary>
		/// Follows the same pattern as the string handler: create the object on first use, then
		/// embed a fresh form for it.
		/// </summary>
		private void rad_BoolType_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rad_BoolType.Checked==true)
			{
				if(bool_object==null)
				{
					// Created only on the first selection, so any settings entered earlier survive
					// a switch away and back.
					bool_object=new BoolType();
				}
				FormBool frm=new FormBool(bool_object);
				RadioChecked(bool_object,frm);
				frm.Show();
			}
		}

		private void rad_FileType_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rad_FileType.Checked==true)
			{
				if(file_object==null)
				{
					// A new field gets a fresh object here. When editing, the constructor has
					// already filled this slot with the caller's object.
					file_object=new FileType();
				}
				FormFile frm=new FormFile(file_object);
				RadioChecked(file_object,frm);
				frm.Show();
			}
		}

		private void rad_CharType_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rad_CharType.Checked==true)
			{
				if(char_object==null)
				{
					char_object=new CharType();
				}
				// Each selection builds a new form. The form it replaces is only removed from the
				// panel.
				FormChar frm=new FormChar(char_object);
				RadioChecked(char_object,frm);
				frm.Show();
			}
		}

		private void rad_DateTimeType_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rad_DateTimeType.Checked==true)
			{
				if(datetime_object==null)
				{
					datetime_object=new DateTimeType();
				}
				// The form is built around the shared object, which is the same instance OK will
				// return.
				FormDateTime frm=new FormDateTime(datetime_object);
				RadioChecked(datetime_object,frm);
				frm.Show();
			}
		}

		private void rad_FloatType_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rad_FloatType.Checked==true)
			{
				if(float_object==null)
				{
					float_object=new FloatType();
				}
				// Order matters: RadioChecked must add the form to the panel before Show, because
				// a form must stop being top-level before it can be added as a child.
				FormFloat frm=new FormFloat(float_object);
				RadioChecked(float_object,frm);
				frm.Show();
			}
		}

		private void rad_IntType_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rad_IntType.Checked==true)
			{
				if(int_object==null)
				{
					int_object=new IntType();
				}
				// The created form has to implement ITypeForm, because RadioChecked casts it.
				FormInt frm=new FormInt(int_object);
				RadioChecked(int_object,frm);
				frm.Show();
			}
		}

		private void rad_ListType_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rad_ListType.Checked==true)
			{
				if(list_object==null)
				{
					list_object=new ListType();
				}
				// This is the last type in the OK chain. The chain compares radios in a different
				// order than the constructor's switch, but only one radio can be checked, so the
				// order does not change the result.
				FormList frm=new FormList(list_object);
				RadioChecked(list_object,frm);
				frm.Show();
			}
		}
	}
}
