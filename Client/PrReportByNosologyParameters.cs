namespace Client
{
    /// <summary>
    /// Параметры отчета по нозологиям: те же, что и у отчета по льготным категориям
    /// </summary>
    public class PrReportByNosologyParameters : PrReportByBenefitParameters
    {
    }
}
