/*
 * Directory grid of PharmacologicalGroup665 entries showing a narrow number column and a wide name
 * column; everything else comes from DirectoryGridPanel.
 */
using GALBERIX.DorroDex.Entities.Drug.Directory;

namespace Client
{
    /// <summary>
    /// Справочник фармакологических групп по МНН ВЗН
    /// </summary>
    class PharmacologicalGroup665JournalPanel : DirectoryGridPanel<PharmacologicalGroup665>, IPharmacologicalGroup665JournalView
    {
        public PharmacologicalGroup665JournalPanel()
        {
            AddColumn("Number", "Номер", 80);
            AddColumn("Name", "Наименование", 400);
        }
    }
}
