/*
 * Turns the name, policy number and SNILS boxes into a list of search conditions and raises
 * SearchBegin with them. The button click builds the list; pressing Enter in any of the three
 * boxes clicks the button, so every search goes through the same path, and pressing Down raises
 * JournalFocus. A SNILS that fails its check digits is left out of the search and makes the red
 * warning label visible. The event is raised only when at least one condition was added.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using System.Text.RegularExpressions;
namespace Client.Controls
{
	/// <summary>
	/// Панель поиска по ФИО, номеру полиса и СНИЛС.
	/// </summary>
	internal partial class SearchPanel : UserControl, IEntitySearch
    {
        public event SearchEventHandler SearchBegin;

		public SearchPanel()
		{
			InitializeComponent();
		}

        #region Св-ва

        /// <summary>
        /// Обработчик клика по кнопке поиска
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // если есть слушатели
            if (SearchBegin != null)
            {
				// A fresh argument object per click, so conditions from an earlier search never
				// carry over.
				var searchEventArgs = new SearchEventArgs();
                // Фильтр по ФИО
                var lastName = @"(?<lastName>[\p{Ll}\p{Lu}]+)";
                // Letters of any case in any script are accepted, not only Latin.
                var firstName = @"(?<firstName>[\p{Ll}\p{Lu}]+)";
                var secondName = @"(?<secondName>[\p{Ll}\p{Lu}]+)";
                // Exactly two or four digits; three digits fail the whole match.
                var year = @"(?<year>[0-9]{2}|[0-9]{4})";
                // Отчество и год могут идти в любом порядке
                var sndNameAndYear = @"((\s+" + secondName + @"(\s+" + year + @")?)|(\s+" + year + @"))";
                // After the surname either a first name or a year may follow, and after the first
                // name either a patronymic with an optional year or a year alone.
                var fioAndYear = @"((\s+" + firstName + sndNameAndYear + @"?)|(\s+" + year + @"))";
                // The whole text must match; for "Smith John 80" the groups are lastName "Smith",
                // firstName "John" and year "80", and text with extra words adds no name
                // conditions at all.
                var pattern = @"^\s*" + lastName + fioAndYear + @"?\s*$";

                var regex = new Regex(pattern);
                var match = regex.Match(_fioTextBox.Text);
                if (match.Success)
                {
                    var surname = match.Groups["lastName"].Value;
                    // The surname and the other name parts get a trailing "%".
                    searchEventArgs.Condition.Conditions.Add(new Condition("_lastName", Comparison.Equal, surname + "%"));
                    if (match.Groups["firstName"].Success)
                    {
                        var name = match.Groups["firstName"].Value;
                        searchEventArgs.Condition.Conditions.Add(new Condition("_firstName", Comparison.Equal, name + "%"));
                    }
                    if (match.Groups["secondName"].Success)
                    {
                        var secName = match.Groups["secondName"].Value;
                        searchEventArgs.Condition.Conditions.Add(new Condition("_secondName", Comparison.Equal, secName + "%"));
                    }
                    if (match.Groups["year"].Success)
                    {
                        var birthYear = match.Groups["year"].Value;
                        // The year gets a leading "%" instead of a trailing one.
                        searchEventArgs.Condition.Conditions.Add(new Condition("_birthYear", Comparison.Equal, "%" + birthYear));
                    }
                }
                // Фильтр по полису
                if (!string.IsNullOrEmpty(_policyTextBox.Text.Trim()))
                {
                    // The trimmed policy number is passed as is, with no "%".
                    searchEventArgs.Condition.Conditions.Add(new Condition("_insurancePolicyNumber", Comparison.Equal, _policyTextBox.Text.Trim()));
                }

                // Separators are stripped first, so a box holding only dashes and spaces counts as
                // empty.
                if (!string.IsNullOrEmpty(snilsTextEdit.Text.Replace("-","").Replace(" ","")))
                {
                    if (ValidateSNILS(snilsTextEdit.Text))
                    {
                        // The stored value has dashes and spaces removed.
                        searchEventArgs.Condition.Conditions.Add(new Condition("_snils", Comparison.Equal, snilsTextEdit.Text.Replace("-", "").Replace(" ", "")));
                        label4.Visible = false;
                    }
                    else
                    {
                        // An invalid SNILS adds no condition, but the other filters still run.
                        label4.Visible = true;
                    }
                }

                // инициируем событие
                if (searchEventArgs.Condition.Conditions.Count > 0)
                    SearchBegin(searchEventArgs);
            }
        }

        #endregion

        #region Методы

        /// <summary>
        /// Установить фокус
        /// </summary>
        public void SetFocus()
        {
            _fioTextBox.Focus();

            // если ОС Vista, то переворачиваем панель (вырвниваем по правому краю и переворачиваем надписи)
            if (Environment.OSVersion.ToString().StartsWith("Microsoft Windows NT 6."))
            {
                // Lays the right-hand group out from the right edge: the button first, then the
                // policy box to its left, then its label.
                simpleButton1.Left = Width - simpleButton1.Width - simpleButton1.Margin.Right;
                _policyTextBox.Left = simpleButton1.Left - _policyTextBox.Width - _policyTextBox.Margin.Right;
                label2.Left = _policyTextBox.Left - label2.Width - label2.Margin.Right;
            }
        }

        #endregion

        /// <summary>
        /// Договорились, что если нажимаемся вниз, то переходим из панели поиска к джорналу
        /// </summary>
        public event EventHandler JournalFocus;

        private void _fioTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && JournalFocus != null)
            {
                JournalFocus(this, null);
            }
            if (e.KeyCode == Keys.Return) // вызываем событие поиска - так же как и нажатием кнопки
            {
                simpleButton1.PerformClick();
            }
        }

        private void _policyTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && JournalFocus != null)
            {
                JournalFocus(this, null);
            }
            if (e.KeyCode == Keys.Return) // вызываем событие поиска - так же как и нажатием кнопки
            {
                simpleButton1.PerformClick();
            }
        }

        public void PrintHeader(CompositeLink CompositeLink)
        {
            
        }

        /// <summary>
        /// Expects the masked form "000-000-000 00". The nine digits before the space, skipping the
        /// dashes at positions 3 and 7, are weighted 9 down to 1 and summed; the sum modulo 101,
        /// with 100 turned into 0, must equal the number after the space. For "112-233-445 95" the
        /// sum is 9+8+14+12+15+12+12+8+5 = 95, so it passes. An empty string returns true.
        /// </summary>
        private bool ValidateSNILS(string snils)
        {
            if (!String.IsNullOrEmpty(snils))
            {
                Int32 s = 0;
                Int32 n = 0;
                Int32 number;
                // Stops three characters before the end, leaving out the space and the two check
                // digits.
                for (var index = 0; index < snils.Length-3; index++)
                {
                    if (index == 3 || index == 7)
                        continue;
                    if (!Int32.TryParse(snils[index].ToString(), out number))
                        return false;
                    s += (9 - n) * number;
                    n++;
                }

                var k = s%101;
                if (k > 99)
                    k = 0;
                // The check number is the part after the first space.
                var parts = snils.Split(' ');
                if (!Int32.TryParse(parts[1], out number))
                    return false;
                if (k != number)
                    return false;
            }
            return true;
        }

        private void SnilsTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && JournalFocus != null)
            {
                JournalFocus(this, null);
            }
            if (e.KeyCode == Keys.Return) // вызываем событие поиска - так же как и нажатием кнопки
            {
                simpleButton1.PerformClick();
            }
        }

        /// <summary>
        /// TextEdit с ФИО для связывания
        /// </summary>
	    public DevExpress.XtraEditors.TextEdit FioTextBox
	    {
            // Exposed so the owner can bind the name box to its own data.
            get
	        {
	            return _fioTextBox;
	        }
	    }

           /// <summary>
        /// TextEdit с номером полиса для связывания
        /// </summary>
	    public DevExpress.XtraEditors.TextEdit PolicyTextBox
	    {
            get
	        {
	            return _policyTextBox;
	        }
	    }

       
    }
}
