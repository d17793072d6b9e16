using System.Collections.Generic;

namespace GALBERIX.DorroDex.Entities.MoneyConversion
{
    /// <summary>
    /// Число прописью по-русски (для сумм и количеств в печатных формах)
    /// </summary>
    public static class NumberToRussianString
    {
        /// <summary>
        /// Род слова, к которому относится число: один рубль, одна копейка
        /// </summary>
        public enum WordGender
        {
            Male,
            Female
        }

        private static readonly string[] Units = { "", "один", "два", "три", "четыре", "пять", "шесть", "семь", "восемь", "девять",
            "десять", "одиннадцать", "двенадцать", "тринадцать", "четырнадцать", "пятнадцать", "шестнадцать", "семнадцать",
            "восемнадцать", "девятнадцать" };
        private static readonly string[] Tens = { "", "", "двадцать", "тридцать", "сорок", "пятьдесят", "шестьдесят", "семьдесят",
            "восемьдесят", "девяносто" };
        private static readonly string[] Hundreds = { "", "сто", "двести", "триста", "четыреста", "пятьсот", "шестьсот", "семьсот",
            "восемьсот", "девятьсот" };

        /// <summary>
        /// Названия разрядов (тысячи, миллионы, миллиарды) в формах для 1, 2-4 и 5-0, и их род
        /// </summary>
        private static readonly string[][] Orders = {
            new[] { "тысяча", "тысячи", "тысяч" },
            new[] { "миллион", "миллиона", "миллионов" },
            new[] { "миллиард", "миллиарда", "миллиардов" } };

        /// <summary>
        /// Число прописью: 21 (Female) - "двадцать одна", 0 - "ноль"
        /// </summary>
        public static string NumberToString(long number, WordGender gender)
        {
            if (number == 0)
                return "ноль";
            var words = new List<string>();
            if (number < 0)
            {
                words.Add("минус");
                number = -number;
            }
            var groups = new List<int>();
            for (; number > 0; number /= 1000)
                groups.Add((int)(number % 1000));
            for (int i = groups.Count - 1; i >= 0; i--)
            {
                int group = groups[i];
                if (group == 0)
                    continue;
                // Тысячи женского рода, миллионы и миллиарды мужского, младший разряд - рода слова.
                WordGender groupGender = i == 0 ? gender : i == 1 ? WordGender.Female : WordGender.Male;
                AddGroup(words, group, groupGender);
                if (i > 0)
                    words.Add(Orders[i - 1][Form(group)]);
            }
            return string.Join(" ", words.ToArray());
        }

        private static void AddGroup(List<string> words, int group, WordGender gender)
        {
            if (group >= 100)
                words.Add(Hundreds[group / 100]);
            int rest = group % 100;
            if (rest >= 20)
            {
                words.Add(Tens[rest / 10]);
                rest %= 10;
            }
            if (rest == 1 && gender == WordGender.Female)
                words.Add("одна");
            else if (rest == 2 && gender == WordGender.Female)
                words.Add("две");
            else if (rest > 0)
                words.Add(Units[rest]);
        }

        /// <summary>
        /// Форма слова разряда: 0 - для 1 (21, 31...), 1 - для 2-4, 2 - для остальных
        /// </summary>
        private static int Form(int group)
        {
            int rest = group % 100;
            if (rest >= 11 && rest <= 19)
                return 2;
            rest %= 10;
            return rest == 1 ? 0 : rest >= 2 && rest <= 4 ? 1 : 2;
        }
    }
}
