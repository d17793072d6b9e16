/*
 * Turns one free-text name field into search conditions and passes them to whoever subscribes to
 * SearchBegin. On a button click the text is matched against a pattern of last name, optional
 * first name, optional middle name and optional two- or four-digit year, and each captured part
 * becomes one Condition. Text that does not fit the pattern raises no event.
 */
using System;
using System.Windows.Forms;
using Client.Controls;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using System.Text.RegularExpressions;

namespace Client
{
    public partial class PatientFuzzySearchPanel : UserControl, IEntitySearch
    {
        public PatientFuzzySearchPanel()
        {
            InitializeComponent();
        }

        private void _searchButton_Click(object sender, EventArgs e)
        {
            // With no subscriber, no work is done at all.
            if (SearchBegin != null)
            {
                SearchEventArgs ea = new SearchEventArgs();

                string lastName = @"(?<lastName>[\p{Ll}\p{Lu}]+)";
                string firstName = @"(?<firstName>[\p{Ll}\p{Lu}]+)";
                string secondName = @"(?<secondName>[\p{Ll}\p{Lu}]+)";
                string year = @"(?<year>[0-9]{2}|[0-9]{4})";
                // The pattern nests: lastName, then either firstName followed by an optional
                // middle-name-and-year tail, or a bare year; names are letters only. For example,
                // "Ivanov Ivan 1980" gives lastName Ivanov, firstName Ivan and year 1980, since
                // digits cannot match secondName.
                string part = string.Format(@"((\s+{0}(\s+{1})?)|(\s+{1}))", secondName, year);
                string part2 = string.Format(@"((\s+{0}{1}?)|(\s+{2}))", firstName, part, year);
                string regExpr = string.Format(@"^\s*{0}{1}?\s*$", lastName, part2);

                Regex re = new Regex(regExpr);

                Match m = re.Match(_fioTextBox.Text);

                if (m.Success)
                {
                    string ln = m.Groups["lastName"].Value;
                    // Names get a trailing % so the value matches as a prefix: "Iv" becomes "Iv%".
                    ea.Condition.Conditions.Add(new Condition("_lastName", Comparison.Equal, ln + "%"));

                    if (m.Groups["firstName"].Success)
                    {
                        string fn = m.Groups["firstName"].Value;
                        ea.Condition.Conditions.Add(new Condition("_firstName", Comparison.Equal, fn + "%"));
                    }

                    if (m.Groups["secondName"].Success)
                    {
                        string sn = m.Groups["secondName"].Value;
                        ea.Condition.Conditions.Add(new Condition("_secondName", Comparison.Equal, sn + "%"));
                    }

                    if (m.Groups["year"].Success)
                    {
                        string cYear = m.Groups["year"].Value;
                        // The year gets a leading % instead, so a two-digit "80" matches as a
                        // suffix of 1980.
                        ea.Condition.Conditions.Add(new Condition("_birthYear", Comparison.Equal, "%" + cYear));
                    }
                }

                // Only a successful match adds conditions, so this skips empty or malformed input.
                if (ea.Condition.Conditions.Count > 0)
                    SearchBegin(ea);
            }
        }
        #region IEntitySearch Members

        public void PrintHeader(DevExpress.XtraPrintingLinks.CompositeLink CompositeLink)
        {
        }

        public event SearchEventHandler SearchBegin;

        #endregion
    }
}
