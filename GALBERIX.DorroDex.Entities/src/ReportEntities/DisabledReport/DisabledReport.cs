using System;

namespace GALBERIX.DorroDex.Entities.ReportEntities.DisabledReport
{
    /// <summary>
    /// Сводная строка отчета по выписке рецептов инвалидам: те же показатели, что и в отчете по пенсионерам
    /// </summary>
    [Serializable]
    public class DisabledReport : PensionerReport.PensionerReport
    {
    }
}
