/*
 * Renders the write-off act report for a WriteOffInvoiceView entity. OnViewSet installs a
 * WriteOffActParams form as the journal search and subscribes to its SearchBegin event. Each valid
 * search rebuilds the report's data sources from the entity, its drug lines loaded through the
 * proxy and the commission entered in the form. It then sets the text parameters and refreshes the
 * viewer. Reason is set from outside and only feeds the reason parameter; if it is never set, the
 * report shows 0.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Documents.WriteOff;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.ValidationErrors;
using Client.Controls;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.ConstRefs;

namespace Client
    {
    class WriteOffReportPresenter : Presenter<IReportView>
        {
        byte _reason;
        /// <summary>
        /// Write-only: the value is read solely when the report parameters are built, as its
        /// decimal text.
        /// </summary>
        public byte Reason
            {
            set 
                {
                _reason = value;
                }
            }

        protected override string GetCaption()
            {
            return "Акт списания [отчет]";
            }

        protected override void OnViewSet()
            {
            base.OnViewSet();
            // Entity is dereferenced here, so it has to be assigned before the view.
            Entity.Saved = true;
            TypedView.JournalSearch = new WriteOffActParams();
            TypedView.JournalSearch.SearchBegin += JournalSearch_SearchBegin;
            }

        void JournalSearch_SearchBegin(SearchEventArgs args)
            {
            if(args.ValidationResults.IsValid)
                {
                try
                    {
                    // Cleared on every valid search so repeated searches do not stack data
                    // sources.
                    TypedView.EntityReportViewer.DataSources.Clear();
                    // GetType equality accepts exactly WriteOffInvoiceView, not derived types; for
                    // any other entity the viewer keeps no data sources and is not refreshed.
                    if(Entity != null && Entity.GetType() == typeof(WriteOffInvoiceView))
                        {
                        BindingSource bsWriteOff = new BindingSource(typeof(WriteOffInvoiceView), "");
                        bsWriteOff.DataSource = Entity;
                        BindingSource bsWriteOffDrugs = new BindingSource(typeof(DocumentDrugs), "");
                        ICondition conditionInvoice = new Condition("_documentId", Comparison.Equal, ((WriteOffInvoiceView)Entity).Id);
                        // The drug lines are the DocumentDrugs rows whose _documentId equals the
                        // act's Id.
                        bsWriteOffDrugs.DataSource = Directory<DocumentDrugs>.Get(Proxy.Instance, conditionInvoice);
                        BindingSource bsComiision = new BindingSource(typeof(Ref), "");
                        bsComiision.DataSource = ((WriteOffActParams)TypedView.JournalSearch).Commision;

                        TypedView.EntityReportViewer.ReportPath = @"Reports\WriteOffAct\WriteOffAct.rdlc";
                        // Each ReportDataSource name has to equal a dataset name inside
                        // WriteOffAct.rdlc for the report to find its data.
                        TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_DocumentDrugs", bsWriteOffDrugs));
                        TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_WriteOffInvoiceView", bsWriteOff));
                        TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("Ref_Comission", bsComiision));

                        string invoiceNumber, contractor;
                        // Supplier details come from the first drug line only; with no lines the
                        // indexing throws and the error goes to OnException without a refresh.
                        InvoiceCWView invoice = ((List<DocumentDrugs>)bsWriteOffDrugs.DataSource)[0].InvoiceCwDocument;
                        if(invoice != null)
                            {
                            invoiceNumber = invoice.InputDocumentNumber;
                            if(invoice.InputDocumentDate != null)
                                {
                                // A number "17" with a date becomes "17 от " followed by the date
                                // as day.month.four-digit year.
                                invoiceNumber += " от " + invoice.InputDocumentDate.Value.ToString("dd.MM.yyyy");
                                }
                            contractor = invoice.Contractor + (invoice.ContractorAddress != null ? ", " + invoice.ContractorAddress : "");
                            }
                        else
                            {
                            // Without an incoming invoice the line's older input document is used,
                            // and missing values show bracketed placeholders.
                            InputOldDrugDocumentView document = ((List<DocumentDrugs>)bsWriteOffDrugs.DataSource)[0].InputOldDrugDocumentView;
                            if(!String.IsNullOrEmpty(document.InputDocumentNumber))
                                {
                                invoiceNumber = document.InputDocumentNumber;
                                if(document.InputDocumentDate != null)
                                    {
                                    invoiceNumber += " от " + document.InputDocumentDate.Value.ToString("dd.MM.yyyy");
                                    }
                                }
                            else
                                {
                                invoiceNumber = "[не указано]";
                                }
                            // The address follows a comma only when present; a null contractor
                            // yields the placeholder whatever the address.
                            contractor = document.Contractor != null ? document.Contractor + (document.ContractorAddress != null ? ", " + document.ContractorAddress : "") : "[не указан]";
                            }

                        List<ReportParameter> reportParameters = new List<ReportParameter>();
                        reportParameters.Add(new ReportParameter("headerMan", ((WriteOffActParams)TypedView.JournalSearch).HeaderCom));
                        reportParameters.Add(new ReportParameter("publicMan", ((WriteOffActParams)TypedView.JournalSearch).PublicMan));
                        reportParameters.Add(new ReportParameter("comission", ((WriteOffActParams)TypedView.JournalSearch).CommisionStr));
                        reportParameters.Add(new ReportParameter("reason", _reason.ToString()));
                        reportParameters.Add(new ReportParameter("contractor", contractor));
                        reportParameters.Add(new ReportParameter("invoice", invoiceNumber));
                        // Parameters are set before RefreshReport so the rendered act shows them.
                        TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(reportParameters);
                        TypedView.EntityReportViewer.RefreshReport();
                        }
                    }
                catch(Exception ex)
                    {
                    OnException(ex);
                    }
                }
            else
                {
                // Invalid input leaves the viewer untouched and reports the validation results
                // wrapped in a BusinessLogicException.
                OnException(new BusinessLogicException(args.ValidationResults));
                }
            }
        }
    }
