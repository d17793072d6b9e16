namespace Client
{
    /// <summary>
    /// Параметры отчетов по инвалидам: тот же период, что и в отчетах по пенсионерам
    /// </summary>
    public class DisabledReportParameters : PensionersReportParameters
    {
    }
}
