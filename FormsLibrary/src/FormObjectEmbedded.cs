/*
 * Edits one DateTime member and one place (a Guid member plus a type-name member) of an outside
 * object, reading and writing them by reflection. BindDateTime ties the date picker and the hour
 * and minute combos to the date member. The Parse handlers then keep inner_datetime and that
 * member in step. BindPlace reads the stored place Guid and shows it as a link. The location
 * button swaps in a newly chosen link, and CreateLink writes the new place back. Either bind
 * method must run before user edits, since the handlers use the member names it stores. Changed
 * and the combo handlers set the was_changed flag that callers read through WasChanged.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Threading;

using CommonLibrary;

namespace FormsLibrary
{
	/// <summary>
	/// Summary description for FormObjectEmbedded.
	/// </summary>
	public class FormObjectEmbedded : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmb_Mins;
        private System.Windows.Forms.Label lab_Mins;
        private System.Windows.Forms.ComboBox cmb_Hours;
        private System.Windows.Forms.Label lab_Hours;
        private System.Windows.Forms.Button btn_Select_Loc;
        /// <summary>
        /// Shared by both bind methods, and the last call to either one sets it, so both should be
        /// given the same object.
        /// </summary>
        object bind_object;
        string bind_member;
        string placeguid_member;
        string placetype_member;
        /// <summary>
        /// Working copy of the bound DateTime. The parse handlers rebuild it one part at a time,
        /// and GetFullDateTime recombines it.
        /// </summary>
        DateTime inner_datetime;
        private GroupBox group_Box;
        private GroupBox group_Place;
        private DateTimePicker ctrl_Calendar;
        private System.Guid place_guid = Guid.Empty;

        //controllers
        private ConstantElementsController const_controller = new ConstantElementsController(null);
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        //update flags
        Boolean was_changed = false;
        /// <summary>
        /// True until the date picker's first ValueChanged, which comes from filling the binding
        /// rather than from the user.
        /// </summary>
        Boolean first_view = true;

        
		public FormObjectEmbedded()
		{
		    //
		    // Required for Windows Form Designer support
		    //
            Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
            InitializeComponent();
           
		}
       
        /// <summary>
        /// The member must hold a DateTime, because its current value is cast when it is read into
        /// inner_datetime.
        /// </summary>
        public void BindDateTime(Object BindObject, String BindMember)
        {
            bind_object = BindObject;
            bind_member = BindMember;

            Binding b = new Binding("Value", BindObject, BindMember);
            inner_datetime = (DateTime)bind_object.GetType().InvokeMember(bind_member, System.Reflection.BindingFlags.GetProperty, null, bind_object, null);
            this.ctrl_Calendar.DataBindings.Add(b);
            b.Parse += new ConvertEventHandler(dt_Parse);

            cmb_Hours.DataSource = CommonData.FillHours();
            this.cmb_Hours.DisplayMember = "hours_unit";
            this.cmb_Hours.ValueMember = "hours";
            
            // The combos bind to the Hour and Minute parts of the member. DateTime parts are
            // read-only, so bnd_h_Parse and bnd_m_Parse write the whole value back instead.
            Binding bnd_cmb_Hours = new Binding("SelectedValue", bind_object, bind_member + ".Hour");
            this.cmb_Hours.DataBindings.Add(bnd_cmb_Hours);
            bnd_cmb_Hours.Parse += new ConvertEventHandler(bnd_h_Parse);

            this.cmb_Mins.DataSource = CommonData.FillMinutes();
            this.cmb_Mins.DisplayMember = "mins_unit";
            this.cmb_Mins.ValueMember = "mins";

            Binding bnd_cmb_Mins = new Binding("SelectedValue", bind_object, bind_member + ".Minute");
            this.cmb_Mins.DataBindings.Add(bnd_cmb_Mins);
            bnd_cmb_Mins.Parse += new ConvertEventHandler(bnd_m_Parse);

            // Selection changes are also sent straight to the parse handlers, so the bound object
            // updates at once and was_changed is set.
            this.cmb_Hours.SelectedValueChanged += new EventHandler(cmb_Hours_SelectedValueChanged);
            this.cmb_Mins.SelectedValueChanged += new EventHandler(cmb_Mins_SelectedValueChanged);

        }


        public void BindPlace(Object BindObject, String PlaceGuidMember, String PlaceTypeMember)
        {
            bind_object = BindObject;
            placeguid_member = PlaceGuidMember;
            placetype_member = PlaceTypeMember;

            // An empty Guid means no place is stored yet, so no link is built.
            place_guid = (Guid)bind_object.GetType().InvokeMember(placeguid_member, System.Reflection.BindingFlags.GetProperty, null, bind_object, null);
            if (place_guid != Guid.Empty)
            {
                LinkLabel[] Links = const_controller.CreateLinks(const_controller.CreateObjectChain(place_guid));
                this.CreateLink(Links);
            }
            // Building the first link is not a user edit, so the flag is cleared.
            this.was_changed = false;
        }
        /// <summary>
        /// Keeps the date and seconds of inner_datetime and replaces its hour and minute with the
        /// combo choices. For example, 14:35 with hour position 9 and minute value 15 gives 09:15
        /// on the same day.
        /// </summary>
        public DateTime GetFullDateTime()
        {
              inner_datetime = inner_datetime.AddHours((-1) * inner_datetime.Hour);
               inner_datetime = inner_datetime.AddMinutes((-1) * inner_datetime.Minute);
            
            try
            {
              
                // The hour comes from the list position, not from SelectedValue. With nothing
                // selected, the hour stays at zero.
                if (this.cmb_Hours.SelectedIndex > -1)
                    inner_datetime = inner_datetime.AddHours(cmb_Hours.SelectedIndex);
                // A null SelectedValue throws here. The empty catch then returns the time with its
                // minutes at zero.
                int j = (int)(this.cmb_Mins.SelectedValue);
                inner_datetime = inner_datetime.AddMinutes(j);
                
            }
            catch
            {
            }
            return inner_datetime;
        }

        /// <summary>
        /// The picker gives a new date, and the time of day is taken from the member's current
        /// value. A day at 00:00 combined with a stored 14:35 gives that day at 14:35, which is
        /// written both to the member and to inner_datetime.
        /// </summary>
        private void dt_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(DateTime))
            {
                DateTime new_time = (DateTime)e.Value;
                DateTime sd = (DateTime)bind_object.GetType().InvokeMember(bind_member, System.Reflection.BindingFlags.GetProperty, null, bind_object, null);
                int hour = sd.Hour;
                int min = sd.Minute;
                new_time = new_time.AddHours(-1 * new_time.Hour);
                new_time = new_time.AddMinutes(-1 * new_time.Minute);
                new_time = new_time.AddHours(hour);
                new_time = new_time.AddMinutes(min);
                e.Value = new_time;
                bind_object.GetType().InvokeMember(bind_member, System.Reflection.BindingFlags.SetProperty, null, bind_object, new object[] { new_time });
                this.inner_datetime = new_time;
            }
        }

        /// <summary>
        /// Sets only the hour of inner_datetime. For example, 14:35 with hour 9 becomes 09:35, and
        /// the full value is written to the member. The cast throws if e.Value is not a boxed int.
        /// </summary>
        private void bnd_h_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(int))
            {
                int hour = (int)e.Value;
                //to set the inner time to any times.
                inner_datetime = inner_datetime.AddHours(-1 * inner_datetime.Hour);

                inner_datetime = inner_datetime.AddHours(hour);
                if (bind_object != null)
                    bind_object.GetType().InvokeMember(bind_member, System.Reflection.BindingFlags.SetProperty, null, bind_object, new object[] { inner_datetime });
            }
        }

        private void bnd_m_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(int))
            {
                int min = (int)e.Value;
                // Same zero-then-add pattern as the hour: 09:35 with minute 15 becomes 09:15.
                inner_datetime = inner_datetime.AddMinutes(-1 * inner_datetime.Minute);
                inner_datetime = inner_datetime.AddMinutes(min);
                if (bind_object != null)
                    bind_object.GetType().InvokeMember(bind_member, System.Reflection.BindingFlags.SetProperty, null, bind_object, new object[] { inner_datetime });
           }
        }

        private DateTime InnerDateTime
        {
            get { return inner_datetime; }
            set { inner_datetime = value; }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormObjectEmbedded));
            this.group_Box = new System.Windows.Forms.GroupBox();
            this.ctrl_Calendar = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.cmb_Mins = new System.Windows.Forms.ComboBox();
            this.lab_Mins = new System.Windows.Forms.Label();
            this.cmb_Hours = new System.Windows.Forms.ComboBox();
            this.lab_Hours = new System.Windows.Forms.Label();
            this.btn_Select_Loc = new System.Windows.Forms.Button();
            this.group_Place = new System.Windows.Forms.GroupBox();
            this.group_Box.SuspendLayout();
            this.group_Place.SuspendLayout();
            this.SuspendLayout();
            // 
            // group_Box
            // 
            this.group_Box.AccessibleDescription = resources.GetString("group_Box.AccessibleDescription");
            this.group_Box.AccessibleName = resources.GetString("group_Box.AccessibleName");
            this.group_Box.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("group_Box.Anchor")));
            this.group_Box.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("group_Box.BackgroundImage")));
            this.group_Box.Controls.Add(this.ctrl_Calendar);
            this.group_Box.Controls.Add(this.label7);
            this.group_Box.Controls.Add(this.cmb_Mins);
            this.group_Box.Controls.Add(this.lab_Mins);
            this.group_Box.Controls.Add(this.cmb_Hours);
            this.group_Box.Controls.Add(this.lab_Hours);
            this.group_Box.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("group_Box.Dock")));
            this.group_Box.Enabled = ((bool)(resources.GetObject("group_Box.Enabled")));
            this.group_Box.Font = ((System.Drawing.Font)(resources.GetObject("group_Box.Font")));
            this.group_Box.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("group_Box.ImeMode")));
            this.group_Box.Location = ((System.Drawing.Point)(resources.GetObject("group_Box.Location")));
            this.group_Box.Name = "group_Box";
            this.group_Box.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("group_Box.RightToLeft")));
            this.group_Box.Size = ((System.Drawing.Size)(resources.GetObject("group_Box.Size")));
            this.group_Box.TabIndex = ((int)(resources.GetObject("group_Box.TabIndex")));
            this.group_Box.TabStop = false;
            this.group_Box.Text = resources.GetString("group_Box.Text");
            this.group_Box.Visible = ((bool)(resources.GetObject("group_Box.Visible")));
            // 
            // ctrl_Calendar
            // 
            this.ctrl_Calendar.AccessibleDescription = resources.GetString("ctrl_Calendar.AccessibleDescription");
            this.ctrl_Calendar.AccessibleName = resources.GetString("ctrl_Calendar.AccessibleName");
            this.ctrl_Calendar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ctrl_Calendar.Anchor")));
            this.ctrl_Calendar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrl_Calendar.BackgroundImage")));
            this.ctrl_Calendar.CalendarFont = ((System.Drawing.Font)(resources.GetObject("ctrl_Calendar.CalendarFont")));
            this.ctrl_Calendar.CalendarMonthBackground = System.Drawing.Color.Gainsboro;
            this.ctrl_Calendar.CalendarTitleBackColor = System.Drawing.Color.SteelBlue;
            this.ctrl_Calendar.CalendarTitleForeColor = System.Drawing.Color.White;
            this.ctrl_Calendar.CalendarTrailingForeColor = System.Drawing.Color.DeepSkyBlue;
            this.ctrl_Calendar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ctrl_Calendar.Dock")));
            this.ctrl_Calendar.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("ctrl_Calendar.DropDownAlign")));
            this.ctrl_Calendar.Enabled = ((bool)(resources.GetObject("ctrl_Calendar.Enabled")));
            this.ctrl_Calendar.Font = ((System.Drawing.Font)(resources.GetObject("ctrl_Calendar.Font")));
            this.ctrl_Calendar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ctrl_Calendar.ImeMode")));
            this.ctrl_Calendar.Location = ((System.Drawing.Point)(resources.GetObject("ctrl_Calendar.Location")));
            this.ctrl_Calendar.Name = "ctrl_Calendar";
            this.ctrl_Calendar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctrl_Calendar.RightToLeft")));
            this.ctrl_Calendar.Size = ((System.Drawing.Size)(resources.GetObject("ctrl_Calendar.Size")));
            this.ctrl_Calendar.TabIndex = ((int)(resources.GetObject("ctrl_Calendar.TabIndex")));
            this.ctrl_Calendar.Visible = ((bool)(resources.GetObject("ctrl_Calendar.Visible")));
            this.ctrl_Calendar.ValueChanged += new System.EventHandler(this.Changed);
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
            this.label7.Visible = ((bool)(resources.GetObject("label7.Visible")));
            // 
            // cmb_Mins
            // 
            this.cmb_Mins.AccessibleDescription = resources.GetString("cmb_Mins.AccessibleDescription");
            this.cmb_Mins.AccessibleName = resources.GetString("cmb_Mins.AccessibleName");
            this.cmb_Mins.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmb_Mins.Anchor")));
            this.cmb_Mins.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmb_Mins.BackgroundImage")));
            this.cmb_Mins.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmb_Mins.Dock")));
            this.cmb_Mins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Mins.Enabled = ((bool)(resources.GetObject("cmb_Mins.Enabled")));
            this.cmb_Mins.Font = ((System.Drawing.Font)(resources.GetObject("cmb_Mins.Font")));
            this.cmb_Mins.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmb_Mins.ImeMode")));
            this.cmb_Mins.IntegralHeight = ((bool)(resources.GetObject("cmb_Mins.IntegralHeight")));
            this.cmb_Mins.ItemHeight = ((int)(resources.GetObject("cmb_Mins.ItemHeight")));
            this.cmb_Mins.Location = ((System.Drawing.Point)(resources.GetObject("cmb_Mins.Location")));
            this.cmb_Mins.MaxDropDownItems = ((int)(resources.GetObject("cmb_Mins.MaxDropDownItems")));
            this.cmb_Mins.MaxLength = ((int)(resources.GetObject("cmb_Mins.MaxLength")));
            this.cmb_Mins.Name = "cmb_Mins";
            this.cmb_Mins.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmb_Mins.RightToLeft")));
            this.cmb_Mins.Size = ((System.Drawing.Size)(resources.GetObject("cmb_Mins.Size")));
            this.cmb_Mins.TabIndex = ((int)(resources.GetObject("cmb_Mins.TabIndex")));
            this.cmb_Mins.Text = resources.GetString("cmb_Mins.Text");
            this.cmb_Mins.Visible = ((bool)(resources.GetObject("cmb_Mins.Visible")));
            // 
            // lab_Mins
            // 
            this.lab_Mins.AccessibleDescription = resources.GetString("lab_Mins.AccessibleDescription");
            this.lab_Mins.AccessibleName = resources.GetString("lab_Mins.AccessibleName");
            this.lab_Mins.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lab_Mins.Anchor")));
            this.lab_Mins.AutoSize = ((bool)(resources.GetObject("lab_Mins.AutoSize")));
            this.lab_Mins.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lab_Mins.Dock")));
            this.lab_Mins.Enabled = ((bool)(resources.GetObject("lab_Mins.Enabled")));
            this.lab_Mins.Font = ((System.Drawing.Font)(resources.GetObject("lab_Mins.Font")));
            this.lab_Mins.Image = ((System.Drawing.Image)(resources.GetObject("lab_Mins.Image")));
            this.lab_Mins.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Mins.ImageAlign")));
            this.lab_Mins.ImageIndex = ((int)(resources.GetObject("lab_Mins.ImageIndex")));
            this.lab_Mins.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lab_Mins.ImeMode")));
            this.lab_Mins.Location = ((System.Drawing.Point)(resources.GetObject("lab_Mins.Location")));
            this.lab_Mins.Name = "lab_Mins";
            this.lab_Mins.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lab_Mins.RightToLeft")));
            this.lab_Mins.Size = ((System.Drawing.Size)(resources.GetObject("lab_Mins.Size")));
            this.lab_Mins.TabIndex = ((int)(resources.GetObject("lab_Mins.TabIndex")));
            this.lab_Mins.Text = resources.GetString("lab_Mins.Text");
            this.lab_Mins.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Mins.TextAlign")));
            this.lab_Mins.Visible = ((bool)(resources.GetObject("lab_Mins.Visible")));
            // 
            // cmb_Hours
            // 
            this.cmb_Hours.AccessibleDescription = resources.GetString("cmb_Hours.AccessibleDescription");
            this.cmb_Hours.AccessibleName = resources.GetString("cmb_Hours.AccessibleName");
            this.cmb_Hours.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmb_Hours.Anchor")));
            this.cmb_Hours.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmb_Hours.BackgroundImage")));
            this.cmb_Hours.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmb_Hours.Dock")));
            this.cmb_Hours.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Hours.Enabled = ((bool)(resources.GetObject("cmb_Hours.Enabled")));
            this.cmb_Hours.Font = ((System.Drawing.Font)(resources.GetObject("cmb_Hours.Font")));
            this.cmb_Hours.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmb_Hours.ImeMode")));
            this.cmb_Hours.IntegralHeight = ((bool)(resources.GetObject("cmb_Hours.IntegralHeight")));
            this.cmb_Hours.ItemHeight = ((int)(resources.GetObject("cmb_Hours.ItemHeight")));
            this.cmb_Hours.Location = ((System.Drawing.Point)(resources.GetObject("cmb_Hours.Location")));
            this.cmb_Hours.MaxDropDownItems = ((int)(resources.GetObject("cmb_Hours.MaxDropDownItems")));
            this.cmb_Hours.MaxLength = ((int)(resources.GetObject("cmb_Hours.MaxLength")));
            this.cmb_Hours.Name = "cmb_Hours";
            this.cmb_Hours.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmb_Hours.RightToLeft")));
            this.cmb_Hours.Size = ((System.Drawing.Size)(resources.GetObject("cmb_Hours.Size")));
            this.cmb_Hours.TabIndex = ((int)(resources.GetObject("cmb_Hours.TabIndex")));
            this.cmb_Hours.Text = resources.GetString("cmb_Hours.Text");
            this.cmb_Hours.Visible = ((bool)(resources.GetObject("cmb_Hours.Visible")));
            // 
            // lab_Hours
            // 
            this.lab_Hours.AccessibleDescription = resources.GetString("lab_Hours.AccessibleDescription");
            this.lab_Hours.AccessibleName = resources.GetString("lab_Hours.AccessibleName");
            this.lab_Hours.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lab_Hours.Anchor")));
            this.lab_Hours.AutoSize = ((bool)(resources.GetObject("lab_Hours.AutoSize")));
            this.lab_Hours.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lab_Hours.Dock")));
            this.lab_Hours.Enabled = ((bool)(resources.GetObject("lab_Hours.Enabled")));
            this.lab_Hours.Font = ((System.Drawing.Font)(resources.GetObject("lab_Hours.Font")));
            this.lab_Hours.Image = ((System.Drawing.Image)(resources.GetObject("lab_Hours.Image")));
            this.lab_Hours.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Hours.ImageAlign")));
            this.lab_Hours.ImageIndex = ((int)(resources.GetObject("lab_Hours.ImageIndex")));
            this.lab_Hours.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lab_Hours.ImeMode")));
            this.lab_Hours.Location = ((System.Drawing.Point)(resources.GetObject("lab_Hours.Location")));
            this.lab_Hours.Name = "lab_Hours";
            this.lab_Hours.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lab_Hours.RightToLeft")));
            this.lab_Hours.Size = ((System.Drawing.Size)(resources.GetObject("lab_Hours.Size")));
            this.lab_Hours.TabIndex = ((int)(resources.GetObject("lab_Hours.TabIndex")));
            this.lab_Hours.Text = resources.GetString("lab_Hours.Text");
            this.lab_Hours.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Hours.TextAlign")));
            this.lab_Hours.Visible = ((bool)(resources.GetObject("lab_Hours.Visible")));
            // 
            // btn_Select_Loc
            // 
            this.btn_Select_Loc.AccessibleDescription = resources.GetString("btn_Select_Loc.AccessibleDescription");
            this.btn_Select_Loc.AccessibleName = resources.GetString("btn_Select_Loc.AccessibleName");
            this.btn_Select_Loc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Select_Loc.Anchor")));
            this.btn_Select_Loc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Select_Loc.BackgroundImage")));
            this.btn_Select_Loc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Select_Loc.Dock")));
            this.btn_Select_Loc.Enabled = ((bool)(resources.GetObject("btn_Select_Loc.Enabled")));
            this.btn_Select_Loc.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Select_Loc.FlatStyle")));
            this.btn_Select_Loc.Font = ((System.Drawing.Font)(resources.GetObject("btn_Select_Loc.Font")));
            this.btn_Select_Loc.Image = ((System.Drawing.Image)(resources.GetObject("btn_Select_Loc.Image")));
            this.btn_Select_Loc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Select_Loc.ImageAlign")));
            this.btn_Select_Loc.ImageIndex = ((int)(resources.GetObject("btn_Select_Loc.ImageIndex")));
            this.btn_Select_Loc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Select_Loc.ImeMode")));
            this.btn_Select_Loc.Location = ((System.Drawing.Point)(resources.GetObject("btn_Select_Loc.Location")));
            this.btn_Select_Loc.Name = "btn_Select_Loc";
            this.btn_Select_Loc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Select_Loc.RightToLeft")));
            this.btn_Select_Loc.Size = ((System.Drawing.Size)(resources.GetObject("btn_Select_Loc.Size")));
            this.btn_Select_Loc.TabIndex = ((int)(resources.GetObject("btn_Select_Loc.TabIndex")));
            this.btn_Select_Loc.Text = resources.GetString("btn_Select_Loc.Text");
            this.btn_Select_Loc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Select_Loc.TextAlign")));
            this.btn_Select_Loc.Visible = ((bool)(resources.GetObject("btn_Select_Loc.Visible")));
            this.btn_Select_Loc.Click += new System.EventHandler(this.btn_Select_Loc_Click);
            // 
            // group_Place
            // 
            this.group_Place.AccessibleDescription = resources.GetString("group_Place.AccessibleDescription");
            this.group_Place.AccessibleName = resources.GetString("group_Place.AccessibleName");
            this.group_Place.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("group_Place.Anchor")));
            this.group_Place.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("group_Place.BackgroundImage")));
            this.group_Place.Controls.Add(this.btn_Select_Loc);
            this.group_Place.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("group_Place.Dock")));
            this.group_Place.Enabled = ((bool)(resources.GetObject("group_Place.Enabled")));
            this.group_Place.Font = ((System.Drawing.Font)(resources.GetObject("group_Place.Font")));
            this.group_Place.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("group_Place.ImeMode")));
            this.group_Place.Location = ((System.Drawing.Point)(resources.GetObject("group_Place.Location")));
            this.group_Place.Name = "group_Place";
            this.group_Place.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("group_Place.RightToLeft")));
            this.group_Place.Size = ((System.Drawing.Size)(resources.GetObject("group_Place.Size")));
            this.group_Place.TabIndex = ((int)(resources.GetObject("group_Place.TabIndex")));
            this.group_Place.TabStop = false;
            this.group_Place.Text = resources.GetString("group_Place.Text");
            this.group_Place.Visible = ((bool)(resources.GetObject("group_Place.Visible")));
            // 
            // FormObjectEmbedded
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.group_Place);
            this.Controls.Add(this.group_Box);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "FormObjectEmbedded";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.group_Box.ResumeLayout(false);
            this.group_Place.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion


        /// <summary>
        /// Callers can read whether anything was edited and can reset the flag after saving.
        /// </summary>
        public bool WasChanged
        {
            get { return was_changed; }
            set { was_changed = value; }
        }

        /// <summary>
        /// The dialog opens on the current place_guid. A null Links result after OK changes
        /// nothing.
        /// </summary>
        private void btn_Select_Loc_Click(object sender, EventArgs e)
        {
            FormSelectLocation locsel = new FormSelectLocation();
            locsel.LoadData(place_guid);
            if (locsel.ShowDialog() == DialogResult.OK)
            {
                LinkLabel[] ll = locsel.Links;
                if (ll == null)
                    return;
                CreateLink(ll);
                // The sender here is the button, so the first_view check in Changed does not apply
                // and the edit always counts.
                this.Changed(sender, e);
            }
        }

        /// <summary>
        /// Only the first link is used. An empty array leaves both the display and the bound object
        /// unchanged.
        /// </summary>
        private void CreateLink(LinkLabel[] links)
        {
            if (links.Length == 0)
                return;
            links[0].Location = new Point(8, 48);
            links[0].Size = new Size(288, 32);
                
            // Any earlier place link is cleared, so group_Place keeps its button plus at most the
            // new link.
            for (int i = 0; i < this.group_Place.Controls.Count; i++)
                if (this.group_Place.Controls[i] is LinkLabel)
                    this.group_Place.Controls.RemoveAt(i);
             this.group_Place.Controls.Add(links[0]);
             	
             // The Tag must be an ArrayList of TreeItem. Its first item supplies the Guid and the
             // type name written to the two place members.
             ArrayList addr = (ArrayList)links[0].Tag;
             if (addr.Count > 0)
             {
                 bind_object.GetType().InvokeMember(placeguid_member, System.Reflection.BindingFlags.SetProperty, null, bind_object,
                     new Object[] { ((TreeItem)addr[0]).ItemTag.ItemGuid });

                 bind_object.GetType().InvokeMember(placetype_member, System.Reflection.BindingFlags.SetProperty, null, bind_object,
                     new Object[] { ((TreeItem)addr[0]).ItemTag.ItemType.Name });
             }
         }



        /// <summary>
        /// Marks the form as edited and passes the sender to UpdateManager.
        /// </summary>
        private void Changed(object sender, EventArgs e)
        {
            this.was_changed = true;

            UpdateManager.UpdateBindObject(sender);
            // The first picker change is the initial display, so the flag is cleared again after
            // that one change.
            if (sender is DateTimePicker)
                if (this.first_view)
                {
                    this.first_view = false;
                    this.was_changed = false;
                }
        }

        private void cmb_Hours_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // was_changed is set only if the handler does not throw. A SelectedValue that is
                // not an int is silently ignored.
                this.bnd_h_Parse(sender, new ConvertEventArgs(this.cmb_Hours.SelectedValue, typeof(int)));
                this.was_changed = true;
            }
            catch
            {
            }
        }

        private void cmb_Mins_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same as the hour handler, but for the minute part.
                this.bnd_m_Parse(sender, new ConvertEventArgs(this.cmb_Mins.SelectedValue, typeof(int)));
                this.was_changed = true;
            }
            catch
            {
            }
            
        }
    }
}
