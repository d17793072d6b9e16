/*
 * Panel for a move invoice between healthcare units of one pharmacy. Both unit lookups draw on one
 * list, so the source and destination come from the same set of units. Its two events keep no
 * handlers of their own and pass subscriptions to inherited events.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Накладная перемещения между ЛПУ аптеки
    /// </summary>
    public class InvoicePHCUPanel : InvoiceMovePanel, IInvoicePHCUView
    {
        /// <summary>
        /// One list serves both the "from" and "to" lookups, so a presenter fills it once and both
        /// editors show the same units.
        /// </summary>
        private readonly BindingSource _hcuBindingSource = new BindingSource();

        public InvoicePHCUPanel()
        {
            AddLookUp("Из ЛПУ", _hcuBindingSource, "SourceHcuId", "FullName");
            AddLookUp("В ЛПУ", _hcuBindingSource, "DestinationHcuId", "FullName");
            CanDelete = true;
        }

        /// <summary>
        /// ЛПУ аптеки
        /// </summary>
        public BindingSource HcuBindingSource
        {
            get { return _hcuBindingSource; }
        }

        /// <summary>
        /// Subscribing and unsubscribing go straight to the inherited ValueChanged, so when this
        /// fires depends on the base panel.
        /// </summary>
        public event EventHandler DrugChanged
        {
            add { ValueChanged += value; }
            remove { ValueChanged -= value; }
        }

        public event EventHandler Delete
        {
            add { DeleteDocument += value; }
            remove { DeleteDocument -= value; }
        }
    }
}
