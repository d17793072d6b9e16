using System;
using System.Windows.Forms;
using GALBERIX.ValidationErrors;

namespace Client.Controls
{
    /// <summary>
    /// Ввод даты или интервала дат "с ... по ...". Флажок "Интервал" переключает режим;
    /// при FixedState режим задается только из кода и флажок скрыт.
    /// </summary>
    public partial class IntervalDateTime : UserControl
    {
        public IntervalDateTime()
        {
            InitializeComponent();
            _intervalCheckBox.CheckedChanged += delegate { UpdateMode(); };
            UpdateMode();
        }

        /// <summary>
        /// Дата (начало интервала), без времени суток
        /// </summary>
        public DateTime? Date
        {
            get { return (_beginDateEdit.EditValue as DateTime?)?.Date; }
            set { _beginDateEdit.EditValue = value; }
        }

        /// <summary>
        /// Конец интервала
        /// </summary>
        public DateTime? EndDate
        {
            get { return _endDateEdit.EditValue as DateTime?; }
            set { _endDateEdit.EditValue = value; }
        }

        /// <summary>
        /// Задан ли интервал (иначе одна дата)
        /// </summary>
        public bool IsInterval
        {
            get { return _intervalCheckBox.Checked; }
            set { _intervalCheckBox.Checked = value; }
        }

        /// <summary>
        /// Режим (дата или интервал) нельзя менять флажком
        /// </summary>
        public bool FixedState
        {
            get { return !_intervalCheckBox.Visible; }
            set { _intervalCheckBox.Visible = !value; }
        }

        /// <summary>
        /// Начало и конец интервала; если одна из дат не задана - BusinessLogicException
        /// </summary>
        public DateTime[] Interval
        {
            get
            {
                if (Date == null || EndDate == null)
                    throw new BusinessLogicException("Не задан интервал дат");
                return new[] { Date.Value, EndDate.Value };
            }
        }

        /// <summary>
        /// Интервал или дата строкой, например "с 01.03.2010 по 31.03.2010"
        /// </summary>
        public string IntervalString
        {
            get
            {
                if (IsInterval)
                    return "с " + DateText(Date) + " по " + DateText(EndDate);
                return DateText(Date);
            }
        }

        private static string DateText(DateTime? date)
        {
            return date == null ? "" : date.Value.ToShortDateString();
        }

        private void UpdateMode()
        {
            _toLabel.Visible = IsInterval;
            _endDateEdit.Visible = IsInterval;
            _fromLabel.Text = IsInterval ? "с" : "";
        }
    }
}
