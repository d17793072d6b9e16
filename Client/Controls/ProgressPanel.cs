using System.Windows.Forms;

namespace Client.Controls
{
    /// <summary>
    /// Панель "Загрузка данных...", которой представление закрывает себя на время загрузки
    /// </summary>
    public partial class ProgressPanel : UserControl
    {
        public ProgressPanel()
        {
            InitializeComponent();
        }
    }
}
