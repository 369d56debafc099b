using System;
using System.Windows.Forms;
using CommonLibrary;
using System.Resources;

namespace UserDDControl
{
	/// <summary>
	/// Представляет интерфейс контрола, информация о типе которого
	/// хранится в Параметрах, который размещается в UDD-контроле.
	/// </summary>
	public interface IAbstractControl
	{
		/// <summary>
		/// Создает контрол и заполняет его данными, может быть вызван один раз для
		/// инициализации контрола.
		/// </summary>
		/// <param name="label_text">
		/// Текст, отображаемый в метке контрола.
		/// </param>
		/// <param name="panel_width">
		/// Ширина панели, на которую должен быть помещен контрол. 
		/// </param>
		/// <param name="param">
		/// Класс, содержащий описание типа (диапазон 
		/// допустимых значений, значения по умолчанию и т.п.).
		/// </param>
		/// <param name="val">
		/// Значение.
		/// </param>
		/// <param name="val_advanced">
		/// Сложное (массив байт) внутреннее представление данных.
		/// </param>
		Control CreateControl(string label_text, int panel_width, object param, string val,
			byte[] val_advanced);

		/// <summary>
		/// Вычленяет данные из контрола в зависимости от типа контрола
		/// </summary>
		/// <param name="val">
		/// Строковое представление данных (например, при сохранении скобочки Nullable будут
		/// отброшены.
		/// </param>
		/// <param name="val_advanced">
		/// Расширенное представление данных, например, массив байт.
		/// </param>
		void UserValue(out string val, out byte[] val_advanced);

		/// <summary>
		/// Инициализирует служебные поля в контроле, которые не связаны с отображением
		/// и параметрами работы контрола.
		/// </summary>
		/// <param name="owner_guid">
		/// Значение поля owner_guid.
		/// </param>
		/// <param name="field_guid">
		/// Значение поля field_guid.
		/// </param>
		void InnerData(Guid owner_guid, Guid field_guid);
	}
}
