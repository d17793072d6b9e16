using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;

namespace Client.Controls
{
    /// <summary>
    /// Дополнительные фильтры отчёта из окна фильтров. Списки препаратов и производителей пусты,
    /// пока ничего не выбрано; год и период закупки тогда не заданы.
    /// </summary>
    public class Filters
    {
        private List<DrugView> _drugList = new List<DrugView>();
        private List<OrganizationView> _producerList = new List<OrganizationView>();

        /// <summary>
        /// Год закупки.
        /// </summary>
        public int? PurchaseYear { get; set; }

        /// <summary>
        /// Период закупки.
        /// </summary>
        public byte? PurchasePeriod { get; set; }

        /// <summary>
        /// Выбранные препараты.
        /// </summary>
        public List<DrugView> DrugList
        {
            get { return _drugList; }
            set { _drugList = value; }
        }

        /// <summary>
        /// Выбранные производители.
        /// </summary>
        public List<OrganizationView> ProducerList
        {
            get { return _producerList; }
            set { _producerList = value; }
        }
    }
}
