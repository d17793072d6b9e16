using System;
using System.Windows.Forms;
using Client.Controls;

namespace Client
{
    /// <summary>
    /// Представление журнала: подпись, журнал с панелью поиска и кнопкой удаления записи
    /// </summary>
    public partial class JournalPanel : UserControl, IJournalView
    {
        public event EventHandler Closing;
        public event EventHandler Delete;

        public JournalPanel()
        {
            InitializeComponent();
            _captionLabel.TextChanged += delegate { _captionLabel.Visible = _captionLabel.Text.Length > 0; };
            _journal.DeleteElement += delegate
            {
                if (Delete != null)
                    Delete(this, EventArgs.Empty);
            };
        }

        public BindingSource BindingData
        {
            get { return _journal.JournalBindingSource; }
        }

        public bool ShowProgress
        {
            set { _journal.ShowProgression = value; }
        }

        /// <summary>
        /// Блокирует журнал, например на время поиска
        /// </summary>
        public void ReadOnly(bool readOnly)
        {
            _journal.Enabled = !readOnly;
        }

        public object DataSource
        {
            get { return _journal.JournalBindingSource.DataSource; }
            set { _journal.JournalBindingSource.DataSource = value; }
        }

        public Journal Journal
        {
            get { return _journal; }
        }

        public Label JornalFromCaption
        {
            get { return _captionLabel; }
        }

        public bool DeleteButtonVisibility
        {
            set { _journal.DeleteVisible = value; }
        }

        public bool CanDeleteElement
        {
            set { _journal.DeleteVisible = value; }
        }

        /// <summary>
        /// Просит презентер закрыть журнал
        /// </summary>
        public void Close()
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }
    }
}
