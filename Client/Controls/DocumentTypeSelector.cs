/*
 * Lets the user tick moving-document types in a dropdown filled once from the constant directory,
 * and maps the ticks back to directory entries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GALBERIX.DorroDex.Entities.ConstRefs;

namespace Client.Controls
{
    /// <summary>
    /// Выбор видов документов движения (ConstDirectory.MovingDocTypes) флажками в выпадающем списке
    /// </summary>
    public class DocumentTypeSelector : UserControl
    {
        private readonly CheckedComboBoxEdit _typesEdit = new CheckedComboBoxEdit();

        public DocumentTypeSelector()
        {
            _typesEdit.Dock = DockStyle.Fill;
            _typesEdit.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            // Each item holds the type's Id as its value and Value as its text; SelectedTypes
            // matches on that Id.
            foreach (ByteRef type in ConstDirectory.Inst.MovingDocTypes)
                _typesEdit.Properties.Items.Add(new CheckedListBoxItem(type.Id, type.Value));
            Controls.Add(_typesEdit);
        }

        /// <summary>
        /// Отмеченные виды документов
        /// </summary>
        public List<ByteRef> SelectedTypes
        {
            get
            {
                // Rebuilt on each read as a new list in directory order: with Ids 1, 2, 3 and
                // items 1 and 3 ticked, it yields 1 then 3.
                return ConstDirectory.Inst.MovingDocTypes.Where(type => _typesEdit.Properties.Items.Cast<CheckedListBoxItem>()
                    .Any(item => item.CheckState == CheckState.Checked && Equals(item.Value, type.Id))).ToList();
            }
        }
    }
}
