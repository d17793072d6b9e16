using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BenefitServer;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// Stock journals and registers (arrival list, balance of a drug, register of documents,
    /// inventory) and the remains report they read, computed from the stored documents.
    /// </summary>
    public class JournalsTests
    {
        /// <summary>
        /// Keeps the messages the screens would show instead of showing them.
        /// </summary>
        private class RecordingApplication : SmartApplication
        {
            public string Message;

            public override void ShowErrors(WorkItem workItem, string message)
            {
                Message = message;
            }
        }

        private readonly RecordingApplication _application = new RecordingApplication();

        public JournalsTests()
        {
            Assert.NotNull(TestServer.Host);
            AuthenticationInfo info = BasicProxy.Instance.DCAuthenticate("admin", "admin");
            User.Instance.UserId = info.UserId.Value;
            User.Instance.OrganizationId = info.OrganizationId;
            User.Instance.LoadActions(Proxy.Instance);
            SmartApplication.Instance = _application;
            SynchronizationContext.SetSynchronizationContext(null);
        }

        private static void Click(Control view, string button)
        {
            ((Button)view.Controls.Find(button, true).Single()).PerformClick();
        }

        /// <summary>
        /// Приход на склад (отдел 1, бюджет 1): одна позиция препарата drugId
        /// </summary>
        private static InvoiceDocumentCW Arrival(int drugId, decimal count)
        {
            var invoice = EntityFields.Create<InvoiceDocumentCW>("_docNumber", "П-" + drugId, "_warehouseDivisionId", 1, "_budget", (byte)1);
            var item = EntityFields.Create<InvoiceCWDrugItem>("_drugId", drugId, "_count", count, "_drugPrice", 10m, "_drugName", "Препарат " + drugId);
            invoice.Id = Proxy.Instance.SaveInvoiceCW(invoice, new List<InvoiceCWDrugItem> { item }, User.Instance.UserId);
            return invoice;
        }

        [Fact]
        public void ArrivalListShowsTheArrivalsOfThePeriod()
        {
            Arrival(9101, 7);
            var view = (ArrivalListPanel)new ArrivalListWorkItem().View;
            Ui.WaitFor(() => view.Enabled);
            Click(view, "_refreshButton");
            Ui.WaitFor(() => view.InputOutputViewBindingSource.DataSource is List<RemainsCustomReport>);
            Assert.Null(_application.Message);
            RemainsCustomReport row = ((List<RemainsCustomReport>)view.InputOutputViewBindingSource.DataSource).Single(r => r.Drug == "Препарат 9101");
            Assert.Equal(7, row.InputCount);
            Assert.Equal(70, row.InputSumPrice);
        }
    }
}
