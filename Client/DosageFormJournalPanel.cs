/*
 * Shows dosage forms in a directory grid with a single 400-wide column bound to Name.
 */
using GALBERIX.DorroDex.Entities.Drug.Directory;

namespace Client
{
    /// <summary>
    /// Справочник лекарственных форм
    /// </summary>
    class DosageFormJournalPanel : DirectoryGridPanel<DosageForm>, IDosageFormJournalView
    {
        public DosageFormJournalPanel()
        {
            AddColumn("Name", "Наименование", 400);
        }
    }
}
