using System;

namespace GALBERIX.DorroDex.Entities.MoneyConversion
{
    /// <summary>
    /// Денежная сумма, разделенная на рубли и копейки
    /// </summary>
    public class Money
    {
        private readonly long _high;
        private readonly int _low;

        /// <summary>
        /// Сумма округляется до копеек
        /// </summary>
        public Money(double value)
        {
            long kopecks = (long)Math.Round(value * 100, MidpointRounding.AwayFromZero);
            _high = kopecks / 100;
            _low = (int)(kopecks % 100);
        }

        /// <summary>
        /// Рубли
        /// </summary>
        public long High
        {
            get { return _high; }
        }

        /// <summary>
        /// Копейки
        /// </summary>
        public int Low
        {
            get { return _low; }
        }
    }
}
