using System.Windows.Forms;

namespace Client.Controls
{
    /// <summary>
    /// Список флажков (MyListBoxItem), порядок которого пользователь меняет: Ctrl+вверх и Ctrl+вниз
    /// переносят выбранный элемент. Отметка элемента хранится в его CheckState.
    /// </summary>
    public class OrderedCheckedListBox : CheckedListBox
    {
        public OrderedCheckedListBox()
        {
            DisplayMember = "Value";
            CheckOnClick = true;
        }

        /// <summary>
        /// Показывает отметки, заданные элементам до появления списка на экране
        /// </summary>
        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            for (int i = 0; i < Items.Count; i++)
                SetItemCheckState(i, ((MyListBoxItem)Items[i]).CheckState);
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            ((MyListBoxItem)Items[ice.Index]).CheckState = ice.NewValue;
            base.OnItemCheck(ice);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            int index = SelectedIndex;
            int target = e.KeyCode == Keys.Up ? index - 1 : e.KeyCode == Keys.Down ? index + 1 : -1;
            if (e.Control && index >= 0 && target >= 0 && target < Items.Count)
            {
                MyListBoxItem item = (MyListBoxItem)Items[index];
                Items.RemoveAt(index);
                Items.Insert(target, item);
                SetItemCheckState(target, item.CheckState);
                SelectedIndex = target;
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }
    }
}
