/*
 * Presents the stock-input document and its drug lines in a local report. When the view is
 * attached, LoadData binds the current entity and the InvoiceCWDrugItem rows whose _documentId
 * equals its Id to two named report datasets, then refreshes the viewer. RefreshEntity reacts only
 * to changes of the displayed entity: it reloads that document by _id, clears the viewer's sources
 * and runs LoadData again.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Documents;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.ValidationErrors;

namespace Client
{
    class InputOldDrugsReportPresenter : Presenter<IReportView>
    {

        protected override string GetCaption()
        {
            return "Ввод остатков";
        }


        protected override void OnViewSet()
        {
            base.OnViewSet();

            LoadData();
        }

        private void LoadData()
        {
            if (Entity != null)
            {
                try
                {
                    Entity.Saved = true;

                    // The entity object itself is the data source, so the document dataset sees
                    // this one document.
                    BindingSource inputOldDrugsDocumentSource = new BindingSource(typeof(InputOldDrugDocumentView), "");
                    inputOldDrugsDocumentSource.DataSource = Entity;

                    BindingSource InvoiceCWDrugItemSource = new BindingSource(typeof(InvoiceCWDrugItem), "");
                    // Drug lines are fetched through Proxy.Instance. The cast throws if Entity is
                    // not an InputOldDrugDocumentView, and the catch handles that.
                    InvoiceCWDrugItemSource.DataSource = Directory<InvoiceCWDrugItem>.Get(Proxy.Instance,
                        new Condition("_documentId", Comparison.Equal, ((InputOldDrugDocumentView)Entity).Id));

                    TypedView.EntityReportViewer.ReportPath = "Reports\\InputOldDrugs\\InputOldDrugsReport.rdlc";
                    // These dataset names must match those declared in the rdlc file, or the
                    // report cannot bind its sources.
                    TypedView.EntityReportViewer.DataSources.Add(
                        new Microsoft.Reporting.WinForms.ReportDataSource("GT_DorroDex_Entities_InputOldDrugDocumentView", inputOldDrugsDocumentSource));
                    TypedView.EntityReportViewer.DataSources.Add(
                        new Microsoft.Reporting.WinForms.ReportDataSource("GT_DorroDex_Entities_InvoiceCWDrugItem", InvoiceCWDrugItemSource));
                }
                catch (Exception ex)
                {
                    // On any failure, the error goes to OnException and the report is not
                    // refreshed.
                    OnException(ex);
                    return;
                }     
                
                TypedView.EntityReportViewer.RefreshReport();

            }
        }

        public override void RefreshEntity(GALBERIX.DorroDex.Entities.Entity entity, EntityAction action)
        {
            try
            {
                if (Entity != null)
                {
                    Entity oldEntity = ((IEntityView)Entity).GetExtendEntity();
                    // Other entities' changes are ignored. The match is made on the Identifier of
                    // the extended entity.
                    if (oldEntity.Identifier.Equals(entity.Identifier))
                    {
                        List<InputOldDrugDocumentView> inputs = Directory<
                            InputOldDrugDocumentView>.Get(Proxy.Instance,
                              new Condition("_id", Comparison.Equal,
                                            ((InputOldDrugDocumentView)Entity)
                                                .Id));

                        // Cleared first because LoadData adds both sources again; otherwise the
                        // viewer would hold duplicate data sources.
                        TypedView.EntityReportViewer.DataSources.Clear();
                        // If the lookup finds nothing, inputs[0] throws, and the catch below wraps
                        // the message in a ProgramLogicException.
                        Entity = inputs[0];
						LoadData();
                    }
                }
            }
            catch (Exception ex)
            {
                OnException(new ProgramLogicException(
                                "Невозможно отобразить отчет. Отчет либо недоступен, "
                                + "либо ошибка в привязке данных.\r\n" + ex.Message));
            }
        }
    }
}
