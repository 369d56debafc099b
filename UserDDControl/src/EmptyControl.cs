using System.Windows.Forms;
using System.Drawing;

namespace UserDDControl
{
    /// <summary>
    /// Создает класс уже совершенно пустого управления для любого нового уже класса
    /// поэтому имя его и определено как новый и пустой. Этот класс занимается созданием
    /// внутренних объектов, управленями основы для других классов.
    /// </summary>
    public class EmptyControl : Control
    {
        //Сердце
        private GroupBox group = new GroupBox();
        private Label label = new Label();
        // Доступ
        public GroupBox Group
        {
            get { return group; }
        }
        /// <summary>
        /// The first point below the caption label: label top plus its 32 pixel height plus an 8
        /// pixel gap, for example (8, 10) becomes (8, 50).
        /// </summary>
        public Point EntryPoint
        {
            get
            {
                Point pt = label.Location;
                pt.Offset(0, label.Height + 8);
                return pt;
            }
        }
        // Дата label и точки входа
        public EmptyControl(string label_text, int panel_width)
        {
            // Пустые параметры
            Width = panel_width - SystemInformation.VerticalScrollBarWidth - 2;
            // The default heights of 90 for the panel and 80 for the group are raised by the
            // callers when they add rows.
            Height = 90;
            // Инициализация и добавление внутреннего объекта группы
            group.Text = "";
            group.Height = 80;
            group.Width = Width - 10;
            group.Location = new Point(5, 0);
            // Инициализация и добавление внутреннего объекта наименовательной функции
            Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            label.Text = label_text;
            label.Width = group.Width - 16;
            label.Height = 32;
            label.Location = new Point(8, 10);
            group.Controls.Add(label);
            // Добавляем группу
            Controls.Add(group);
        }
        public void AddControl(Control control)
        {
            Group.Controls.Add(control);
        }
    }
}
