using System;

namespace UserDDControl
{
	/// <summary>
	/// Интерфейс формы-владельца, в которой размещен UDD-контрол: сообщает класс
	/// и guid владельца, если они не заданы контролу явно.
	/// </summary>
	public interface IOwnerForm
	{
		/// <summary>
		/// Имя класса владельца.
		/// </summary>
		string ClassName { get; }

		/// <summary>
		/// Guid владельца.
		/// </summary>
		Guid OwnerGuid { get; }
	}
}
