/*
 * Base form that tracks whether bound input controls were edited and can push a control's value
 * back into its data source. A derived form calls InitChanges on a container to hook change events
 * that set a shared flag. WasChanged combines that flag with the notes control's own flag, so
 * ctrl_Notes must be assigned first.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using Controls_Notes;

namespace FormsLibrary
{
	public class UpdateManager : System.Windows.Forms.Form
	{
		protected Controls_Notes.ControlNotes_v2 ctrl_Notes;
		protected UserDDControl.UDDControl ctrl_UDD;
		protected ControlFiles.Control_Files ctrl_Files;

		protected bool was_changed = false;
		protected ArrayList updated_controls = new ArrayList();

		public UpdateManager()
		{
		}

		#region Static Methods

		public static void UpdateBindObject(object sender)
		{
			// Only the control's first binding is considered; unbound controls are left alone.
			if(((Control)sender).DataBindings.Count>0 &&
				((Control)sender).DataBindings[0] != null)
			{
				try
				{
					object value = null;
					// Reads the source property only to learn its runtime type, which picks the
					// conversion below; an int property and a Text of "42" give int 42.
					object property_value = ((Control)sender).DataBindings[0].DataSource.GetType().InvokeMember(((Control)sender).DataBindings[0].BindingMemberInfo.BindingMember,BindingFlags.GetProperty,null,((Control)sender).DataBindings[0].DataSource,null);
					value = ((Control)sender).GetType().InvokeMember(((Control)sender).DataBindings[0].PropertyName,BindingFlags.GetProperty,null,sender,null);
					// Other types pass the control's value through unchanged; any parse or
					// reflection exception is swallowed, leaving the source as it was.
					if(property_value is string)
						value = (string)value;
					else if(property_value is int)
						value = int.Parse(value.ToString());
					else if(property_value is float)
						value = (float.Parse(value.ToString()));
					else if(property_value is bool)
						value = bool.Parse(value.ToString());
					else if(property_value is short)
						value = short.Parse(value.ToString());
					else if(property_value is long)
						value = long.Parse(value.ToString());
					((Control)sender).DataBindings[0].DataSource.GetType().InvokeMember(((Control)sender).DataBindings[0].BindingMemberInfo.BindingMember,BindingFlags.SetProperty,null,((Control)sender).DataBindings[0].DataSource,new object[]{value});
				}
				catch(Exception)
				{
				}
			}
		}
		#endregion
		
		#region Virtual Methods
		protected void Changed(object sender, EventArgs e)
		{
			was_changed = true;
		}
		public virtual bool SaveData()
		{
			return true;
		}
		#endregion

		protected void InitChanges(Control parent_control)
		{
			// Recurses into every child container whether or not it is bound; calling it twice on
			// the same controls subscribes handlers and adds list entries twice.
			for(int i=0;i<parent_control.Controls.Count;i++)
			{
				Control c = parent_control.Controls[i];

				// this is required to skip controls that don't have databinding members
				if(c.DataBindings.Count>0 &&
					c.DataBindings[0] != null)
					if(c is TextBox)
					{
						((TextBox)c).TextChanged += new EventHandler(this.Changed);
						updated_controls.Add(c);
					} 
					else if(c is ComboBox)
					{
						((ComboBox)c).SelectedValueChanged += new EventHandler(this.Changed);
						updated_controls.Add(c);
					}
					else if(c is CheckBox)
					{
						((CheckBox)c).CheckedChanged += new EventHandler(this.Changed);
						updated_controls.Add(c);
					}
					else if(c is DateTimePicker)
					{
						((DateTimePicker)c).ValueChanged += new EventHandler(this.Changed);
						updated_controls.Add(c);
					}
				if (c.Controls.Count>0)
					InitChanges(c);
			}
		}

		public virtual bool WasChanged
		{
			get { return was_changed || ctrl_Notes.TextWasChanged; }
			set 
			{
				was_changed = value;
				ctrl_Notes.TextWasChanged = value;
			}
		}
	}
}
