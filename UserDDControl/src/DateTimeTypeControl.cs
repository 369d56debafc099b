using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Threading;
using DBLibrary;
using DBLibrary.UDD;
using CommonLibrary;
using DBLibrary.DAL;
using System.Globalization;

namespace UserDDControl
{
    /// <summary>
    /// Тип время и дата
    /// </summary>
    public class DateTimeTypeControl : IAbstractControl
    {
        #region Поля
        
        #region Компоненты
        private DateTimePicker dt;
        private ComboBox cmb_Hours;
        private ComboBox cmb_Mins;
        // Управление дата
        private EmptyControl control = null;
        // Начальная точка для помещения управлений
        private int entry_Point_Y;
        #endregion

        #region Внутренние данные
        // Внутреннее хранение значений
        private DateTimeType dt_value = new DateTimeType();
        // Параметр для инициализации
        private DateTimeType parameter = new DateTimeType();

        //Буцы
        private ErrorHandler err = new ErrorHandler();
        #endregion
        #endregion

        public DateTimeTypeControl()
        {
            // Sets the UI culture for the whole calling thread, not just this control, so later
            // localized strings on that thread follow it too.
            Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
        }
        private void Init(string val, object param)
        {
            parameter = (DateTimeType)param;
            try
            {
                // Null means no stored value, so hours, minutes and date come from the parameter
                // defaults.
                if (val == null)
                {
                    dt_value.Hours = parameter.Hours;
                    dt_value.Minutes = parameter.Minutes;
                    dt_value.Default = parameter.Default; // Важно однако инициализация компонента присваивает
                    //сегодняшнюю дату как значение компоненты
                }
                else if (val != "")
                {
                    // Parsed with the current culture, so the stored string must match the format
                    // that DateTime.ToString produced in UserValue.
                    DateTime d = Convert.ToDateTime(val);
                    dt_value.SetFullDefault(d);
                }
                else
                {
                    // An empty stored value is kept as DateTime.MinValue, which AddDate shows as
                    // today's date.
                    dt_value.Default = DateTime.MinValue;
                    dt_value.Hours = parameter.Hours;
                    dt_value.Minutes = parameter.Minutes;
                }
            }
            catch (Exception ex)
            {
                // On a parse failure only the date falls back to now; the hours and minutes keep
                // whatever values they already had.
                dt_value.Default = DateTime.Now;
                err.LogWrite(ex, DateTime.Now);
            }
        }
        private void AddDate()
        {
            // Инициализируем объект с датой и временем
            dt = new DateTimePicker();
            dt.Location = control.EntryPoint;
            dt.CalendarMonthBackground = Color.Gainsboro;
            dt.CalendarTitleBackColor = Color.SteelBlue;
            dt.CalendarTitleForeColor = Color.White;
            dt.CalendarTrailingForeColor = Color.DeepSkyBlue;
            control.AddControl(dt);

            // Нет биндинга потому как объект dt является установщиком и не хранит ничего внутри
            // The picker cannot sensibly show MinValue, so a missing date is shown as now;
            // UserValue will then return that date.
            if (dt_value.Default.Date == DateTime.MinValue)
                dt.Value = DateTime.Now;
            else
                dt.Value = dt_value.Default;
            // Смена точки вставки объектов
            entry_Point_Y += dt.Height;
            // Leaves an 8 pixel gap between the picker and the time row that AddTime places at
            // entry_Point_Y.
            entry_Point_Y += 8;
        }
        private void AddTime()
        {
            // Добавить время
            cmb_Hours = new ComboBox();
            cmb_Mins = new ComboBox();
            // На простой рисовальный метод переходим не смоги сделать поэтому все такие ограничения
            cmb_Hours.DropDownStyle = cmb_Mins.DropDownStyle = ComboBoxStyle.DropDownList;
            string[] hours = new string[24];
            string[] mins = new string[60];
            // A fixed midnight base is stepped one hour at a time, so the hour labels do not
            // depend on today's date.
            DateTime dt = new DateTime(2000, 1, 1, 0, 0, 0);
            // На даты опираться не будем по причине в разных культух дата начинается с разных чисел
            // в наработках была долгая канитель с числами передачи которые приходили из компонентов как DateTime
            // и для них назначались точки разного времени которые не срабатывали по причине
            // того, что некоторые культуры начинаются со своих начал
            for (int i = 0; i < 24; i++)
            {
                // Hour items use the culture's short time pattern, for example "13:00" or "1:00
                // PM", so they are whole time strings rather than bare hour numbers.
                hours[i] = String.Format(CultureInfo.CurrentCulture.DateTimeFormat, "{0:t}", dt);
                cmb_Hours.Items.Add(hours[i]);
                dt = dt.AddHours(1);
            }
            for (int i = 0; i < 60; i++)
            {
                // Minute items are two digits with a leading zero: 0 gives "00" and 7 gives "07".
                mins[i] = String.Format("{0:0#}", i);
                cmb_Mins.Items.Add(mins[i]);
            }
            // Необходимы биндинги
            cmb_Hours.DataBindings.Add("SelectedItem", dt_value, "Hours");
            // The bindings select the combo items equal to the stored Hours and Minutes strings,
            // so those values must be in the same formats as the items above.
            cmb_Mins.DataBindings.Add("SelectedItem", dt_value, "Minutes");
            // Under Mono combos built before the form is shown never get its BindingContext,
            // so the bindings would not fill them; they get their own.
            cmb_Hours.BindingContext = cmb_Mins.BindingContext = new BindingContext();
            // Якоря устанавливаются в конце как составные элементы окна
            cmb_Hours.SelectedIndexChanged += new EventHandler(cmb_Hours_SelectedIndexChanged);
            // These handlers write the selection back to dt_value directly, alongside the
            // bindings.
            cmb_Mins.SelectedIndexChanged += new EventHandler(cmb_Mins_SelectedIndexChanged);
            Label lhours = new Label();
            lhours.Text = LocalManager.GetString("Hours");
            Label lmins = new Label();
            lmins.Text = LocalManager.GetString("Minutes");
            // Размещаем
            lhours.Location = new Point(control.EntryPoint.X, entry_Point_Y);
            // The minutes column sits 160 pixels right of the hours column, and both combos are 16
            // pixels below their labels.
            lmins.Location = new Point(control.EntryPoint.X + 160, entry_Point_Y);
            cmb_Hours.Width = cmb_Mins.Width = 80;
            cmb_Hours.Height = cmb_Mins.Height = 21;
            cmb_Hours.Location = new Point(control.EntryPoint.X, entry_Point_Y + 16);
            cmb_Mins.Location = new Point(control.EntryPoint.X + 160, entry_Point_Y + 16);
            //
            control.AddControl(lhours);
            control.AddControl(lmins);
            control.AddControl(cmb_Hours);
            control.AddControl(cmb_Mins);
            // Это нужно чтобы Combo Box комбобоксы не перекрывали таблицу и управления поэтому
            //переводим их в нижний регистр отсчета свойств окна и они так и остаются стоять в нем
            lhours.SendToBack();
            // Sends the labels behind the combos so the labels do not cover the dropdowns.
            lmins.SendToBack();
        }
        public Control CreateControl(string label_text, int panel_width, 
            object param, string val, byte[] val_advanced)
        {
            //Инициализировать параметры
            Init(val, param);
            // Создать 1)панели
            control = new EmptyControl(label_text, panel_width);
            //
            entry_Point_Y = control.EntryPoint.Y;
            // Составные объекты
            if (parameter.TypeOfData == ValueType.DateAndTime)
            {
                AddDate();
                AddTime();
                // Увеличиваем высоту нашего основного окна, высоту гуипанели
                control.Height += 50;
                // The extra 50 pixels makes room for the time row under the date picker.
                control.Group.Height += 50;
            }
            else
                if (parameter.TypeOfData == ValueType.DateOnly)
                    AddDate();
                else
                    if (parameter.TypeOfData == ValueType.TimeOnly)
                    {
                        AddTime();
                        // Увеличиваем высоту нашего основного окна, высоту гуипанели
                        control.Height += 16;
                        // The time row is placed directly at the entry point, so only 16 extra
                        // pixels are added.
                        control.Group.Height += 16;
                    }
            return control;
        }

        public void UserValue(out string val, out byte[] val_advanced)
        {
            // Пользовательские данные
            if (dt != null)
                if (dt.Value.ToString() == "")
                    dt_value.Default = DateTime.MinValue;
                else
                    dt_value.Default = dt.Value;
            //
            val = dt_value.Default.ToString();
            val_advanced = null;
        }
        /// <summary>
        /// Only the picker's date is written in UserValue; the hour and minute are held in dt_value
        /// separately through these handlers.
        /// </summary>
        private void cmb_Hours_SelectedIndexChanged(object sender, EventArgs e)
        {
            dt_value.Hours = (string)cmb_Hours.SelectedItem;
        }
        private void cmb_Mins_SelectedIndexChanged(object sender, EventArgs e)
        {
            dt_value.Minutes = (string)cmb_Mins.SelectedItem;
        }
        public void InnerData(Guid owner_guid, Guid field_guid)
        {
        }
    }
}
