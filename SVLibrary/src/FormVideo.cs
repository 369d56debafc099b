/*
 * Plays one media file through a DirectShow filter graph and drives it from a toolbar, keyboard
 * shortcuts and two sliders. LoadFile checks the path and drops any previous graph through
 * CloseClip. It then calls OpenClip, which uses PlayClip to get the graph interfaces, classify the
 * clip as audio, video or both, host the video window in the panel and leave the graph paused. The
 * interface fields and playState are shared by all playback and handler methods, and each of these
 * tests its interfaces for null, so they do nothing once CloseInterfaces has run. Graph events
 * arrive as WM_GRAPHNOTIFY messages in WndProc, and a 500 ms timer keeps the position slider and
 * remaining-time label current. Closing the form runs ClearResources, which stops playback and
 * releases the graph.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

using CommonLibrary;

namespace SVLibrary
{
	/// <summary>
	/// Plays a single clip through a DirectShow filter graph. The interface fields are all set by
	/// GetInterfaces and cleared together by CloseInterfaces.
	/// </summary>
	public class FormVideo : System.Windows.Forms.Form
	{
		#region Private const
		/// <summary>
		/// Window message that SetNotifyWindow asks the graph to post to this form; WndProc handles
		/// it and never passes it to the base class.
		/// </summary>
		private const int				WM_GRAPHNOTIFY		= 0x8001;
		/// <summary>
		/// Style flags given to the video renderer window so it becomes a child of the panel and
		/// does not draw over sibling or child windows.
		/// </summary>
		private const int				WS_CHILD			= 0x40000000;
		private const int				WS_CLIPCHILDREN		= 0x02000000;
		private const int				WS_CLIPSIBLINGS		= 0x04000000;
		#endregion

		#region Private variables
		private System.Windows.Forms.ImageList il_Toolbar;
		private System.Windows.Forms.ToolBarButton btn_Play;
		private System.Windows.Forms.ToolBarButton btn_Pause;
		private System.Windows.Forms.ToolBarButton btn_Stop;
		private System.Windows.Forms.ToolBar toolbar;
		private System.Windows.Forms.ToolBarButton Sep1;
		private System.Windows.Forms.ToolBarButton btn_Mute;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Taken from GetDuration in the seeking interface's current time format. It is not cleared
		/// when the clip closes.
		/// </summary>
		private long
			time_duration_ns;
		/// <summary>
		/// Path of the loaded clip, or null when none is loaded; UpdateMainTitle blanks the caption
		/// on null.
		/// </summary>
		private string						clipFile;
		private string						tmp_file;
		/// <summary>
		/// Volume restored on unmute, in IBasicAudio units.
		/// </summary>
		private int							savedVolume			= -5000;
		/// <summary>
		/// Set on the first ActivateDirectX call, so the DirectX check and its warning run at most
		/// once.
		/// </summary>
		private bool						firstActive;
		/// <summary>
		/// Set by CheckClipType; PlayClip uses it to choose between video window setup and the
		/// audio picture, and ToggleFullScreen uses it to refuse audio-only clips.
		/// </summary>
		private ClipType					clipType;
		/// <summary>
		/// Init means no graph is loaded (CloseInterfaces ends with it), Paused is the state
		/// PlayClip leaves, and Pause, Play and Stop move between Paused, Running and Stopped.
		/// </summary>
		private PlayState					playState;
		/// <summary>
		/// Becomes true only after put_FullScreenMode succeeds; Escape uses it to leave full
		/// screen.
		/// </summary>
		private bool						fullScreen;
		/// <summary>
		/// Chooses the sizing mode: true resizes the form to the video, false fits the video inside
		/// the panel at the form's current size.
		/// </summary>
		private bool						window_is_separate = false;

		/// <summary>
		/// The only COM object released here; the other interface fields are casts of this same
		/// object, so CloseInterfaces only clears them.
		/// </summary>
		private IGraphBuilder				graphBuilder;
		private IMediaControl				mediaCtrl;
		private IMediaEventEx				mediaEvt;
		private IMediaSeeking				mediaSeek;
		private IMediaPosition				mediaPos;
		private IVideoWindow				videoWin;
		private IBasicVideo2				basicVideo;
		private IVideoFrameStep				videoStep;
		private IBasicAudio					basicAudio;
		/// <summary>
		/// Message drain saved when entering full screen and handed back when leaving it.
		/// </summary>
		private IntPtr						drainWin;
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.TrackBar track_Sound;
		private System.Windows.Forms.Timer timer_Video;
		private System.Windows.Forms.Label label_Rest;
		private System.Windows.Forms.Label label_Total;
		private System.Windows.Forms.Label label;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TrackBar track_Video;
		private System.Windows.Forms.ToolBarButton btn_StepForward;
		private System.Windows.Forms.PictureBox pict_Back;
		private System.Windows.Forms.ToolTip tt_Video;
		/// <summary>
		/// Starts true and turns false only when the DirectX check fails.
		/// </summary>
		private bool is_activated = true;
		
		#endregion

		#region Constructor
		/// <summary>
		/// The UI culture is set before InitializeComponent, so the ResourceManager loads the
		/// localized strings and layout for that culture.
		/// </summary>
		public FormVideo()
		{
			System.Threading.Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
			InitializeComponent();

			ActivateDirectX();
		}
		#endregion

		#region Public clear resources
		/// <summary>
		/// Clear used resources
		/// </summary>
		public void ClearResources()
		{
			// Stop must run before CloseInterfaces because it needs mediaCtrl and mediaSeek. It
			// acts only when paused or running.
			Stop();
			CloseInterfaces();

			// delete temp file
			if( File.Exists( tmp_file ))
				File.Delete( tmp_file );

			tmp_file = null;
		}
		#endregion

		#region public IsActivated
		/// <summary>
		/// Is activated successfull? What if not - show error message!
		/// </summary>
		public bool IsActivated
		{
			get{ return is_activated; }
		}
		#endregion

		#region Public ShowAsSeparateWindow
		/// <summary>
		/// Has the same effect as the flag set in ShowDialog, for callers that show the form
		/// without ShowDialog; it must be called before LoadFile to size the form to the video.
		/// </summary>
		public void ShowAsSeparateWindow()
		{
			window_is_separate = true;
		}
		#endregion

		#region Public LoadFile
		/// <summary>
		/// Returns false for a null or empty path silently and for a missing file after an error
		/// message. Once the file exists it returns true, even if the graph cannot be built; in
		/// that case OpenClip has already cleared clipFile again.
		/// </summary>
		public bool LoadFile( string file_path )
		{
			// check path
			if( file_path == null || file_path.Length == 0 )
				return false;

			// check file
			if( File.Exists( file_path ) == false )
			{
				ShowMessage.Error( LocalManager.GetString("MediaFileNotExist"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1 );
				return false;
			}

			// close current
			CloseClip();
			
			// set new
			clipFile = file_path;

			// open clip
			OpenClip();

			return true;
		}
		#endregion

		#region Protected Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the graph here too, so a form disposed without being closed still frees it;
			// a second CloseInterfaces call finds null fields and does nothing.
			if( disposing )
			{
				CloseInterfaces();
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Private InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormVideo));
			this.panel = new System.Windows.Forms.Panel();
			this.pict_Back = new System.Windows.Forms.PictureBox();
			this.toolbar = new System.Windows.Forms.ToolBar();
			this.btn_Play = new System.Windows.Forms.ToolBarButton();
			this.btn_Pause = new System.Windows.Forms.ToolBarButton();
			this.btn_Stop = new System.Windows.Forms.ToolBarButton();
			this.btn_StepForward = new System.Windows.Forms.ToolBarButton();
			this.Sep1 = new System.Windows.Forms.ToolBarButton();
			this.btn_Mute = new System.Windows.Forms.ToolBarButton();
			this.il_Toolbar = new System.Windows.Forms.ImageList(this.components);
			this.track_Sound = new System.Windows.Forms.TrackBar();
			this.timer_Video = new System.Windows.Forms.Timer(this.components);
			this.label_Rest = new System.Windows.Forms.Label();
			this.label_Total = new System.Windows.Forms.Label();
			this.label = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.track_Video = new System.Windows.Forms.TrackBar();
			this.tt_Video = new System.Windows.Forms.ToolTip(this.components);
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.track_Sound)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.track_Video)).BeginInit();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.AccessibleDescription = resources.GetString("panel.AccessibleDescription");
			this.panel.AccessibleName = resources.GetString("panel.AccessibleName");
			this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel.Anchor")));
			this.panel.AutoScroll = ((bool)(resources.GetObject("panel.AutoScroll")));
			this.panel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel.AutoScrollMargin")));
			this.panel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel.AutoScrollMinSize")));
			this.panel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel.BackgroundImage")));
			this.panel.Controls.Add(this.pict_Back);
			this.panel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel.Dock")));
			this.panel.Enabled = ((bool)(resources.GetObject("panel.Enabled")));
			this.panel.Font = ((System.Drawing.Font)(resources.GetObject("panel.Font")));
			this.panel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel.ImeMode")));
			this.panel.Location = ((System.Drawing.Point)(resources.GetObject("panel.Location")));
			this.panel.Name = "panel";
			this.panel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel.RightToLeft")));
			this.panel.Size = ((System.Drawing.Size)(resources.GetObject("panel.Size")));
			this.panel.TabIndex = ((int)(resources.GetObject("panel.TabIndex")));
			this.panel.Text = resources.GetString("panel.Text");
			this.tt_Video.SetToolTip(this.panel, resources.GetString("panel.ToolTip"));
			this.panel.Visible = ((bool)(resources.GetObject("panel.Visible")));
			// 
			// pict_Back
			// 
			this.pict_Back.AccessibleDescription = resources.GetString("pict_Back.AccessibleDescription");
			this.pict_Back.AccessibleName = resources.GetString("pict_Back.AccessibleName");
			this.pict_Back.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pict_Back.Anchor")));
			this.pict_Back.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pict_Back.BackgroundImage")));
			this.pict_Back.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pict_Back.Dock")));
			this.pict_Back.Enabled = ((bool)(resources.GetObject("pict_Back.Enabled")));
			this.pict_Back.Font = ((System.Drawing.Font)(resources.GetObject("pict_Back.Font")));
			this.pict_Back.Image = ((System.Drawing.Image)(resources.GetObject("pict_Back.Image")));
			this.pict_Back.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pict_Back.ImeMode")));
			this.pict_Back.Location = ((System.Drawing.Point)(resources.GetObject("pict_Back.Location")));
			this.pict_Back.Name = "pict_Back";
			this.pict_Back.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pict_Back.RightToLeft")));
			this.pict_Back.Size = ((System.Drawing.Size)(resources.GetObject("pict_Back.Size")));
			this.pict_Back.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pict_Back.SizeMode")));
			this.pict_Back.TabIndex = ((int)(resources.GetObject("pict_Back.TabIndex")));
			this.pict_Back.TabStop = false;
			this.pict_Back.Text = resources.GetString("pict_Back.Text");
			this.tt_Video.SetToolTip(this.pict_Back, resources.GetString("pict_Back.ToolTip"));
			this.pict_Back.Visible = ((bool)(resources.GetObject("pict_Back.Visible")));
			// 
			// toolbar
			// 
			this.toolbar.AccessibleDescription = resources.GetString("toolbar.AccessibleDescription");
			this.toolbar.AccessibleName = resources.GetString("toolbar.AccessibleName");
			this.toolbar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("toolbar.Anchor")));
			this.toolbar.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("toolbar.Appearance")));
			this.toolbar.AutoSize = ((bool)(resources.GetObject("toolbar.AutoSize")));
			this.toolbar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar.BackgroundImage")));
			this.toolbar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.btn_Play,
																					   this.btn_Pause,
																					   this.btn_Stop,
																					   this.btn_StepForward,
																					   this.Sep1,
																					   this.btn_Mute});
			this.toolbar.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolbar.ButtonSize")));
			this.toolbar.Divider = false;
			this.toolbar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("toolbar.Dock")));
			this.toolbar.DropDownArrows = ((bool)(resources.GetObject("toolbar.DropDownArrows")));
			this.toolbar.Enabled = ((bool)(resources.GetObject("toolbar.Enabled")));
			this.toolbar.Font = ((System.Drawing.Font)(resources.GetObject("toolbar.Font")));
			this.toolbar.ImageList = this.il_Toolbar;
			this.toolbar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("toolbar.ImeMode")));
			this.toolbar.Location = ((System.Drawing.Point)(resources.GetObject("toolbar.Location")));
			this.toolbar.Name = "toolbar";
			this.toolbar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("toolbar.RightToLeft")));
			this.toolbar.ShowToolTips = ((bool)(resources.GetObject("toolbar.ShowToolTips")));
			this.toolbar.Size = ((System.Drawing.Size)(resources.GetObject("toolbar.Size")));
			this.toolbar.TabIndex = ((int)(resources.GetObject("toolbar.TabIndex")));
			this.toolbar.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("toolbar.TextAlign")));
			this.tt_Video.SetToolTip(this.toolbar, resources.GetString("toolbar.ToolTip"));
			this.toolbar.Visible = ((bool)(resources.GetObject("toolbar.Visible")));
			this.toolbar.Wrappable = ((bool)(resources.GetObject("toolbar.Wrappable")));
			this.toolbar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolbar_ButtonClick);
			// 
			// btn_Play
			// 
			this.btn_Play.Enabled = ((bool)(resources.GetObject("btn_Play.Enabled")));
			this.btn_Play.ImageIndex = ((int)(resources.GetObject("btn_Play.ImageIndex")));
			this.btn_Play.Text = resources.GetString("btn_Play.Text");
			this.btn_Play.ToolTipText = resources.GetString("btn_Play.ToolTipText");
			this.btn_Play.Visible = ((bool)(resources.GetObject("btn_Play.Visible")));
			// 
			// btn_Pause
			// 
			this.btn_Pause.Enabled = ((bool)(resources.GetObject("btn_Pause.Enabled")));
			this.btn_Pause.ImageIndex = ((int)(resources.GetObject("btn_Pause.ImageIndex")));
			this.btn_Pause.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btn_Pause.Text = resources.GetString("btn_Pause.Text");
			this.btn_Pause.ToolTipText = resources.GetString("btn_Pause.ToolTipText");
			this.btn_Pause.Visible = ((bool)(resources.GetObject("btn_Pause.Visible")));
			// 
			// btn_Stop
			// 
			this.btn_Stop.Enabled = ((bool)(resources.GetObject("btn_Stop.Enabled")));
			this.btn_Stop.ImageIndex = ((int)(resources.GetObject("btn_Stop.ImageIndex")));
			this.btn_Stop.Text = resources.GetString("btn_Stop.Text");
			this.btn_Stop.ToolTipText = resources.GetString("btn_Stop.ToolTipText");
			this.btn_Stop.Visible = ((bool)(resources.GetObject("btn_Stop.Visible")));
			// 
			// btn_StepForward
			// 
			this.btn_StepForward.Enabled = ((bool)(resources.GetObject("btn_StepForward.Enabled")));
			this.btn_StepForward.ImageIndex = ((int)(resources.GetObject("btn_StepForward.ImageIndex")));
			this.btn_StepForward.Text = resources.GetString("btn_StepForward.Text");
			this.btn_StepForward.ToolTipText = resources.GetString("btn_StepForward.ToolTipText");
			this.btn_StepForward.Visible = ((bool)(resources.GetObject("btn_StepForward.Visible")));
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
			// btn_Mute
			// 
			this.btn_Mute.Enabled = ((bool)(resources.GetObject("btn_Mute.Enabled")));
			this.btn_Mute.ImageIndex = ((int)(resources.GetObject("btn_Mute.ImageIndex")));
			this.btn_Mute.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btn_Mute.Text = resources.GetString("btn_Mute.Text");
			this.btn_Mute.ToolTipText = resources.GetString("btn_Mute.ToolTipText");
			this.btn_Mute.Visible = ((bool)(resources.GetObject("btn_Mute.Visible")));
			// 
			// il_Toolbar
			// 
			this.il_Toolbar.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.il_Toolbar.ImageSize = ((System.Drawing.Size)(resources.GetObject("il_Toolbar.ImageSize")));
			this.il_Toolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Toolbar.ImageStream")));
			this.il_Toolbar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// track_Sound
			// 
			this.track_Sound.AccessibleDescription = resources.GetString("track_Sound.AccessibleDescription");
			this.track_Sound.AccessibleName = resources.GetString("track_Sound.AccessibleName");
			this.track_Sound.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("track_Sound.Anchor")));
			this.track_Sound.AutoSize = false;
			this.track_Sound.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("track_Sound.BackgroundImage")));
			this.track_Sound.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("track_Sound.Dock")));
			this.track_Sound.Enabled = ((bool)(resources.GetObject("track_Sound.Enabled")));
			this.track_Sound.Font = ((System.Drawing.Font)(resources.GetObject("track_Sound.Font")));
			this.track_Sound.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("track_Sound.ImeMode")));
			this.track_Sound.Location = ((System.Drawing.Point)(resources.GetObject("track_Sound.Location")));
			this.track_Sound.Maximum = 100;
			this.track_Sound.Name = "track_Sound";
			this.track_Sound.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("track_Sound.Orientation")));
			this.track_Sound.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("track_Sound.RightToLeft")));
			this.track_Sound.Size = ((System.Drawing.Size)(resources.GetObject("track_Sound.Size")));
			this.track_Sound.TabIndex = ((int)(resources.GetObject("track_Sound.TabIndex")));
			this.track_Sound.Text = resources.GetString("track_Sound.Text");
			this.track_Sound.TickFrequency = 10;
			this.tt_Video.SetToolTip(this.track_Sound, resources.GetString("track_Sound.ToolTip"));
			this.track_Sound.Value = 100;
			this.track_Sound.Visible = ((bool)(resources.GetObject("track_Sound.Visible")));
			this.track_Sound.Scroll += new System.EventHandler(this.track_Sound_Scroll);
			// 
			// timer_Video
			// 
			this.timer_Video.Interval = 500;
			this.timer_Video.Tick += new System.EventHandler(this.timer_Video_Tick);
			// 
			// label_Rest
			// 
			this.label_Rest.AccessibleDescription = resources.GetString("label_Rest.AccessibleDescription");
			this.label_Rest.AccessibleName = resources.GetString("label_Rest.AccessibleName");
			this.label_Rest.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_Rest.Anchor")));
			this.label_Rest.AutoSize = ((bool)(resources.GetObject("label_Rest.AutoSize")));
			this.label_Rest.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_Rest.Dock")));
			this.label_Rest.Enabled = ((bool)(resources.GetObject("label_Rest.Enabled")));
			this.label_Rest.Font = ((System.Drawing.Font)(resources.GetObject("label_Rest.Font")));
			this.label_Rest.ForeColor = System.Drawing.Color.Navy;
			this.label_Rest.Image = ((System.Drawing.Image)(resources.GetObject("label_Rest.Image")));
			this.label_Rest.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Rest.ImageAlign")));
			this.label_Rest.ImageIndex = ((int)(resources.GetObject("label_Rest.ImageIndex")));
			this.label_Rest.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_Rest.ImeMode")));
			this.label_Rest.Location = ((System.Drawing.Point)(resources.GetObject("label_Rest.Location")));
			this.label_Rest.Name = "label_Rest";
			this.label_Rest.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_Rest.RightToLeft")));
			this.label_Rest.Size = ((System.Drawing.Size)(resources.GetObject("label_Rest.Size")));
			this.label_Rest.TabIndex = ((int)(resources.GetObject("label_Rest.TabIndex")));
			this.label_Rest.Text = resources.GetString("label_Rest.Text");
			this.label_Rest.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Rest.TextAlign")));
			this.tt_Video.SetToolTip(this.label_Rest, resources.GetString("label_Rest.ToolTip"));
			this.label_Rest.Visible = ((bool)(resources.GetObject("label_Rest.Visible")));
			// 
			// label_Total
			// 
			this.label_Total.AccessibleDescription = resources.GetString("label_Total.AccessibleDescription");
			this.label_Total.AccessibleName = resources.GetString("label_Total.AccessibleName");
			this.label_Total.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_Total.Anchor")));
			this.label_Total.AutoSize = ((bool)(resources.GetObject("label_Total.AutoSize")));
			this.label_Total.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_Total.Dock")));
			this.label_Total.Enabled = ((bool)(resources.GetObject("label_Total.Enabled")));
			this.label_Total.Font = ((System.Drawing.Font)(resources.GetObject("label_Total.Font")));
			this.label_Total.ForeColor = System.Drawing.Color.DarkCyan;
			this.label_Total.Image = ((System.Drawing.Image)(resources.GetObject("label_Total.Image")));
			this.label_Total.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Total.ImageAlign")));
			this.label_Total.ImageIndex = ((int)(resources.GetObject("label_Total.ImageIndex")));
			this.label_Total.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_Total.ImeMode")));
			this.label_Total.Location = ((System.Drawing.Point)(resources.GetObject("label_Total.Location")));
			this.label_Total.Name = "label_Total";
			this.label_Total.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_Total.RightToLeft")));
			this.label_Total.Size = ((System.Drawing.Size)(resources.GetObject("label_Total.Size")));
			this.label_Total.TabIndex = ((int)(resources.GetObject("label_Total.TabIndex")));
			this.label_Total.Text = resources.GetString("label_Total.Text");
			this.label_Total.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Total.TextAlign")));
			this.tt_Video.SetToolTip(this.label_Total, resources.GetString("label_Total.ToolTip"));
			this.label_Total.Visible = ((bool)(resources.GetObject("label_Total.Visible")));
			// 
			// label
			// 
			this.label.AccessibleDescription = resources.GetString("label.AccessibleDescription");
			this.label.AccessibleName = resources.GetString("label.AccessibleName");
			this.label.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label.Anchor")));
			this.label.AutoSize = ((bool)(resources.GetObject("label.AutoSize")));
			this.label.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label.Dock")));
			this.label.Enabled = ((bool)(resources.GetObject("label.Enabled")));
			this.label.Font = ((System.Drawing.Font)(resources.GetObject("label.Font")));
			this.label.Image = ((System.Drawing.Image)(resources.GetObject("label.Image")));
			this.label.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label.ImageAlign")));
			this.label.ImageIndex = ((int)(resources.GetObject("label.ImageIndex")));
			this.label.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label.ImeMode")));
			this.label.Location = ((System.Drawing.Point)(resources.GetObject("label.Location")));
			this.label.Name = "label";
			this.label.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label.RightToLeft")));
			this.label.Size = ((System.Drawing.Size)(resources.GetObject("label.Size")));
			this.label.TabIndex = ((int)(resources.GetObject("label.TabIndex")));
			this.label.Text = resources.GetString("label.Text");
			this.label.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label.TextAlign")));
			this.tt_Video.SetToolTip(this.label, resources.GetString("label.ToolTip"));
			this.label.Visible = ((bool)(resources.GetObject("label.Visible")));
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
			this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
			this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
			this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
			this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Controls.Add(this.track_Video);
			this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
			this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
			this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
			this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
			this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
			this.panel1.Name = "panel1";
			this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
			this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
			this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
			this.panel1.Text = resources.GetString("panel1.Text");
			this.tt_Video.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
			this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
			// 
			// track_Video
			// 
			this.track_Video.AccessibleDescription = resources.GetString("track_Video.AccessibleDescription");
			this.track_Video.AccessibleName = resources.GetString("track_Video.AccessibleName");
			this.track_Video.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("track_Video.Anchor")));
			this.track_Video.AutoSize = false;
			this.track_Video.BackColor = System.Drawing.SystemColors.Control;
			this.track_Video.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("track_Video.BackgroundImage")));
			this.track_Video.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("track_Video.Dock")));
			this.track_Video.Enabled = ((bool)(resources.GetObject("track_Video.Enabled")));
			this.track_Video.Font = ((System.Drawing.Font)(resources.GetObject("track_Video.Font")));
			this.track_Video.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("track_Video.ImeMode")));
			this.track_Video.Location = ((System.Drawing.Point)(resources.GetObject("track_Video.Location")));
			this.track_Video.Maximum = 1000;
			this.track_Video.Name = "track_Video";
			this.track_Video.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("track_Video.Orientation")));
			this.track_Video.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("track_Video.RightToLeft")));
			this.track_Video.Size = ((System.Drawing.Size)(resources.GetObject("track_Video.Size")));
			this.track_Video.TabIndex = ((int)(resources.GetObject("track_Video.TabIndex")));
			this.track_Video.Text = resources.GetString("track_Video.Text");
			this.track_Video.TickStyle = System.Windows.Forms.TickStyle.None;
			this.tt_Video.SetToolTip(this.track_Video, resources.GetString("track_Video.ToolTip"));
			this.track_Video.Visible = ((bool)(resources.GetObject("track_Video.Visible")));
			this.track_Video.Scroll += new System.EventHandler(this.track_Video_Scroll);
			// 
			// MainForm
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.track_Sound);
			this.Controls.Add(this.label_Rest);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label);
			this.Controls.Add(this.label_Total);
			this.Controls.Add(this.toolbar);
			this.Controls.Add(this.panel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.KeyPreview = true;
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FormVideo";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.tt_Video.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.track_Sound)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.track_Video)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		#region Private ActivateDirectX
		private void ActivateDirectX()
		{
			// Runs the DirectX check once per form. On failure IsActivated becomes false, so
			// callers can test it.
			if( firstActive ) return;
			firstActive = true;
			if( !DsUtils.IsCorrectDirectXVersion() )
			{
				ShowMessage.Warning( LocalManager.GetString("DirectXNotInstalled"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1 );
				is_activated = false;
				Close();
			}
		}
		#endregion

		#region Private Event handlers
		/// <summary>
		/// Releases the graph and deletes the temp file before the form goes away.
		/// </summary>
		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ClearResources();
		}

		private void MainForm_Resize( object sender, System.EventArgs e)
		{
			// Keeps the form at least 480x390.
			if (Width<480)	Width=480;
			if (Height<390)	Height=390;
			
			ResizeVideoWindow();
		}
		#endregion

		#region Public - setup clip handling functions

		/// <summary>
		/// Resets the volume slider to its top before the new graph is built.
		/// </summary>
		public void OpenClip()
		{
			track_Sound.Value = 100;
			if( !PlayClip() )
			{
				CloseClip();
			}
			// The timer starts even when opening failed. Its first tick then stops it again
			// because mediaSeek is null.
			timer_Video.Start();

			SetTimeDuration();
			UpdateMainTitle();
		}

		/// <summary>
		/// time_duration_ns keeps the seeking interface's own format for the slider math; only the
		/// copy shown in label_Total is converted to MEDIA_TIME.
		/// </summary>
		private void SetTimeDuration()
		{
			if( mediaSeek == null ) return;
			
			// get duration
			mediaSeek.GetDuration( out time_duration_ns );
			long l;
			Guid g;
			mediaSeek.GetTimeFormat( out g );
			if( g != Time_Format.MEDIA_TIME )
			{
				Guid target = Time_Format.MEDIA_TIME;
				mediaSeek.ConvertTimeFormat( out l, ref target, time_duration_ns, ref g );
			}
			else
				l = time_duration_ns;
			// Same tick trick as the remaining time. The clip length is shown as the time-of-day
			// part of DateTime.
			DateTime dt = new DateTime( l );

			label_Total.Text = dt.ToLongTimeString();
		}

		/// <summary>
		/// clipFile is cleared before UpdateMainTitle runs, so the caption becomes empty.
		/// </summary>
		private void CloseClip()
		{
			clipFile = null;
			clipType = ClipType.None;
			CloseInterfaces();
			UpdateMainTitle();
			Refresh();
		}
	
		#endregion

		#region Private - clip play functions
		/// <summary>
		/// CloseInterfaces runs first so reopening never leaves an earlier graph alive. Any
		/// exception shows the CantStartClip message, and a false result makes OpenClip call
		/// CloseClip.
		/// </summary>
		private bool PlayClip()
		{
			try
			{
				CloseInterfaces();

				// get interfaces, find clip type
				if( !GetInterfaces() ) return false;
				CheckClipType();
				if( clipType == ClipType.None ) return false;

				// have the graph signal event via window callbacks
				int hr = mediaEvt.SetNotifyWindow( Handle, WM_GRAPHNOTIFY, IntPtr.Zero );

				if( clipType == ClipType.AudioVideo || clipType == ClipType.VideoOnly )
				{
					// Parents the renderer window to the panel, so the video is drawn inside the
					// form rather than in its own top-level window.
					videoWin.put_Owner( panel.Handle );
					videoWin.put_WindowStyle( WS_CHILD|WS_CLIPCHILDREN|WS_CLIPSIBLINGS );
					InitVideoWindow( 1, 1 );
					GetFrameStepInterface();
					// Removes the audio-only picture that InitPlayerAudioWindow may have left from
					// an earlier clip.
					panel.BackgroundImage = null;
				}
				else
					InitPlayerAudioWindow();
				
				// run the graph
				hr = mediaCtrl.Pause();
				// Pausing, rather than running, cues the graph and shows the first frame while
				// waiting for Play. Any non-negative HRESULT counts as success here.
				if( hr >= 0 ) playState = PlayState.Paused;

				return (hr >= 0);
			}
			catch (Exception)
			{
				ShowMessage.Error( LocalManager.GetString("CantStartClip"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1 );
				return false;
			}
		}

		/// <summary>
		/// Audio-only clips have no frames to step, so the step button is disabled and the panel
		/// shows pict_Back's image instead of video.
		/// </summary>
		private void InitPlayerAudioWindow()
		{
			btn_StepForward.Enabled = false;
			panel.BackgroundImage = pict_Back.Image;
		}

		/// <summary>
		/// The first four casts are hard casts: a missing interface throws, is caught, and returns
		/// false. The last three use 'as', so a clip without video or audio just leaves those
		/// fields null. On failure graphBuilder may already be set; CloseClip in OpenClip then
		/// releases it.
		/// </summary>
		private bool GetInterfaces()
		{
			Type comType = null;
			object comObj = null;

			try
			{
				comType = Type.GetTypeFromCLSID( Clsid.FilterGraph );
				if( comType == null )
					throw new NotSupportedException( "DirectX (8.1 or higher) not installed?" );

				comObj = Activator.CreateInstance( comType );
				graphBuilder = (IGraphBuilder) comObj;
				
				// Clears the local reference once graphBuilder holds the object, so the finally
				// block does not release a graph that is still in use. If the cast fails, the
				// object is released there instead.
				comObj = null;
				
				// Have the graph builder construct its the appropriate graph automatically
				int hr = graphBuilder.RenderFile( clipFile, null );
				// A failed RenderFile is turned into an exception so it takes the same catch path
				// as a failed cast.
				if( hr < 0 )
					Marshal.ThrowExceptionForHR( hr );

				// QueryInterface for the various interfaces
				mediaCtrl	= (IMediaControl) graphBuilder;
				mediaEvt	= (IMediaEventEx) graphBuilder;
				mediaSeek	= (IMediaSeeking) graphBuilder;
				mediaPos	= (IMediaPosition) graphBuilder;
				// These three may be null; CheckClipType reads their nulls to classify the clip.
				videoWin	= graphBuilder as IVideoWindow;
				basicVideo	= graphBuilder as IBasicVideo2;
				basicAudio	= graphBuilder as IBasicAudio;

				return true;
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				if( comObj != null )
					Marshal.ReleaseComObject( comObj );
				comObj = null;
			}
		}

		/// <summary>
		/// Enables the step button when the graph has a frame-step interface, then keeps videoStep
		/// only if a single-frame step (argument 0) is reported as possible.
		/// </summary>
		private bool GetFrameStepInterface()
		{
			videoStep = graphBuilder as IVideoFrameStep;
			if( videoStep == null )
			{
				btn_StepForward.Enabled = false;
				return false;
			}
			else
				btn_StepForward.Enabled = true;
			
			// check if we can frame step
			int hr = videoStep.CanStep( 0, null );
			// Any result other than 0 leaves videoStep null, so StepFrames does nothing for this
			// clip.
			if( hr != 0 )
			{
				videoStep = null;
				return false;
			}

			return true;
		}

		/// <summary>
		/// Outcome by case: no audio and no usable video gives None, audio only gives AudioOnly,
		/// video only gives VideoOnly, both give AudioVideo. None makes PlayClip fail.
		/// </summary>
		private void CheckClipType()
		{
			// check for audio
			if( basicAudio == null )
				clipType = ClipType.None;
			else
				clipType = ClipType.AudioOnly;

			// ok, check for video
			if( videoWin == null || basicVideo == null )
				return;

			// check if it has video
			int mode;
			// Used only as a probe: the call fails when no video renderer was built, and the clip
			// then stays AudioOnly or None.
			int hr = videoWin.get_Visible( out mode );
			if( hr < 0 )
				return;

			if( basicAudio == null )
				clipType = ClipType.VideoOnly;
			else
				clipType = ClipType.AudioVideo;
		}

		private bool InitVideoWindow( int multiplier, int divider )
		{
			if( basicVideo == null ) return false;

			int hr, width, height;
			hr = basicVideo.GetVideoSize( out width, out height );
			// Returns true without resizing when the size cannot be read or is under 16 pixels.
			if( hr != 0 || width < 16 || height < 16 ) return true;

			// Only a separate window is resized to the video. An embedded form keeps its size and
			// fits the video inside the panel.
			if( window_is_separate )
			{
				// Example: a 640x480 video with multiplier 1 and divider 2 sizes the client area
				// to 320x240.
				width *= multiplier;
				width /= divider;
				height *= multiplier;
				height /= divider;

				// set size for window to match source video
				this.ClientSize = new Size( width, height );
				ResizeVideoWindow();
			}
			else
				FitVideoRect( width, height );

			return true;
		}

		private void FitVideoRect( int v_width, int v_height )
		{
			int new_height = 0, new_width = 0;
			
			// Fits the video into the panel, keeping its aspect ratio and never enlarging it.
			// Example: a 640x480 video in a 320x400 panel becomes 320x240 at (0, 80).
			if( v_height >= v_width )
			{
				int p_height = this.panel.Height;

				if( v_height > p_height )
					new_height = p_height;
				else
					new_height = v_height;
				new_width = new_height * v_width / v_height;
				
				if( new_width > this.panel.Width )
				{
					int tmp = this.panel.Width * v_height / v_width;
					new_height = tmp;
					new_width = this.panel.Width;
				}

			}
			else
			{
				int p_width = this.panel.Width;
				int p_height = this.panel.Height;

				if( v_width > p_width )
					new_width = p_width;
				else
					new_width = v_width;
				
				int tmp = new_width * v_height / v_width;
				if( tmp > p_height )
				{
					int tmp1 = p_height * v_width / v_height;
					new_width = tmp1;
					tmp = p_height;
				}
				new_height = tmp;
			}

			// calculates the video rectangle position within panel
			int x_pos = (this.panel.Width - new_width) / 2;
			int y_pos = (this.panel.Height - new_height) / 2;
			
			// set new size and position for video window
			if( videoWin != null )
			{
				videoWin.put_Height( new_height );
				videoWin.put_Width( new_width );
				videoWin.put_Top( y_pos );
				videoWin.put_Left( x_pos );
			}
		}

		/// <summary>
		/// Embedded mode re-fits the video to the panel's new size; separate mode stretches the
		/// video over the panel's whole client area.
		/// </summary>
		private void ResizeVideoWindow()
		{
			if( videoWin == null ) return;

			if( !window_is_separate )
			{
				InitVideoWindow( 1, 1 );
				return;
			}

			Rectangle rc = panel.ClientRectangle;
			int hr = videoWin.SetWindowPosition( 0, 0, rc.Right, rc.Bottom );
		}

		/// <summary>
		/// Tears down in order: stop the graph, detach notifications, hide and unparent the video
		/// window, clear the cast interfaces, then release the graph once. Any exception is
		/// swallowed and skips the remaining steps.
		/// </summary>
		private void CloseInterfaces()
		{
			try
			{
				int hr;

				// stop the graph
				if( mediaCtrl != null )
				{
					hr = mediaCtrl.StopWhenReady();
					mediaCtrl = null;
				}
				// Overwritten with Init at the end when no exception occurs.
				playState = PlayState.Stopped;

				// Stop receiving events
				if( mediaEvt != null )
				{
					// Detaches the notify window before the graph is released, so WndProc gets no
					// WM_GRAPHNOTIFY for a released graph.
					hr = mediaEvt.SetNotifyWindow( IntPtr.Zero, WM_GRAPHNOTIFY, IntPtr.Zero );
					mediaEvt = null;
				}

				if( videoWin != null )
				{
					hr = videoWin.put_Visible( DsHlp.OAFALSE );
					// Unparents the video window from the panel before the graph is released.
					hr = videoWin.put_Owner( IntPtr.Zero );
					videoWin = null;
				}
				
				mediaSeek = null;
				mediaPos = null;
				basicVideo = null;
				videoStep = null;
				basicAudio = null;

				// Released only through graphBuilder, since every other field points at the same
				// COM object.
				if( graphBuilder != null )
					Marshal.ReleaseComObject( graphBuilder );
				graphBuilder = null;

				playState = PlayState.Init;
			}
			catch( Exception )
			{}
		}
		#endregion

		#region System Message Handlers
		/// <summary>
		/// Ignores graph notifications that arrive after mediaEvt is cleared; all other messages go
		/// to the form's normal handling.
		/// </summary>
		protected override void WndProc( ref Message m )
		{
			if ( m.Msg == WM_GRAPHNOTIFY )
			{
				if( mediaEvt != null ) OnGraphNotify();
			}
			else
				base.WndProc( ref m );
		}

		/// <summary>
		/// The loop goes on while FreeEventParams returns 0 and stops as soon as GetEvent reports a
		/// negative HRESULT, which happens once the queue is empty.
		/// </summary>
		private void OnGraphNotify()
		{
			int p1, p2;
			DsEvCode evCode;
			int hr = 0;

			do
			{
				// A zero timeout never blocks. The loop drains every queued event for one
				// notification message.
				hr = mediaEvt.GetEvent( out evCode, out p1, out p2, 0 );
				if( hr < 0 ) return;
				
				// free event parameters to prevent memory leaks
				hr = mediaEvt.FreeEventParams( evCode, p1, p2 );

				// if this is the end of the clip, reset to beginning
				if( evCode == DsEvCode.Complete )
					OnClipCompleted();

			} while( hr == 0 );
		}

		private void OnClipCompleted()
		{
			if( mediaCtrl == null || mediaSeek == null ) return;

			// reset to first frame of movie
			DsOptInt64 pos = new DsOptInt64( 0 );
			int hr = mediaSeek.SetPositions( pos, 
				SeekingFlags.AbsolutePositioning,
				null,
				SeekingFlags.NoPositioning );
			// When rewinding succeeds, the graph keeps running from the start, so the clip loops.
			// Stop and Run are tried only when the seek fails.
			if( hr == 0 )
				return;

			hr = mediaCtrl.Stop();
			if( hr < 0 )
				return;

			hr = mediaCtrl.Run();
		}
		#endregion

		#region Public playback functions

		/// <summary>
		/// Toggles playback: Paused or Stopped runs the graph, Running pauses it. The state, timer
		/// and button change only when Run or Pause returns exactly 0.
		/// </summary>
		public void Pause()
		{
			if( mediaCtrl == null ) return;

			if( playState == PlayState.Paused || playState == PlayState.Stopped )
			{
				if( mediaCtrl.Run() == 0 )
				{
					playState = PlayState.Running;
					timer_Video.Start();
					btn_Pause.Pushed = false;
				}
			}
			else if( playState == PlayState.Running )
			{
				if( mediaCtrl.Pause() == 0 )
				{
					playState = PlayState.Paused;
					timer_Video.Stop();
					btn_Pause.Pushed = true;
				}
			}
			
			UpdateMainTitle();
		}

		/// <summary>
		/// Does nothing while already running; the caption and timer are updated only when Run
		/// returns 0.
		/// </summary>
		public void Play()
		{
			if( mediaCtrl == null ) return;

			if( playState == PlayState.Paused || playState == PlayState.Stopped )
				if( mediaCtrl.Run() == 0 )
				{
					playState = PlayState.Running;
					btn_Pause.Pushed = false;
					UpdateMainTitle();
					timer_Video.Start();
				}
		}

		/// <summary>
		/// Only a Paused or Running graph is stopped. Afterwards the graph is paused on the first
		/// frame while playState reads Stopped, so the next Play or Pause runs it from the start.
		/// </summary>
		private void Stop()
		{
			if( mediaCtrl == null || mediaSeek == null ) return;

			if( playState != PlayState.Paused && playState != PlayState.Running )
				return;

			// stop and reset postion to beginning
			int hr = mediaCtrl.Stop();
			// Set right after Stop without checking its result, so the later seek and pause always
			// run.
			playState = PlayState.Stopped;
				
			// reset to first frame of movie
			DsOptInt64 pos = new DsOptInt64( 0 );
			hr = mediaSeek.SetPositions( pos, 
				SeekingFlags.AbsolutePositioning,
				null,
				SeekingFlags.NoPositioning );

			// seek doesn't change the current state in DirectShow, so if we were
			// running before, the clip will continue to run.  We want to end up in
			// the same paused state we were before the clip ran.
			hr = mediaCtrl.Pause();

			// The timer stops, so the slider and remaining-time label keep their last values
			// rather than showing the rewound position.
			timer_Video.Stop();
			UpdateMainTitle();
		}

		/// <summary>
		/// Toggles between silence and the last non-silent volume read by get_Volume; a failed read
		/// leaves volume and button unchanged.
		/// </summary>
		private void Mute()
		{
			if( graphBuilder == null || basicAudio == null )
				return;

			// if muted, restore saved volume
			int hr;
			
			int volume;
			hr = basicAudio.get_Volume( out volume );
			if( hr != 0 ) return;

			// -10000 is silence on the IBasicAudio scale. If the volume is already silent before
			// any mute, unmuting restores the initial savedVolume of -5000.
			if( volume != -10000 )
			{
				savedVolume = volume;
				volume = -10000;
				// Image indices 4 and 3 in il_Toolbar select the muted and unmuted button
				// pictures.
				btn_Mute.ImageIndex = 4;
			}
			else
			{
				volume = savedVolume;
				btn_Mute.ImageIndex = 3;
			}
			
			hr = basicAudio.put_Volume( volume );
			hr++;
		}

		/// <summary>
		/// Pauses the graph if needed, then steps. When it is already paused, the timer is
		/// restarted instead, so the slider and label can show the stepped position.
		/// </summary>
		private void StepFrames( int frames )
		{
			if( videoStep == null || mediaCtrl == null )
				return;

			// check to see whether the graph supports frame stepping
			int hr = videoStep.CanStep( frames, null );
			if( hr != 0 )
				return;

			// Pause the movie
			if( playState != PlayState.Paused )
				hr = mediaCtrl.Pause();
			else
				timer_Video.Start();

			// Set whether or not Pause succeeded, so a later Pause key or button will call Run.
			playState = PlayState.Paused;
			btn_Pause.Pushed = true;

			// step the requested number of frames, if supported
			hr = videoStep.Step( frames, null );
		}

		/// <summary>
		/// In a separate window this sizes the form back to the video's native size; embedded, it
		/// only re-fits the video to the panel.
		/// </summary>
		private void NormalSize()
		{
			InitVideoWindow( 1, 1 );
		}

		private void ModifyRate( double rateAdjust )
		{
			// A zero adjustment is ignored, since it would not change the rate.
			if( mediaPos == null || rateAdjust == 0.0 )
				return;

			// get the current rate, and adjust it
			double rate;
			int hr = mediaPos.get_Rate( out rate );
			if( hr < 0 ) return;

			rate += rateAdjust;

			hr = mediaPos.put_Rate( rate );
		}

		/// <summary>
		/// Sets an absolute rate, where ModifyRate adds to the current one; a failed put_Rate is
		/// not reported.
		/// </summary>
		private void SetRate( double newRate )
		{
			if( mediaPos == null ) return;

			int hr = mediaPos.put_Rate( newRate );
		}
		#endregion


		#region Private functions

		/// <summary>
		/// Example: a paused clip at "C:\clips\a.avi" gives "a.avi : AudioVideo" followed by the
		/// localized Paused text.
		/// </summary>
		private void UpdateMainTitle()
		{
			if( clipFile == null )
				Text = "";
			else
			{
				string title = Path.GetFileName( clipFile ) + " : " + clipType.ToString();
				// A running clip gets no suffix.
				if( playState == PlayState.Paused )	title += LocalManager.GetString("Paused");
				else if( playState == PlayState.Stopped ) title += LocalManager.GetString("Stopped");
				Text = title;
			}
		}
		#endregion


		#region keyboard
		private void MainForm_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Keys are ignored while no graph is loaded.
			if( playState == PlayState.Init ) return;

			switch( e.KeyCode )
			{
				case Keys.P:
					Pause();
					break;
                    
				case Keys.S:
					Stop();
					break;

				case Keys.M:
					Mute();
					break;

				case Keys.Space:
				case Keys.D1:
					StepFrames( 1 );
					break;
				
				case Keys.D2:
					StepFrames( 2 );
					break;
				
				case Keys.D3:
					StepFrames( 3 );
					break;
				
				case Keys.D4:
					StepFrames( 4 );
					break;
				
				case Keys.D5:
					StepFrames( 5 );
					break;
				
				case Keys.D6:
					StepFrames( 6 );
					break;
				
				case Keys.D7:
					StepFrames( 7 );
					break;
				
				case Keys.D8:
					StepFrames( 8 );
					break;
				
				case Keys.D9:
					StepFrames( 9 );
					break;

				case Keys.N:
					NormalSize();
					break;
                    
				case Keys.F:
					ToggleFullScreen();
					break;
				
				case Keys.Enter:
					ToggleFullScreen();
					break;

				case Keys.Escape:
					if( fullScreen ) 
						ToggleFullScreen();
					break;
			}
		}

		/// <summary>
		/// In full screen the renderer window covers the form, so mouse and keyboard messages are
		/// drained to this form; that keeps Escape, F and Enter working through MainForm_KeyDown.
		/// </summary>
		private void ToggleFullScreen()
		{
			// Full screen applies only to clips with video.
			if( clipType != ClipType.VideoOnly && clipType != ClipType.AudioVideo )
				return;

			if( videoWin == null )
				return;

			int hr;
			int lMode;
			
			// The result is not checked, so lMode alone decides which way the toggle goes.
			hr = videoWin.get_FullScreenMode( out lMode );
			if( lMode == DsHlp.OAFALSE )
			{
				// save current message drain
				hr = videoWin.get_MessageDrain( out drainWin );

				// set message drain to application main window
				hr = videoWin.put_MessageDrain( Handle );

				// Switch to full-screen mode
				lMode = DsHlp.OATRUE;
				// fullScreen changes only on success, so a refused switch leaves Escape inactive.
				hr = videoWin.put_FullScreenMode( lMode );
				if( hr >= 0 )
					fullScreen = true;
			}
			else
			{
				// switch back to windowed mode
				lMode = DsHlp.OAFALSE;
				hr = videoWin.put_FullScreenMode( lMode );
				if( hr >= 0 )
					fullScreen = false;

				// Undo change of message drain
				hr = videoWin.put_MessageDrain( drainWin );

				// Reset video window
				BringToFront();
				Refresh();
			}
		}
		#endregion

		#region toolbar handling
		/// <summary>
		/// Clicks on the separator match no button and are ignored.
		/// </summary>
		private void toolbar_ButtonClick( object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if( e.Button == btn_Play ) 		Play();
			else if( e.Button == btn_Pause )	Pause();
			else if( e.Button == btn_Stop ) 	Stop();
			else if( e.Button == btn_Mute ) 	Mute();
			else if( e.Button == btn_StepForward )	StepFrames( 1 );
		}
		#endregion

		#region controls responses
		private void track_Sound_Scroll(object sender, System.EventArgs e)
		{
			if( basicAudio == null ) return;

			int hr;
			int volume = 100 - track_Sound.Value;
			// Maps slider value v in 0..100 to (100 - v)^4 / -10000, so the loudness curve is
			// steep near the top. Examples: v = 100 gives 0 (full), v = 50 gives 6,250,000 /
			// -10000 = -625, v = 0 gives -10000 (silence). 100^4 still fits in an int.
			hr = basicAudio.put_Volume( (int)Math.Pow( (double)volume, 4.0 ) / -10000 );
		}

		private void track_Video_Scroll(object sender, System.EventArgs e)
		{
			// stop updating slider, while user is changing position
			timer_Video.Stop();

			// calculate new position
			if(time_duration_ns > 0 && mediaSeek != null)
			{
				// Reverses the slider mapping. Dividing first keeps the product in range but drops
				// the remainder. Example: duration 1,200,000,000 and Value 250 give 300,000,000.
				long new_pos = (time_duration_ns / 1000) * track_Video.Value;
				
				// set new posituion
				DsOptInt64 start = new DsOptInt64( new_pos );
				// The stop argument is passed with NoPositioning, so only the start position
				// moves.
				int hr = mediaSeek.SetPositions( start, SeekingFlags.AbsolutePositioning, start, SeekingFlags.NoPositioning );
			}

			// run timer again
			timer_Video.Start();
		}

		private void timer_Video_Tick(object sender, System.EventArgs e)
		{
			// The timer is off while a tick runs and is restarted only at the end. The early
			// return below leaves it stopped until Play, Pause, OpenClip or a slider scroll starts
			// it again.
			timer_Video.Stop();

			if( mediaSeek == null || time_duration_ns <= 0 ) return;

			int hr;
			long curr, stop;
			hr = mediaSeek.GetPositions( out curr, out stop );

			// Scales the position to the 0..1000 range of track_Video.Maximum. Example: curr =
			// 300,000,000 of a 1,200,000,000 duration gives 250. The clamp keeps an out-of-range
			// position from throwing when assigned to Value.
			int slide = (int)(curr * 1000 / time_duration_ns);
			if( slide < 0 ) slide = 0;
			if( slide > 1000 ) slide = 1000;
			
			track_Video.Value = slide;
			
			// calculate position
			long lNewTime = time_duration_ns - curr;
			
			// Ensure time format is expected format (in case it changed)
			Guid g;
			// The remaining time was computed in the seeking format and is converted to MEDIA_TIME
			// before display, the same way as the total.
			mediaSeek.GetTimeFormat( out g );
			if( g != Time_Format.MEDIA_TIME )
			{
				Guid target = Time_Format.MEDIA_TIME;
				mediaSeek.ConvertTimeFormat( out lNewTime,
					ref target, lNewTime, ref g );
			}
			// MEDIA_TIME units and DateTime ticks are both 100 ns, so the remaining time prints as
			// a time of day. This reads correctly only for clips shorter than one day.
			DateTime txt			= new DateTime( lNewTime );
			// display it
			label_Rest.Text			= txt.ToLongTimeString();

			timer_Video.Start();
		}
		#endregion

		/// <summary>
		/// Show video window
		/// </summary>
		/// <returns></returns>
		new public DialogResult ShowDialog()
		{
			// Marks the window as separate so InitVideoWindow sizes the form to the video.
			window_is_separate = true;

			// Because ShowDialog hides Form.ShowDialog rather than overriding it, a call made
			// through a Form-typed reference skips this method and leaves window_is_separate
			// unchanged.
			return base.ShowDialog();
		}

	}
}
