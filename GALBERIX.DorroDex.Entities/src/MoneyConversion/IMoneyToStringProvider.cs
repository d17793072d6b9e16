/*
 * Format provider interface adding one method that renders a Money value as a string.
 */
using System;

namespace GALBERIX.DorroDex.Entities.MoneyConversion
{
    public interface IMoneyToStringProvider : IFormatProvider
    {
        string MoneyToString(Money m);
    }
}
