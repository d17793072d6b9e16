using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Рабочая область: показывает элементы работы и помнит открытые, пока они не закрыты.
    /// </summary>
    public abstract class Workspace
    {
        private readonly List<WorkItem> _workItems = new List<WorkItem>();

        /// <summary>
        /// Открытые элементы работы.
        /// </summary>
        internal IList<WorkItem> WorkItems
        {
            get { return _workItems; }
        }

        /// <summary>
        /// Показывает элемент работы. Если уже открыт элемент с тем же идентификатором, вместо
        /// нового показывается он.
        /// </summary>
        public void ShowWorkItem(WorkItem workItem)
        {
            WorkItem opened = workItem.Identifier == null ? null : _workItems.FirstOrDefault(w => Equals(w.Identifier, workItem.Identifier));
            if (opened != null)
            {
                Activate(opened);
                return;
            }
            _workItems.Add(workItem);
            workItem.Closed += delegate(WorkItem closed) { _workItems.Remove(closed); };
            FitLabels(workItem.View);
            Show(workItem);
        }

        /// <summary>
        /// Mono не рисует текст надписи, которая ниже строки ее шрифта (в конструкторе форм надписи
        /// высотой 13): такие надписи вытягиваются до высоты строки.
        /// </summary>
        private static void FitLabels(Control control)
        {
            foreach (Control child in control.Controls)
            {
                Label label = child as Label;
                if (label != null && !label.AutoSize && label.Height < label.PreferredHeight)
                    label.Height = label.PreferredHeight;
                FitLabels(child);
            }
        }

        /// <summary>
        /// Показывает новый элемент работы.
        /// </summary>
        protected abstract void Show(WorkItem workItem);

        /// <summary>
        /// Выводит на передний план уже открытый элемент работы.
        /// </summary>
        protected abstract void Activate(WorkItem workItem);
    }
}
