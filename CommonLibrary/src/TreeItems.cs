using System;

namespace CommonLibrary
{
    /// <summary>
    /// Метка узла дерева: идентификатор и тип объекта
    /// </summary>
    public struct Tag
    {
        public Guid ItemGuid;
        public Type ItemType;
    }

    /// <summary>
    /// Элемент дерева: метка и текст узла
    /// </summary>
    public struct TreeItem
    {
        public Tag ItemTag;
        public string ItemText;

        /// <summary>
        /// Задать тип объекта узла
        /// </summary>
        public void InitType(Type item_type)
        {
            ItemTag.ItemType = item_type;
        }
    }

    /// <summary>
    /// Строка таблицы: идентификатор, номер и текст
    /// </summary>
    public struct TableItem
    {
        public Guid ItemGuid;
        public int ItemNumber;
        public string ItemText;
    }

    /// <summary>
    /// Элемент дерева, тип которого задан именем
    /// </summary>
    public struct TreeTempItem
    {
        public Guid ItemTagGuid;
        public string TypeTagName;
        public string ItemText;
    }
}
