/*
 * Int-backed data-contract enum of report totals, since no base type is given. Values 1 to 8 come
 * in Count and SumPrice pairs for start, input, output and finish.
 */
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.ReportEntities.CustomReports
{
    [DataContract]
    public enum CustomReportTotals
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        StartCount = 1,
        [EnumMember]
        StartSumPrice = 2,
        [EnumMember]
        InputCount = 3,
        [EnumMember]
        InputSumPrice = 4,
        [EnumMember]
        OutputCount = 5,
        [EnumMember]
        OutputSumPrice = 6,
        [EnumMember]
        FinishCount = 7,
        [EnumMember]
        FinishSumPrice = 8,
        /// <summary>
        /// Итоги отчета по рецептам: число рецептов, количество и сумма отпущенного
        /// </summary>
        [EnumMember]
        PrescriptionCount = 9,
        /// <summary>
        /// DrugCount and DrugSumPrice close the group that PrescriptionCount opens at 9.
        /// </summary>
        [EnumMember]
        DrugCount = 10,
        [EnumMember]
        DrugSumPrice = 11
    }
}
