/*
 * Directory grid for purchase types with three columns bound by property name (Name, MinPrice and
 * MaxPrice), each with a caption and a width.
 */
using GALBERIX.DorroDex.Entities.Documents.Purchase;

namespace Client
{
    /// <summary>
    /// Справочник видов закупки
    /// </summary>
    class PurchaseTypeJournalPanel : DirectoryGridPanel<PurchaseType>, IPurchaseTypeJournalView
    {
        public PurchaseTypeJournalPanel()
        {
            AddColumn("Name", "Наименование", 300);
            AddColumn("MinPrice", "Минимальная цена", 120);
            AddColumn("MaxPrice", "Максимальная цена", 120);
        }
    }
}
