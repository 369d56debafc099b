/*
 * Shows one bitmap loaded from disk in a picture box inside a bordered panel, in one of three
 * modes: fitted to the panel, at 100%, or at a fixed zoom step. LoadPicture copies the file into
 * bmp and calls RefreshPicture, which picks fit or actual size. Toolbar clicks lead to FitImage,
 * ActualSize, ZoomIn or ZoomOut, and each of these ends in RefreshState, which records pict_state,
 * sets the two toggle buttons and writes the percentage label. The fields zoom and zoom_index are
 * shared by all four; zoom_index is -1 when the fitted scale is not a table step. On closing, the
 * bitmap is disposed, and the source file is deleted when the picture was loaded with only_path
 * false.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using CommonLibrary;

namespace ControlFiles {
	/// <summary>
	/// Descrizione di riepilogo per FormPicture.
	/// </summary>
	public class FormPicture : System.Windows.Forms.Form
	{
		#region Private fields
		private System.Windows.Forms.ToolBar tool_Bar;
		private System.Windows.Forms.ImageList il_ToolBar;
		private System.Windows.Forms.ToolBarButton btn_ZoomIn;
		private System.Windows.Forms.ToolBarButton btn_ZoomOut;
		private System.Windows.Forms.ToolBarButton sep;
		private System.Windows.Forms.Label label_Scale;
		/// <summary> 
		/// Variabile di progettazione necessaria.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Zoom steps in ascending order. Index 7 holds 1f and is hard-coded as the actual-size
		/// index in FitImage and ActualSize, so entries inserted before it would shift that
		/// meaning.
		/// </summary>
		private float[] zoom_array = {0.1111f, 0.125f,
											   0.1667f, 0.25f,
											   0.3333f, 0.5f, 0.6667f, 1f,
											   2f, 3f, 4f, 5f, 6f };
		private Bitmap bmp;
		private System.Windows.Forms.ToolBarButton btn_FitImage;
		private System.Windows.Forms.ToolBarButton btn_ActualSize;
		/// <summary>
		/// Position in zoom_array of the current zoom, or -1 after a fit that did not land exactly
		/// on 100%.
		/// </summary>
		private int zoom_index;
		private float zoom;
		private System.Windows.Forms.Panel panel_Pict;
		private System.Windows.Forms.PictureBox pict_Preview;
		private System.Windows.Forms.Label label_Size;
		/// <summary>
		/// Used by WindowResize: the first layout in which the picture outgrows the panel on an
		/// axis snaps that axis to 0, and later layouts keep the current offset.
		/// </summary>
		private bool first_big_x = false;
		private bool first_big_y = false;
		/// <summary>
		/// When true, tmp_file names the loaded file, which FormPicture_Closing deletes.
		/// </summary>
		private bool from_db = false;
		private string tmp_file = "";
		/// <summary>
		/// Chooses what FormPicture_Resize does: refit when Fit, otherwise only reposition.
		/// </summary>
		private PictureState pict_state;
		private bool is_separate_window = false;
		#endregion

		/// <summary>
		/// Setting the UI culture before InitializeComponent also makes its ResourceManager lookups
		/// use that culture.
		/// </summary>
		public FormPicture()
		{
			// Thread required to localize File Dialog based on current culture and not on installation
			Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
			//
			// Necessario per Windows Form Designer.
			//
			InitializeComponent();
		}

		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null )
				components.Dispose();

			// Only the reference is dropped here; the bitmap itself is disposed in
			// FormPicture_Closing.
			bmp = null;
			base.Dispose( disposing );
		}

		public void ClearResources() {
			bmp = null;
			GC.Collect();
		}

		#region Codice generato da Progettazione Windows Form
		/// <summary>
		/// Metodo richiesto per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormPicture));
			this.tool_Bar = new System.Windows.Forms.ToolBar();
			this.btn_ZoomIn = new System.Windows.Forms.ToolBarButton();
			this.btn_ZoomOut = new System.Windows.Forms.ToolBarButton();
			this.sep = new System.Windows.Forms.ToolBarButton();
			this.btn_FitImage = new System.Windows.Forms.ToolBarButton();
			this.btn_ActualSize = new System.Windows.Forms.ToolBarButton();
			this.il_ToolBar = new System.Windows.Forms.ImageList(this.components);
			this.label_Scale = new System.Windows.Forms.Label();
			this.panel_Pict = new System.Windows.Forms.Panel();
			this.pict_Preview = new System.Windows.Forms.PictureBox();
			this.label_Size = new System.Windows.Forms.Label();
			this.panel_Pict.SuspendLayout();
			this.SuspendLayout();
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
																						this.btn_ZoomIn,
																						this.btn_ZoomOut,
																						this.sep,
																						this.btn_FitImage,
																						this.btn_ActualSize});
			this.tool_Bar.ButtonSize = ((System.Drawing.Size)(resources.GetObject("tool_Bar.ButtonSize")));
			this.tool_Bar.Divider = false;
			this.tool_Bar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tool_Bar.Dock")));
			this.tool_Bar.DropDownArrows = ((bool)(resources.GetObject("tool_Bar.DropDownArrows")));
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
			// btn_ZoomIn
			// 
			this.btn_ZoomIn.Enabled = ((bool)(resources.GetObject("btn_ZoomIn.Enabled")));
			this.btn_ZoomIn.ImageIndex = ((int)(resources.GetObject("btn_ZoomIn.ImageIndex")));
			this.btn_ZoomIn.Text = resources.GetString("btn_ZoomIn.Text");
			this.btn_ZoomIn.ToolTipText = resources.GetString("btn_ZoomIn.ToolTipText");
			this.btn_ZoomIn.Visible = ((bool)(resources.GetObject("btn_ZoomIn.Visible")));
			// 
			// btn_ZoomOut
			// 
			this.btn_ZoomOut.Enabled = ((bool)(resources.GetObject("btn_ZoomOut.Enabled")));
			this.btn_ZoomOut.ImageIndex = ((int)(resources.GetObject("btn_ZoomOut.ImageIndex")));
			this.btn_ZoomOut.Text = resources.GetString("btn_ZoomOut.Text");
			this.btn_ZoomOut.ToolTipText = resources.GetString("btn_ZoomOut.ToolTipText");
			this.btn_ZoomOut.Visible = ((bool)(resources.GetObject("btn_ZoomOut.Visible")));
			// 
			// sep
			// 
			this.sep.Enabled = ((bool)(resources.GetObject("sep.Enabled")));
			this.sep.ImageIndex = ((int)(resources.GetObject("sep.ImageIndex")));
			this.sep.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.sep.Text = resources.GetString("sep.Text");
			this.sep.ToolTipText = resources.GetString("sep.ToolTipText");
			this.sep.Visible = ((bool)(resources.GetObject("sep.Visible")));
			// 
			// btn_FitImage
			// 
			this.btn_FitImage.Enabled = ((bool)(resources.GetObject("btn_FitImage.Enabled")));
			this.btn_FitImage.ImageIndex = ((int)(resources.GetObject("btn_FitImage.ImageIndex")));
			this.btn_FitImage.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btn_FitImage.Text = resources.GetString("btn_FitImage.Text");
			this.btn_FitImage.ToolTipText = resources.GetString("btn_FitImage.ToolTipText");
			this.btn_FitImage.Visible = ((bool)(resources.GetObject("btn_FitImage.Visible")));
			// 
			// btn_ActualSize
			// 
			this.btn_ActualSize.Enabled = ((bool)(resources.GetObject("btn_ActualSize.Enabled")));
			this.btn_ActualSize.ImageIndex = ((int)(resources.GetObject("btn_ActualSize.ImageIndex")));
			this.btn_ActualSize.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btn_ActualSize.Text = resources.GetString("btn_ActualSize.Text");
			this.btn_ActualSize.ToolTipText = resources.GetString("btn_ActualSize.ToolTipText");
			this.btn_ActualSize.Visible = ((bool)(resources.GetObject("btn_ActualSize.Visible")));
			// 
			// il_ToolBar
			// 
			this.il_ToolBar.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.il_ToolBar.ImageSize = ((System.Drawing.Size)(resources.GetObject("il_ToolBar.ImageSize")));
			this.il_ToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_ToolBar.ImageStream")));
			this.il_ToolBar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// label_Scale
			// 
			this.label_Scale.AccessibleDescription = resources.GetString("label_Scale.AccessibleDescription");
			this.label_Scale.AccessibleName = resources.GetString("label_Scale.AccessibleName");
			this.label_Scale.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_Scale.Anchor")));
			this.label_Scale.AutoSize = ((bool)(resources.GetObject("label_Scale.AutoSize")));
			this.label_Scale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_Scale.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_Scale.Dock")));
			this.label_Scale.Enabled = ((bool)(resources.GetObject("label_Scale.Enabled")));
			this.label_Scale.Font = ((System.Drawing.Font)(resources.GetObject("label_Scale.Font")));
			this.label_Scale.ForeColor = System.Drawing.Color.Navy;
			this.label_Scale.Image = ((System.Drawing.Image)(resources.GetObject("label_Scale.Image")));
			this.label_Scale.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Scale.ImageAlign")));
			this.label_Scale.ImageIndex = ((int)(resources.GetObject("label_Scale.ImageIndex")));
			this.label_Scale.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_Scale.ImeMode")));
			this.label_Scale.Location = ((System.Drawing.Point)(resources.GetObject("label_Scale.Location")));
			this.label_Scale.Name = "label_Scale";
			this.label_Scale.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_Scale.RightToLeft")));
			this.label_Scale.Size = ((System.Drawing.Size)(resources.GetObject("label_Scale.Size")));
			this.label_Scale.TabIndex = ((int)(resources.GetObject("label_Scale.TabIndex")));
			this.label_Scale.Text = resources.GetString("label_Scale.Text");
			this.label_Scale.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Scale.TextAlign")));
			this.label_Scale.Visible = ((bool)(resources.GetObject("label_Scale.Visible")));
			// 
			// panel_Pict
			// 
			this.panel_Pict.AccessibleDescription = resources.GetString("panel_Pict.AccessibleDescription");
			this.panel_Pict.AccessibleName = resources.GetString("panel_Pict.AccessibleName");
			this.panel_Pict.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel_Pict.Anchor")));
			this.panel_Pict.AutoScroll = ((bool)(resources.GetObject("panel_Pict.AutoScroll")));
			this.panel_Pict.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel_Pict.AutoScrollMargin")));
			this.panel_Pict.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel_Pict.AutoScrollMinSize")));
			this.panel_Pict.BackColor = System.Drawing.SystemColors.Control;
			this.panel_Pict.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_Pict.BackgroundImage")));
			this.panel_Pict.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel_Pict.Controls.Add(this.pict_Preview);
			this.panel_Pict.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_Pict.Dock")));
			this.panel_Pict.Enabled = ((bool)(resources.GetObject("panel_Pict.Enabled")));
			this.panel_Pict.Font = ((System.Drawing.Font)(resources.GetObject("panel_Pict.Font")));
			this.panel_Pict.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_Pict.ImeMode")));
			this.panel_Pict.Location = ((System.Drawing.Point)(resources.GetObject("panel_Pict.Location")));
			this.panel_Pict.Name = "panel_Pict";
			this.panel_Pict.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_Pict.RightToLeft")));
			this.panel_Pict.Size = ((System.Drawing.Size)(resources.GetObject("panel_Pict.Size")));
			this.panel_Pict.TabIndex = ((int)(resources.GetObject("panel_Pict.TabIndex")));
			this.panel_Pict.Text = resources.GetString("panel_Pict.Text");
			this.panel_Pict.Visible = ((bool)(resources.GetObject("panel_Pict.Visible")));
			// 
			// pict_Preview
			// 
			this.pict_Preview.AccessibleDescription = resources.GetString("pict_Preview.AccessibleDescription");
			this.pict_Preview.AccessibleName = resources.GetString("pict_Preview.AccessibleName");
			this.pict_Preview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pict_Preview.Anchor")));
			this.pict_Preview.BackColor = System.Drawing.SystemColors.Control;
			this.pict_Preview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pict_Preview.BackgroundImage")));
			this.pict_Preview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pict_Preview.Dock")));
			this.pict_Preview.Enabled = ((bool)(resources.GetObject("pict_Preview.Enabled")));
			this.pict_Preview.Font = ((System.Drawing.Font)(resources.GetObject("pict_Preview.Font")));
			this.pict_Preview.Image = ((System.Drawing.Image)(resources.GetObject("pict_Preview.Image")));
			this.pict_Preview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pict_Preview.ImeMode")));
			this.pict_Preview.Location = ((System.Drawing.Point)(resources.GetObject("pict_Preview.Location")));
			this.pict_Preview.Name = "pict_Preview";
			this.pict_Preview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pict_Preview.RightToLeft")));
			this.pict_Preview.Size = ((System.Drawing.Size)(resources.GetObject("pict_Preview.Size")));
			this.pict_Preview.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pict_Preview.SizeMode")));
			this.pict_Preview.TabIndex = ((int)(resources.GetObject("pict_Preview.TabIndex")));
			this.pict_Preview.TabStop = false;
			this.pict_Preview.Text = resources.GetString("pict_Preview.Text");
			this.pict_Preview.Visible = ((bool)(resources.GetObject("pict_Preview.Visible")));
			// 
			// label_Size
			// 
			this.label_Size.AccessibleDescription = resources.GetString("label_Size.AccessibleDescription");
			this.label_Size.AccessibleName = resources.GetString("label_Size.AccessibleName");
			this.label_Size.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_Size.Anchor")));
			this.label_Size.AutoSize = ((bool)(resources.GetObject("label_Size.AutoSize")));
			this.label_Size.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_Size.Dock")));
			this.label_Size.Enabled = ((bool)(resources.GetObject("label_Size.Enabled")));
			this.label_Size.Font = ((System.Drawing.Font)(resources.GetObject("label_Size.Font")));
			this.label_Size.ForeColor = System.Drawing.Color.DarkSlateBlue;
			this.label_Size.Image = ((System.Drawing.Image)(resources.GetObject("label_Size.Image")));
			this.label_Size.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Size.ImageAlign")));
			this.label_Size.ImageIndex = ((int)(resources.GetObject("label_Size.ImageIndex")));
			this.label_Size.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_Size.ImeMode")));
			this.label_Size.Location = ((System.Drawing.Point)(resources.GetObject("label_Size.Location")));
			this.label_Size.Name = "label_Size";
			this.label_Size.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_Size.RightToLeft")));
			this.label_Size.Size = ((System.Drawing.Size)(resources.GetObject("label_Size.Size")));
			this.label_Size.TabIndex = ((int)(resources.GetObject("label_Size.TabIndex")));
			this.label_Size.Text = resources.GetString("label_Size.Text");
			this.label_Size.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Size.TextAlign")));
			this.label_Size.Visible = ((bool)(resources.GetObject("label_Size.Visible")));
			// 
			// FormPicture
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.label_Size);
			this.Controls.Add(this.panel_Pict);
			this.Controls.Add(this.label_Scale);
			this.Controls.Add(this.tool_Bar);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FormPicture";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Resize += new System.EventHandler(this.FormPicture_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormPicture_Closing);
			this.panel_Pict.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Public methods
		/// <summary>
		/// Load picture of the specified path.
		/// </summary>
		/// <param name="FilePath">Path of the picture.</param>
		public bool LoadPicture(string FilePath, bool only_path) {
			// Check if file exists
			if(!File.Exists(FilePath)) {
				// On failure bmp is left untouched, so any previously loaded picture stays on
				// screen.
				ShowMessage.Error(LocalManager.GetString("MediaFileNotExist"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
				return false;
			}
			// Try to load picture
			try {
				// A 32-bit copy: Mono's GDI+ draws nothing of a 24-bit picture (a JPEG) shown at its own size.
				using(Bitmap file = new Bitmap(FilePath)) bmp = new Bitmap(file);
			}
			catch(Exception) {
				ShowMessage.Error(LocalManager.GetString("UnknownError"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
				return false;
			}

			// only_path false marks the file as temporary, so it is removed when the form closes.
			from_db = !only_path;

			if(from_db)
				tmp_file = FilePath;
			// Fit and resize
			RefreshPicture();

			return true;
		}
		#endregion

		#region Private methods
		private void RefreshPicture() {
			if(bmp != null) {
				pict_Preview.Image = bmp;

				// In a separate window, an image larger than the working area on either axis
				// shrinks the form to the area less 30 px on that axis and is then fitted. For
				// example, a 3000x800 image in a 1920x1040 area gives a 1890x800 form. Otherwise
				// the image is shown at 100%.
				if(is_separate_window) {
					Size size = SystemInformation.WorkingArea.Size;
					if(bmp.Width > size.Width || bmp.Height > size.Height) {
						int width = (bmp.Width < size.Width ? bmp.Width : size.Width - 30);
						int height = (bmp.Height < size.Height ? bmp.Height : size.Height - 30);
						this.Size = new Size(width, height);
						FitImage();
					}
					else
						ActualSize();
				}
				// Fit image into picture panel
				else {
					FitImage();
				}
				RefreshSize();
			}
		}

		/// <summary>
		/// Refresh image size.
		/// </summary>
		private void RefreshSize() {
			if(bmp != null)
				label_Size.Text = String.Format(LocalManager.GetString("ImageSize"), bmp.Width, bmp.Height);
		}

		/// <summary>
		/// The two toggles act as a pair: a released Fit button selects actual size, and a released
		/// ActualSize button selects fit. RefreshState then sets both buttons to match the chosen
		/// mode.
		/// </summary>
		private void tool_Bar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) {
			if(e.Button == btn_FitImage)
				if(!btn_FitImage.Pushed)
					ActualSize();
				else
					FitImage();
			else if(e.Button == btn_ActualSize)
				if(btn_ActualSize.Pushed)
					ActualSize();
				else
					FitImage();
			else if(e.Button == btn_ZoomIn)
				ZoomIn();
			else if(e.Button == btn_ZoomOut)
				ZoomOut();
		}

		/// <summary>
		/// Fit image into picture panel
		/// </summary>
		private void FitImage() {
			// Margin for the panel's FixedSingle border on both sides, so the fitted picture does
			// not trigger scrollbars.
			int pb = (SystemInformation.Border3DSize.Width * 2) + 2; // Panel pict border
			if(bmp == null)
				return;
			pict_Preview.SizeMode = PictureBoxSizeMode.StretchImage;
			// Image is taller than wide
			if(bmp.Height >= bmp.Width) {
				// Resize height
				int new_height = pict_Preview.Parent.Height - pb;
				pict_Preview.Height = new_height;
				// Worked example with a 400x300 panel, pb 6 and a 600x900 image: the height
				// becomes 294 and the width 294*600/900 = 196. The centre is (101, 2), and zoom is
				// 294/900 ≈ 0.327.
				int new_width = (pict_Preview.Height * bmp.Width) / bmp.Height;
				// If new width is too big, calculate widths and heights and insert new values
				if(new_width > pict_Preview.Parent.Width) {
					// Integer division truncates, so the fitted size can fall one pixel short of
					// the exact ratio.
					int tmp_height = ((pict_Preview.Parent.Width - pb) * bmp.Height) / bmp.Width;
					pict_Preview.Height = tmp_height;
					new_width = pict_Preview.Parent.Width - pb;
				}
				// To fit image set new width
				pict_Preview.Width = new_width;
			}
			// Image is wider than tall
			else {
				// Resize width
				int new_width = pict_Preview.Parent.Width - pb;
				int new_height = pict_Preview.Parent.Height - pb;
				pict_Preview.Width = new_width;
				int tmp_height = (pict_Preview.Width * bmp.Height) / bmp.Width;
				// If new height is too big, calculate widths and heights and insert new values
				if(tmp_height > new_height) {
					int tmp_width = (new_height * bmp.Width) / bmp.Height;
					pict_Preview.Width = tmp_width;
					tmp_height = new_height;
				}
				// To fit image set new height
				pict_Preview.Height = tmp_height;
			}
			// Center picture in panel
			int new_x = (pict_Preview.Parent.Width - pict_Preview.Width) / 2 - 1;
			int new_y = (pict_Preview.Parent.Height - pict_Preview.Height) / 2 - 1;
			pict_Preview.Location = new Point(new_x, new_y);
			// Setting zoom
			zoom = ((float)pict_Preview.Height / (float)bmp.Height);
			// Exact float comparison: only a fitted height equal to the bitmap height counts as
			// 100%.
			if(zoom == 1f)zoom_index = 7;			// If ZOOM == 100% : Set index for ActualSize (zoom_array[7])
			else zoom_index = -1;					// Else set index to an invalid value
			// Refresh label_Scale.Text
			RefreshState(PictureState.Fit);
		}

		/// <summary>
		/// Show image with current size.
		/// </summary>
		private void ActualSize() {
			// The state comes first: a resize of the form below must not fit the picture again.
			pict_state = PictureState.ActualSize;
			// If actual size is too big, resize form
			pict_Preview.SizeMode = PictureBoxSizeMode.AutoSize;
			// The form is only ever enlarged here, never shrunk, to the bounds derived from the
			// capped picture size minus frame, caption and toolbar allowances.
			if(is_separate_window) {
				Size size = SystemInformation.WorkingArea.Size;
				int width = (bmp.Width < size.Width ? bmp.Width : size.Width - 30);
				int height = (bmp.Height < size.Height ? bmp.Height : size.Height - 30);
				pict_Preview.Width = width;
				pict_Preview.Height = height;
				width = width - (SystemInformation.Border3DSize.Width * 4) - 10;
				height = height - SystemInformation.CaptionHeight - tool_Bar.Height - (SystemInformation.Border3DSize.Width * 4) - 8;
				if(this.Height < height)
					this.Size = new Size(this.Width, height);
				if(this.Width < width)
					this.Size = new Size(width, this.Height);
			}
			int new_x = 0;
			int new_y = 0;
			// Centre only on an axis where the bitmap is smaller than the panel; a larger axis
			// starts at 0 so scrolling begins at the image's edge.
			if(bmp.Width < pict_Preview.Parent.Width)
				new_x = (pict_Preview.Parent.Width - pict_Preview.Width) / 2 - 1;
			if(bmp.Height < pict_Preview.Parent.Height)
				new_y = (pict_Preview.Parent.Height - pict_Preview.Height) / 2 - 1;
			pict_Preview.Location = new Point(new_x, new_y);
			zoom_index = 7;
			zoom = zoom_array[zoom_index];
			// Refresh label_Scale.Text
			RefreshState(PictureState.ActualSize);
		}

		/// <summary>
		/// Zooms in.
		/// </summary>
		private void ZoomIn() {
			if(zoom_index > -1) {
				if(zoom_index < zoom_array.Length - 1) {
					if(bmp.Width > 1000 && bmp.Height > 1000 && zoom_index == 12)
						return;
					zoom_index++;
				}
				zoom = zoom_array[zoom_index];
			}
			else {
				// After a fit, step up to the first table entry not below the current zoom, capped
				// at the last entry. A fit at 0.327 stops at index 4 (0.3333).
				int i = 0;
				for(;i < zoom_array.Length - 1 && zoom > zoom_array[i];i++) {}
				zoom_index = i;
				zoom = zoom_array[zoom_index];
			}
			pict_Preview.SizeMode = PictureBoxSizeMode.StretchImage;
			// The size is bitmap size times zoom, truncated; for example, 600 * 0.3333 gives 199.
			pict_Preview.Width = (int)(bmp.Width * zoom);
			pict_Preview.Height = (int)(bmp.Height * zoom);
			// Reposition picture
			WindowResize();
			// Refresh label_Scale.Text
			RefreshState(PictureState.Zoomed);
		}

		/// <summary>
		/// Zooms Out
		/// </summary>
		private void ZoomOut() {
			if(zoom_index > -1) {
				if(zoom_index > 0) zoom_index--;
				zoom = zoom_array[zoom_index];
			}
			else {
				// Finds the first entry not below the current zoom and steps one below it. A fit
				// at 0.327 gives index 3 (0.25), and a zoom above every entry gives index 12.
				int i = 0;
				for(;i < zoom_array.Length && zoom > zoom_array[i];i++) {}
				zoom_index = (i > 0 ? i - 1 : 0);
				zoom = zoom_array[zoom_index];
			}
			pict_Preview.SizeMode = PictureBoxSizeMode.StretchImage;
			pict_Preview.Width = (int)(bmp.Width * zoom);
			pict_Preview.Height = (int)(bmp.Height * zoom);
			// Reposition picture
			WindowResize();
			// Refresh label_Scale.Text
			RefreshState(PictureState.Zoomed);
		}

		/// <summary>
		/// Repositioning picture center on new size.
		/// </summary>
		private void WindowResize() {
			// Each axis is centred while the picture is smaller than the panel, with an extra -1
			// offset matching FitImage and ActualSize.
			int x = 0, y = 0;
			if(pict_Preview.Width < pict_Preview.Parent.Width) {
				x = ((pict_Preview.Parent.Width - pict_Preview.Width) / 2 - 1);
				first_big_x = false;
			}
			else
				if(!first_big_x)
					first_big_x = true;
				else
					x = pict_Preview.Location.X;
			if(pict_Preview.Height < pict_Preview.Parent.Height) {
				y = ((pict_Preview.Parent.Height - pict_Preview.Height) / 2 - 1);
				first_big_y = false;
			}
			else
				if(!first_big_y)
					first_big_y = true;
				else
					y = pict_Preview.Location.Y;
			pict_Preview.Location = new Point(x, y);
		}

		/// <summary>
		/// Update current state buttons and scale value.
		/// </summary>
		/// <param name="state">Current picturebox state.</param>
		private void RefreshState(PictureState state) {
			// Stored first, so FormPicture_Resize picks the right branch on the next resize.
			pict_state = state;
			// Set picture state to Fit
			if(state == PictureState.Fit) {
				btn_FitImage.Pushed = true;
				btn_ActualSize.Pushed = false;
			}
			// Set picture state to ActualSize
			else if(state == PictureState.ActualSize) {
				btn_FitImage.Pushed = false;
				btn_ActualSize.Pushed = true;
			}
			// Set picture state to Zoomed
			else if(state == PictureState.Zoomed) {
				btn_FitImage.Pushed = false;
				btn_ActualSize.Pushed = false;
			}
			// Refresh label_Scale.Text
			label_Scale.Text = String.Format("{0:##.#}%", zoom*100);
		}

		private void FormPicture_Resize(object sender, System.EventArgs e) {
			// Minimum size
			if(this.Width < 460)
				this.Width = 460;
			// Assigning Width or Height raises Resize again; the second pass finds the minimum
			// already met.
			if(this.Height < 390)
				this.Height = 390;
			// Refresh picture
			if(pict_state == PictureState.Fit) FitImage();
			else WindowResize();
		}
		#endregion

		/// <summary>
		/// Show as separate window (file explorer).
		/// </summary>
		public void ShowAsSeparateWindow() {
			// Read by RefreshPicture and ActualSize, so it affects only pictures shown after this
			// call.
			is_separate_window = true;
		}

		private void FormPicture_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			if(bmp != null)
				bmp.Dispose();
			bmp = null;
			// Deletes the file only for pictures loaded with only_path false; tmp_file keeps the
			// path of the last such load.
			if(from_db && File.Exists(tmp_file))
				File.Delete(tmp_file);
		}
	}
}
