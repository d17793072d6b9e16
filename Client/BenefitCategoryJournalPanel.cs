/*
 * Shows benefit categories in a directory grid with four columns (code, name, category kind and
 * payment share), each bound to a property name with a pixel width.
 */
using GALBERIX.DorroDex.Entities.Benefit;

namespace Client
{
    /// <summary>
    /// Справочник льготных категорий
    /// </summary>
    class BenefitCategoryJournalPanel : DirectoryGridPanel<BenefitCategory>, IBenefitCategoryJournalView
    {
        public BenefitCategoryJournalPanel()
        {
            AddColumn("Code", "Код", 80);
            AddColumn("Name", "Наименование", 300);
            AddColumn("CategoryType", "Вид льготной категории", 150);
            AddColumn("PayPercent", "Доля оплаты", 90);
        }
    }
}
