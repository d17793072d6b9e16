namespace Client
{
    /// <summary>
    /// One drug group's need, remains and purchase quantities, used to decide how much more can be
    /// bought.
    /// </summary>
    class DrugGroupSummary
    {
        /// <summary>
        /// Код медикаментозной группы
        /// </summary>
        public int GroupId { get; set; }

        /// <summary>
        /// Код ФП 665 медикаментозной группы
        /// </summary>
        public int PhGroup665Id { get; set; }

        /// <summary>
        /// Количество лекарственных средств в группе в потребностях
        /// </summary>
        public decimal Count { get; set; }

        /// <summary>
        /// Количество лекарственных средств в группе в остатках
        /// </summary>
        public decimal Remains { get; set; }

        /// <summary>
        /// Суммарная цена по группе
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// Количество ЛС в группе в закупках
        /// </summary>
        public decimal CountInPurchases { get; set; }

        private decimal _countToPurchases;

        /// <summary>
        /// Кол-во для закупки
        /// </summary>
        public decimal CountToPurchases
        {
            get { return _countToPurchases; }
            set
            {
                _countToPurchases = value;
            
            }
        }

        /// <summary>
        /// Выделен или нет
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// Верные данные которые можно дальше обработать
        /// </summary>
        public bool IsValid
        {
            get
            {
                // Planned plus already purchased quantity may not exceed the need, and the amount
                // to purchase may not be negative. Example: with Count 10 and CountInPurchases 6,
                // a CountToPurchases of 4 is valid, while 5 (total 11) or -1 is not.
                if (CountInPurchases + CountToPurchases > Count || CountToPurchases < 0)
                    return false;

                return true;
            }
        }
    }
}
