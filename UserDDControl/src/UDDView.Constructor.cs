using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace UserDDControl
{
	public partial class UDDView
	{
		/// <summary>
		/// Создает представление UDD владельца на панели.
		/// </summary>
		/// <param name="Panel">
		/// Панель, на которую выводятся контролы полей.
		/// </param>
		/// <param name="ClassName">
		/// Имя класса владельца.
		/// </param>
		/// <param name="OwnerGuid">
		/// Guid владельца.
		/// </param>
		public UDDView(Panel Panel, string ClassName, Guid OwnerGuid)
		{
			panel=Panel;
			class_name=ClassName;
			owner_guid=OwnerGuid;
			udd_dal=new DBLibrary.DAL.UDDDal();
			udd_hash=new Hashtable();
			err=new DBLibrary.ErrorHandler();
			entry_point=new Point(0,0);
			//высота панели набирается из высот контролов (AddIntoPanel)
			panel.Height=0;
		}
	}
}
