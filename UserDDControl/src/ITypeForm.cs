using System.Windows.Forms;

namespace UserDDControl
{
	/// <summary>
	/// Интерфейс формы, которая размещается в списке UDD
	/// и содержит описание типа.
	///
	/// Типы: ListForm, IntForm, и т.п. 
	/// </summary>
	public interface ITypeForm
	{
		/// <summary>
		/// Проверяет корректность всех данных на форме типа.
		/// </summary>
		bool CheckFormValidity();
	}
}
