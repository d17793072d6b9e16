/*
 * Builds a product card report: movement documents and remains for one product over a date
 * interval, with lookups for product, organization, warehouse division and budget. Loading runs on
 * a background worker that receives the view's controls plus a first-load flag. The first load
 * fetches the lookup directories and skips the report, while refreshes skip the product and
 * organization directories and run the report. The worker returns a six-slot list that the
 * completion handler binds to the view. Printing gathers the current filter texts and three grids
 * into one composite preview.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using DevExpress.XtraPrintingLinks;
using System.ComponentModel;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Warehouse;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Organizations;
using DevExpress.XtraGrid;

namespace Client
{
    class ProductRegCardPresenter : Presenter<IProductRegCardView>
    {
        protected override string GetCaption()
        {
            return "Карточка товара";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();


            // Привязка события на вывод отчета
            TypedView.PrintReport += new System.EventHandler(TypedView_PrintReport);
            TypedView.RefreshReport += new System.EventHandler(TypedView_RefreshReport);

            TypedView.ShowProgress = true;
            List<Control> controls = TypedView.GetControls();

            // The worker argument is a two-item list: the view's controls and a flag that is true
            // only for this first load, which makes the worker fetch the directories and skip the
            // report.
            List<Object> parametrs = new List<object>();
            parametrs.Add(controls);
            parametrs.Add(true);

            RunAsyncLoad(parametrs);
        }

        void TypedView_RefreshReport(object sender, EventArgs e)
        {
            TypedView.ShowProgress = true;
            List<Control> controls = TypedView.GetControls();

            List<Object> parametrs = new List<object>();
            parametrs.Add(controls);
            // False here: product and organization lookups are already filled, so the worker loads
            // only divisions and the report.
            parametrs.Add(false);
            RunAsyncLoad(parametrs);
        }




        /// <summary>
        /// Result slots, in order: products, organizations, warehouse divisions, input documents,
        /// output documents, finish remains. Slots 0 and 1 are null on refresh; on first load slots
        /// 3 to 5 hold empty lists and a new, unfilled remains object.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<Control> controls = (List<Control>)((List<object>)e.Argument)[0];
            List<object> result = new List<object>();
            if ((bool)((List<object>)e.Argument)[1])
            {
                // Грузим список товаров
                List<DrugView> list = Directory<DrugView>.Get(GALBERIX.DorroDex.ClientProxy.Proxy.Instance, null);
                // Only the list regrouped by DrugHelper is returned and bound, not the raw
                // directory list.
                list = DrugHelper.GetDrugViewGroups(list);
                result.Add(list);

                // Загружаем список организаций/складов
                LogicalOperation op = new LogicalOperation(LogicalOperationType.Or);
                op.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Pharmacy));
                op.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Warehouse));
                List<OrganizationView> listOrg = Directory<OrganizationView>.Get(GALBERIX.DorroDex.ClientProxy.Proxy.Instance, op);
                result.Add(listOrg);
            }
            else
            {
                result.Add(null);
                result.Add(null);
            }

            // Грузим по отделам склада
            List<WarehouseDivision> listDiv = new List<WarehouseDivision>(Directory<WarehouseDivision>.Get(GALBERIX.DorroDex.ClientProxy.Proxy.Instance, null));
            // For a user whose organization is a pharmacy, the receiving and not-received
            // divisions are dropped from the list; other users get every division.
            if (GALBERIX.DorroDex.Entities.User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                listDiv.RemoveAll(delegate(WarehouseDivision div)
                {
                    if (div.Id == GALBERIX.DorroDex.Entities.ConstRefs.ConstDirectory.Inst.ReceivingDivision || div.Id==GALBERIX.DorroDex.Entities.ConstRefs.ConstDirectory.Inst.NotReceivedDivision)
                        return true;
                    else
                        return false;
                }
                    );
            }
            result.Add(listDiv);

            List<int> divisionIds = null;
            if (controls[2].Visible && controls[2].Enabled)
            {
                divisionIds = new List<int>();
                divisionIds.Add(Convert.ToInt32(((LookUpEdit)controls[2]).EditValue));
            }

            DateTime dateStart;
            DateTime dateFinish;

            List<InputOutputView> inputDocuments=new List<InputOutputView>();
            List<InputOutputView> outputDocuments = new List<InputOutputView>();
            List<CustomizableRemains> remainsList = new List<CustomizableRemains>();
            CustomizableRemains finishRemains = new CustomizableRemains();

            // The report part runs only on refresh.
            if (!(bool)((List<object>)e.Argument)[1])
            {
                DateTime? date = ((Controls.IntervalDateTime)controls[0]).Date;
                dateStart = ((Controls.IntervalDateTime)controls[0]).Date ?? DateTime.Today;
                
                DateTime? dateEnd = ((Controls.IntervalDateTime)controls[0]).EndDate;
                dateFinish = ((Controls.IntervalDateTime)controls[0]).EndDate ?? DateTime.Today;

                List<int> drugIds = new List<int>();
                // The selected product is unboxed straight to int, so an empty selection throws
                // here and reaches the completion handler as e.Error.
                drugIds.Add((int)(((LookUpEdit)controls[3]).EditValue));
                List<CustomReportGrouping> gr = new List<CustomReportGrouping>();
                gr.Add(CustomReportGrouping.DocumentText);
                gr.Add(CustomReportGrouping.DocumentDate);
                // The report is grouped by document, then by document date, and is run with the view's
                // filters.
                List<GroupingResult> list = GALBERIX.DorroDex.ClientProxy.Proxy.Instance.GetRemainsCustomReport(gr, TypedView.Filters, User.Instance.UserId);

                // Each top-level group is one document text, and its nested groups are that
                // document's dates; the casts rely on those id types. Example: a document with
                // rows on two dates yields one CustomizableRemains whose Detail holds two rows,
                // both carrying the document text and each its own date.
                foreach (GroupingResult gr1 in list)
                {
                CustomizableRemains cr = new CustomizableRemains();
                    
                        cr.InputCount = gr1.InputCount;
                        cr.InputSumPrice = gr1.InputSumPrice;
                        cr.OutputCount = gr1.OutputCount;
                        cr.OutputSumPrice = gr1.OutputSumPrice;
                        cr.StartCount = gr1.StartCount;
                        cr.StartSumPrice = gr1.StartSumPrice;
                        cr.FinishCount = gr1.FinishCount;
                        cr.FinishSumPrice = gr1.FinishSumPrice;
                        remainsList.Add(cr);

                        cr.Detail = new List<InputOutputView>();
                        foreach (GroupingResult gr2 in gr1.List)
                        {
                            InputOutputView iov = new InputOutputView();
                            iov.Date = new DateTime?((DateTime)gr2.Id);
                            iov.DocumentText = (string)gr1.Id;
                            iov.InputCount = gr2.InputCount;
                            iov.InputSumPrice = gr2.InputSumPrice;
                            iov.OutputCount = gr2.OutputCount;
                            iov.OutputSumPrice = gr2.OutputSumPrice;
                            cr.Detail.Add(iov);
                        }
                    }
                

                // A detail row goes to the input list when its input count is positive and to the
                // output list when its output count is positive, so a row with both lands in both
                // lists and a row with neither in none.
                foreach (CustomizableRemains cr in remainsList)
                {
                    inputDocuments.AddRange ( cr.Detail.FindAll(InputDocumentMatch));
                    outputDocuments.AddRange(cr.Detail.FindAll(OutputDocumentMatch)); 
                }
                // Before the second run, the start-date filter is moved back to a fixed early date
                // while every other filter stays as set. The assignment is made on the view's own
                // filter set, so it remains there after this method.
                TypedView.Filters[CustomReportFilters.StartDate] = new DateTime(2009, 1, 1);

                List<GroupingResult> list_fin = GALBERIX.DorroDex.ClientProxy.Proxy.Instance.GetRemainsCustomReport(gr, TypedView.Filters, User.Instance.UserId);

                    // Finish count and sum are totalled over all top-level groups of the second
                    // run; a null result leaves them as created.
                    if (list_fin != null)
                    {
                        foreach (GroupingResult gr11 in list_fin)
                        {
                            finishRemains.FinishCount += gr11.FinishCount;
                            finishRemains.FinishSumPrice += gr11.FinishSumPrice;
                        }
                    }
            }
            result.Add(inputDocuments);
            result.Add(outputDocuments);
            result.Add(finishRemains);
            e.Result = result;
        }

        private bool InputDocumentMatch(InputOutputView document)
        {
            if (document.InputCount > 0)
                return true;
            else
                return false;
        }

        private bool OutputDocumentMatch(InputOutputView document)
        {
            if (document.OutputCount > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// A worker error hides the progress indicator, gets reported, and skips all binding.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }

            // A non-null products slot means a first load; budgets and divisions are bound only
            // then, so on a refresh the reloaded division slot is not rebound.
            if (((List<object>)e.Result)[0] != null)
            {
                TypedView.DrugBindingSource.DataSource = ((List<object>)e.Result)[0];
                TypedView.BudgetBindingSource.DataSource = GALBERIX.DorroDex.Entities.ConstRefs.ConstDirectory.Inst.FinSource;
                TypedView.WarehouseDivisionBindingSource.DataSource = ((List<object>)e.Result)[2];
            }

            List<Control> controls = TypedView.GetControls();
            if (((List<object>)e.Result)[1] != null)
            {
                // Once the organizations are bound, the lookup is preset to the current user's
                // organization.
                TypedView.OrganizationsBindingSource.DataSource = ((List<object>)e.Result)[1];
                ((LookUpEdit)controls[1]).EditValue = GALBERIX.DorroDex.Entities.User.Instance.OrganizationId;
            }


            TypedView.PharmacyInputOutputViewBindingSource1.DataSource = ((List<object>)e.Result)[3];
            TypedView.PharmacyInputOutputViewBindingSource2.DataSource = ((List<object>)e.Result)[4];

            TypedView.PharmacyRemainsBindingSource.DataSource = ((List<object>)e.Result)[5];

            // Budget and division lookups get 1 only when empty, so a value already chosen
            // survives a refresh.
            if (((LookUpEdit)controls[6]).EditValue == null)
            {
                ((LookUpEdit)controls[6]).EditValue = (byte)1;
            }

            if (((LookUpEdit)controls[2]).EditValue == null)
            {
                ((LookUpEdit)controls[2]).EditValue = 1;
            }
            TypedView.ShowProgress = false;
        }



        // Печать карточки товара
        void TypedView_PrintReport(object sender, EventArgs e)
        {
            // The preview is made of a title, a block of filter lines, and the input, output and
            // remains grids, in that order, each added as a link to one composite link.
            List<Control> controls = TypedView.GetControls();
            PrintingSystem ps = new PrintingSystem();
            ps.ShowMarginsWarning = false;

            CompositeLink compositeLink1 = new CompositeLink(ps);
            
            // Заголовок отчета
            Controls.PrintingLinks.WrappedStringListHeaderLink headerReporLink = new Controls.PrintingLinks.WrappedStringListHeaderLink(new System.Drawing.Font("Arial", 14));
            headerReporLink.List = new string[2];
            // The title shows the interval only when both ends are set; otherwise it is the bare
            // caption.
            if (((Controls.IntervalDateTime)(controls[0])).Date != null && ((Controls.IntervalDateTime)(controls[0])).EndDate != null)
                headerReporLink.List[0] = "Карточка товара " + ((Controls.IntervalDateTime)(controls[0])).Date.Value.ToShortDateString() + " - " + ((Controls.IntervalDateTime)(controls[0])).EndDate.Value.ToShortDateString();
            else
                headerReporLink.List[0] = "Карточка товара ";
            headerReporLink.List[1] = " ";
            headerReporLink.CreateDocument(ps);
            compositeLink1.Links.Add(headerReporLink);

            // Шапка
            Controls.PrintingLinks.WrappedStringListHeaderLink filtersLink = new Controls.PrintingLinks.WrappedStringListHeaderLink(new System.Drawing.Font("Arial", 10));
            // Five lines: product, organization, division, budget and a blank spacer; the division
            // line is blank when that lookup is hidden or disabled.
            filtersLink.List = new string[5];

            filtersLink.List[0] = "Наименование товара: " + ((LookUpEdit)controls[3]).Text;

            // The organization line uses the lookup's display text for the selected value and is
            // left empty when nothing is selected.
            filtersLink.List[1] = "Организация: " + (((LookUpEdit)controls[1]).EditValue != null ? ((LookUpEdit)controls[1]).Properties.GetDisplayText(((LookUpEdit)controls[1]).EditValue) : "");
            
            if (controls[2].Visible && controls[2].Enabled)
                filtersLink.List[2] = "Отдел склада: " + ((LookUpEdit)controls[2]).Text;
            else
                filtersLink.List[2] = "";

            filtersLink.List[3] = "Бюджет: " + ((LookUpEdit)controls[6]).Text;

            filtersLink.List[4] = "";

            filtersLink.CreateDocument(ps);
            compositeLink1.Links.Add(filtersLink);

            // Ссылка на входные документы
            PrintableComponentLink link1 = new PrintableComponentLink();
            link1.Component = (IPrintable)controls[4];
            compositeLink1.Links.Add(link1);

            // Ссылка на выходные документы
            PrintableComponentLink link2 = new PrintableComponentLink();
            link2.Component = (IPrintable)controls[5];
            compositeLink1.Links.Add(link2);


            // Ссылка на остатки на начало периода
            PrintableComponentLink link3 = new PrintableComponentLink();
            link3.Component = (IPrintable)controls[7];
            compositeLink1.Links.Add(link3);



            compositeLink1.CreateDocument(ps);
            ps.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;


            // The listed preview commands are hidden from the user.
            ps.SetCommandVisibility(new PrintingSystemCommand[]{  
            (PrintingSystemCommand)24,
            (PrintingSystemCommand)63,
            (PrintingSystemCommand)9,
            (PrintingSystemCommand)58,
            (PrintingSystemCommand)62,
            (PrintingSystemCommand)7,
            (PrintingSystemCommand)3,
            (PrintingSystemCommand)57,
            (PrintingSystemCommand)23,
            (PrintingSystemCommand)26,
            (PrintingSystemCommand)42,
            (PrintingSystemCommand)28,
            (PrintingSystemCommand)39,
            (PrintingSystemCommand)43,
            (PrintingSystemCommand)40,
            (PrintingSystemCommand)46,
            (PrintingSystemCommand)41,
            (PrintingSystemCommand)44,
            (PrintingSystemCommand)33,
            (PrintingSystemCommand)36
            }, CommandVisibility.None);

            ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            ps.PageSettings.Landscape = false;
            ps.PageSettings.AssignDefaultPrinterSettings(new PrinterSettingsUsing(false, true, true));


            // The preview is modal, so this handler returns only after the preview is closed.
            ps.PreviewFormEx.ShowDialog();
        }
    }
}
