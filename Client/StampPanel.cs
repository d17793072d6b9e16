using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Панель для штампа и комментариев рецептов
    /// </summary>
    public partial class StampPanel : UserControl, IStampView, IView
    {
        public StampPanel()
        {
            InitializeComponent();
        }

        #region IStampView Members

        /// <summary>
        /// возникает при изменении Auto
        /// </summary>
        public event EventHandler AutoChanged;
        /// <summary>
        /// Clearing the text raises StampChanget with an empty stamp before AutoChanged fires, so
        /// listeners see the cleared text first.
        /// </summary>
        private void AutoCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (_autoCheckEdit.Checked)
                _stampMemoEdit.Text = "";
            _stampMemoEdit.Enabled = !_autoCheckEdit.Checked;

            // The sender is the new Auto value, not the control.
            if (AutoChanged != null)
                AutoChanged(_autoCheckEdit.Checked, EventArgs.Empty);
        }

        /// <summary>
        /// Штамп рецепта
        /// </summary>
        public string Stamp
        {
            get { return _stampMemoEdit.Text; }
            set
            {
                _stampMemoEdit.Text = value;
            }
        }

        /// <summary>
        /// признак автоматического  заполнения Штампа рецепта
        /// </summary>
        public bool Auto
        {
            get { return _autoCheckEdit.Checked; }
            // Turning this on, when the value changes, runs the checkbox handler, which clears and
            // locks the stamp text.
            set { _autoCheckEdit.Checked = value; }
        }

        /// <summary>
        /// возникает при изменении штампа
        /// </summary>
        public event EventHandler StampChanget;
        /// <summary>
        /// Fires both for typing and for assignment through Stamp; the sender is the current text.
        /// </summary>
        private void StampMemoEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (StampChanget != null)
                StampChanget(_stampMemoEdit.Text, EventArgs.Empty);
        }

        /// <summary>
        /// возникает при сохранении штампа
        /// </summary>
        public event EventHandler Save;
        private void ApplyButton_Click(object sender, EventArgs e)
        {
            if (Save != null)
                Save(_stampMemoEdit.Text, EventArgs.Empty);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }

        /// <summary>
        /// закрыть панель со штампом
        /// </summary>
        public void Close()
        {
            // Unlike the close button, this passes null event args, so handlers must not read
            // them.
            if (Closing != null)
                Closing(this, null);
        }

        /// <summary>
        /// возникает при закрытии панели со штампом
        /// </summary>
        public event EventHandler Closing;


        public BindingSource BindingData
        {
            get { return null; }
        }

        public bool ShowProgress
        {
            set { }
        }

        #endregion
    }
}
