// Пространство имен DBLibrary.UDD подключают контролы полей (using DBLibrary.UDD);
// типов в нем нет.
namespace DBLibrary.UDD
{
}
