using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using CommonLibrary;

namespace UserDDControl
{
	/// <summary>
	/// Отображает данные в UDD-контроле.
	/// </summary>
	public partial class UDDView
	{
		//-------------------------Переменные---------------------------------
		
		private Panel panel;
		private string class_name;
		private Guid owner_guid;
		
		private DataTable udd_data;
		
		private DBLibrary.DAL.UDDDal udd_dal; //уровень доступа к базе
		private Point entry_point; //текущая точка вывода контролов
		private Hashtable udd_hash; //хранит все контролы на панели
		private DBLibrary.ErrorHandler err;
		public string UDDTitle; //заголовок UDD, загруженный из базы
		//-------------------------Методы------------------------------
						
		/// <summary>
		/// Загружает данные из БД в UDDControl (в файле FieldControl)
		/// </summary>
		public void Load()
		{
			UDDTitle=udd_dal.GetUDDTitleByClass(class_name); //загружаем заголовок UDD
			FillPanel();
			panel.Show();
		}
		
		/// <summary>
		/// Получает полный набор данных для заполнения UDD для конкретного класса и владельца.
		/// </summary>
		private void GetFulldata()
		{
			//извлекаем из БД информацию о полях данного списка (если она имеется)
			udd_data=udd_dal.GetFullData(class_name,owner_guid);
		}

		/// <summary>
		/// Заполняет панель данными в соответствии с загруженным UDD из БД.
		/// </summary>
		private void FillPanel()
		{
			// Old controls are removed before the rows are re-read, so a reload does not stack
			// fields.
			panel.Controls.Clear();
			udd_hash.Clear();

			GetFulldata();

            for (int row_ind=0;row_ind<udd_data.Rows.Count;row_ind++)
			{
				AbstractField field_params=new AbstractField();

				//инициализация выходных параметров метода доступа
				byte[] param_info=new byte[0];
				string val=""; //значение
				byte[] val_advanced=new byte[0];
				string field_name="";
				Guid field_guid=Guid.Empty;
				DBValue.GetData(udd_data.Rows[row_ind]["parameters_info"],ref param_info);
				// A DBNull value becomes null rather than an empty string, letting a control tell
				// an unset field from an empty one.
				if (udd_data.Rows[row_ind]["field_value"]!=System.DBNull.Value)
					val=(string)udd_data.Rows[row_ind]["field_value"];
				else
					val=null;

				DBValue.GetData(udd_data.Rows[row_ind]["advanced_value"],ref val_advanced);
				DBValue.GetData(udd_data.Rows[row_ind]["field_name"],ref field_name);
				DBValue.GetData(udd_data.Rows[row_ind]["field_guid"],ref field_guid);

				//распаковываем информацию о данном параметре
				if (param_info!=null && param_info.Length>0)
				{
					field_params.UnpackFromBytes(param_info);
					AddIntoPanel(field_params.TypeObject,field_name,field_guid,val,
						val_advanced);
				}
			}
		}

		/// <summary>
		/// Сохраняет данные, введённые в UDD-control. Возвращает true в случае успешного
		/// исхода.
		/// </summary>
		public bool Save()
		{
			bool ret_val=true;

			//сохраняем данные каждого контрола.
			//Вернем false, если сохранение хотя бы одного
			//поля не удалось
			for (int row_ind=0;row_ind<udd_data.Rows.Count;row_ind++)
			{
				Guid field_guid=Guid.Empty;
				string field_name="";
				string val;
                byte[] val_advanced=new byte[0];

				//получаем  guid-ы полей
				DBValue.GetData(udd_data.Rows[row_ind]["field_guid"],ref field_guid);

				//получаем имена полей
				DBValue.GetData(udd_data.Rows[row_ind]["field_name"],ref field_name);

				//берем из хэша контрол по его guid
				IAbstractControl control=(IAbstractControl)udd_hash[field_guid];

				//поле без контрола на панели не отображалось
				if (control==null)
					continue;

				//получаем данные из контрола
				control.UserValue(out val, out val_advanced);

				//сохраняем данные в БД
				bool success=udd_dal.SaveUDDData(owner_guid,field_guid,val,val_advanced);
				// The buffer is reset so the next field never reuses this field's bytes.
				val_advanced=new byte[0];

				//если сохранение неудачное - выдаем ошибку
				if (! success)
				{
					string error_msg=String.Format(LocalManager.GetString("FieldNotSaved"), field_name);
					ShowMessage.Error(error_msg);	
					// A failed field does not stop the loop; the remaining fields are still saved
					// and only the overall result becomes false.
					ret_val=false;
				}
			}

			return ret_val;
		}

		/// <summary>
		/// Добавляет элемент управления в панель контролов.
		/// </summary>
		private void AddIntoPanel(object obj, string field_name,Guid field_guid,string val,
			byte[] val_advanced)
		{
			// The control type is found by name: a parameter object of type X.IntType maps to
			// "X.IntTypeControl" in the UDDControl assembly, so every parameter type needs a
			// matching control class there.
			string class_name=obj.GetType().ToString();
			class_name+="Control, UDDControl";
			Type type=Type.GetType(class_name);

			IAbstractControl abs_control=
				(IAbstractControl)Activator.CreateInstance(type);

			//создание контрола и его заполнение
			Control control=abs_control.CreateControl(field_name,panel.Width,obj,
				val,val_advanced);

			//задание значений служебных полей для каждого контрола
			abs_control.InnerData(owner_guid,field_guid);

			//обновляем высоту панели в зависимости от высоты контрола
			panel.Height+=control.Height;

			panel.Controls.Add(control);
			control.Location=entry_point;
			entry_point.Offset(0,control.Height);

			//добавляем контрол в хэш
			try
			{
				// A duplicate field guid throws here; it is logged and the first control stays
				// registered, though the second is still shown.
				udd_hash.Add(field_guid,abs_control);
			}
			catch (Exception ex)
			{
				err.LogWrite(ex,DateTime.Now);
			}
		}
	}
}
