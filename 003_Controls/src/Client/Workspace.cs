using System.Collections.Generic;
using System.Linq;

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
            Show(workItem);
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
