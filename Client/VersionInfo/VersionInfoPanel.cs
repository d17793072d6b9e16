using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Client.VersionInfo
{
    /// <summary>
    /// Сведения о версиях: страницы VersionInfo/v{версия}.*.htm по одной, от старых к новым;
    /// кнопки листают их.
    /// </summary>
    public partial class VersionInfoPanel : UserControl, IVersionInfoView
    {
        private List<string> _files = new List<string>();
        private int _start;
        private readonly BindingSource _bindingData = new BindingSource();

        public event EventHandler Closing;

        public VersionInfoPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Полные пути страниц, от старых версий к новым; показывается страница с номером Start.
        /// </summary>
        public List<string> Files
        {
            set
            {
                _files = value;
                ShowPage(_start);
            }
        }

        /// <summary>
        /// Номер страницы, показываемой первой (-1, если страниц нет).
        /// </summary>
        public int Start
        {
            set { _start = value; }
        }

        public BindingSource BindingData
        {
            get { return _bindingData; }
        }

        public bool ShowProgress
        {
            set { }
        }

        /// <summary>
        /// Показывает страницу с номером index; кнопки доступны, пока есть куда листать.
        /// </summary>
        private void ShowPage(int index)
        {
            _start = index;
            bool exists = index >= 0 && index < _files.Count;
            _fileLabel.Text = exists ? Path.GetFileName(_files[index]) : "Сведений о версиях нет";
            _textBox.Text = exists ? VersionInfoForm.GetText(File.ReadAllText(_files[index])) : "";
            _previousButton.Enabled = exists && index > 0;
            _nextButton.Enabled = exists && index < _files.Count - 1;
        }

        private void _previousButton_Click(object sender, EventArgs e)
        {
            ShowPage(_start - 1);
        }

        private void _nextButton_Click(object sender, EventArgs e)
        {
            ShowPage(_start + 1);
        }
    }
}
