// Заглушка (stand-in) внешней сборки PreviewFile: проверки ключа регистрации, которой нет.
// Ключа для имени она не даёт, поэтому ни один ключ не совпадает и программа всегда
// работает незарегистрированной (Settings.do_shoi остаётся true).
namespace PreviewFile
{
	public class MainClass
	{
		/// <summary>
		/// Ключ для имени пользователя: нет (null не равен ни одному введённому ключу)
		/// </summary>
		public string GetPreview(string name)
		{
			return null;
		}
	}
}
