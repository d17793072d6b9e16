// Part of the stand-in central service (stubs/BenefitServer): reports. Each answers an empty report
// until the report screens' issues compute it from the stored documents.
using System;
using System.Collections.Generic;
using System.Data;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.ReportEntities;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using GALBERIX.DorroDex.Entities.ReportEntities.DisabledReport;
using GALBERIX.DorroDex.Entities.ReportEntities.PensionerReport;
using GALBERIX.DorroDex.Entities.ReportEntities.PP890;

namespace BenefitServer
{
    public partial class BenefitService
    {
        public List<PrReportByBenefit> GetPrReportByBenefit(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId) { return new List<PrReportByBenefit>(); }
        public List<PrReportByNosology> GetPrReportByNosology(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId) { return new List<PrReportByNosology>(); }
        public List<GroupingResult> GetRemainsCustomReport(List<CustomReportGrouping> grouping, Dictionary<CustomReportFilters, object> filters, Guid userId) { return new List<GroupingResult>(); }
        public List<GroupingResult> GetPrescriptionCustomReport(List<CustomReportGrouping> grouping, Dictionary<CustomReportFilters, object> filters, Guid userId) { return new List<GroupingResult>(); }
        public List<PensionerReport> GetPensionerBenefits(DateTime startDate, DateTime endDate, Guid userId) { return new List<PensionerReport>(); }
        public List<PensionerReportByMNN> GetPensionerPrescriptions(DateTime startDate, DateTime endDate, Guid userId) { return new List<PensionerReportByMNN>(); }
        public List<DisabledReport> GetDisabledBenefits(DateTime startDate, DateTime endDate, Guid userId) { return new List<DisabledReport>(); }
        public List<DisabledReportByMNN> GetDisabledPrescriptions(DateTime startDate, DateTime endDate, Guid userId) { return new List<DisabledReportByMNN>(); }
        public List<DrugReportByCat> DrugReportByCat(DateTime startDate, DateTime endDate, Guid userId) { return new List<DrugReportByCat>(); }
        public List<PP890Report> GetPP890Report(DateTime startDate, DateTime endDate, Guid userId) { return new List<PP890Report>(); }
        public List<PP890MoneyReport> GetPP890MoneyReport(DateTime startDate, DateTime endDate, Guid userId) { return new List<PP890MoneyReport>(); }
        public DataSet GetHcuPharmacyReference(Guid userId) { return new DataSet(); }
    }
}
