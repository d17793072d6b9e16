/*
 * Directory grid of PharmacologicalGroup entries with one 400-wide name column; all other
 * behaviour comes from DirectoryGridPanel.
 */
using GALBERIX.DorroDex.Entities.Drug.Directory;

namespace Client
{
    /// <summary>
    /// Справочник фармакологических групп
    /// </summary>
    class PharmacologicalGroupJournalPanel : DirectoryGridPanel<PharmacologicalGroup>, IPharmacologicalGroupJournalView
    {
        public PharmacologicalGroupJournalPanel()
        {
            AddColumn("Name", "Наименование", 400);
        }
    }
}
