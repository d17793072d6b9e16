/*
 * Grid journal of packing names with one "Name" column, 400 wide, headed "Наименование".
 */
using GALBERIX.DorroDex.Entities.Drug.Directory;

namespace Client
{
    /// <summary>
    /// Справочник наименований упаковок ЛС
    /// </summary>
    class PackingNameJournalPanel : DirectoryGridPanel<PackingName>, IPackingNameJournalView
    {
        public PackingNameJournalPanel()
        {
            AddColumn("Name", "Наименование", 400);
        }
    }
}
