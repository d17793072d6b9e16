/*
 * Shows measure units in the generic directory grid, with a single column for the unit's name.
 */
using GALBERIX.DorroDex.Entities.Drug.Directory;

namespace Client
{
    /// <summary>
    /// Справочник единиц измерения ЛС
    /// </summary>
    class MeasureUnitJournalPanel : DirectoryGridPanel<MeasureUnit>, IMeasureUnitJournalView
    {
        public MeasureUnitJournalPanel()
        {
            // Binds the grid column to the MeasureUnit Name property with width 400.
            AddColumn("Name", "Наименование", 400);
        }
    }
}
