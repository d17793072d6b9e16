/*
 * Drives a prescription register report screen. Attaching the view subscribes to its print and
 * refresh events and starts a background load of the lookup directories that feed the filter
 * controls. A refresh starts a second kind of load, which asks the server for grouped prescription
 * rows using the view's grouping, visual grouping, filters and the current user id, and keeps only
 * rows with a value in at least one requested total. Both loads return a List<object>, and the
 * completion handler tells them apart by its count: directories are bound by position to named
 * binding sources, while a single item feeds the report grid. Printing stacks two headers and the
 * report grid into one preview.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.Drawing.Printing;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.Prescriptions;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.Prescriptions;

namespace Client
{
    class CustomPrescriptionReportPresenter : Presenter<ICustomReportView>
    {
        #region IPresenter Members

        protected override string GetCaption()
        {
            return "Реестр рецептов";
        }

        /// <summary>
        /// Event handlers are attached before the first load starts. This load passes true, the
        /// flag value that LoadEntityBck_DoWork tests to fetch directories rather than report rows.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.PrintReport += TypedView_PrintReport;
            TypedView.RefreshMasterDetailGrid += TypedView_RefreshMasterDetailGrid;
            TypedView.ShowProgress = true;
            RunAsyncLoad(true);
        }

        /// <summary>
        /// Passing false sends the worker down the report branch, so the directories are not
        /// reloaded.
        /// </summary>
        private void TypedView_RefreshMasterDetailGrid(object sender, EventArgs e)
        {
            TypedView.ShowProgress = true;
            RunAsyncLoad(false);
        }

        /// <summary>
        /// Runs on the background worker. In the directory branch, the order of the result.Add
        /// calls is the index contract read in LoadEntityBck_RunWorkerCompleted: 0 pharmacies, 1
        /// HCUs, 2 doctors, 3 patients, 4 diseases, 5 benefit categories, 6 MNN names, 7 trade
        /// names, 8 drugs, 9 expiration dates. Adding, removing or reordering a call shifts every
        /// later index.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> result = new List<object>();            
            if ((bool)e.Argument)
            {
                #region получение аптек и ЛПУ

                // Pharmacies and HCUs come from the same organization directory and differ only in
                // the organization type condition.
                List<OrganizationView> pharmacies =
                   Directory<OrganizationView>.Get(
                       Proxy.Instance,
                       new Condition("_organizationTypeId",
                           Comparison.Equal, OrganizationType.Pharmacy));
                result.Add(pharmacies);

                List<OrganizationView> hcus =
                    Directory<OrganizationView>.Get(
                        Proxy.Instance,
                        new Condition("_organizationTypeId",
                            Comparison.Equal, OrganizationType.Hcu));
                result.Add(hcus);
                #endregion

                #region Врачи
                // Only permission records carrying the prescription-writing code are fetched.
                List<DoctorPermission> doctors =
                    Directory<DoctorPermission>.Get(
                        Proxy.Instance,
                        new Condition("_employeePermissionCodeId",
                            Comparison.Equal, EmployeePermissionCodes.WriteOutPrescription));
                result.Add(doctors);
                #endregion

                #region Пациенты
                // An empty patient list is still added so that slot 3 stays filled and the later
                // indexes keep their positions.
                List<PatientView> patients = new List<PatientView>();
                result.Add(patients);
                #endregion

                #region Болезни
                // Only entries not marked deleted are fetched; the benefit category query below
                // uses the same condition.
                List<Disease> deseases = Directory<Disease>.Get(
                    Proxy.Instance,
                    new Condition("_deleted", Comparison.Equal, false));

                result.Add(deseases);
                #endregion
                #region Категория льгот
                List<BenefitCategory> benefitCategorys =
                    Directory<BenefitCategory>.Get(
                        Proxy.Instance,
                        new Condition("_deleted", Comparison.Equal, false));
                result.Add(benefitCategorys)                ;
                #endregion
                #region МНН
                // The same logOp is reused for trade names. The Clear call below is required,
                // because without it the trade-name query would AND _isMnn true with _isMnn false.
                LogicalOperation logOp = new LogicalOperation(LogicalOperationType.And);
                logOp.Conditions.Add(new Condition("_isMnn", Comparison.Equal, true));
                logOp.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));

                List<DrugName> mnns = Directory<DrugName>.Get(Proxy.Instance, logOp);
                result.Add(mnns);              
                #endregion
                #region Торг. наименование
                logOp.Conditions.Clear();
                logOp.Conditions.Add(new Condition("_isMnn", Comparison.Equal, false));
                logOp.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));

                List<DrugName> trns = Directory<DrugName>.Get(Proxy.Instance, logOp);
                result.Add(trns);
                #endregion
                #region Препарат
                // A null condition fetches every drug, and DrugHelper.GetDrugViewGroups then
                // reshapes the list before it is added.
                List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance, null);
                drugs = DrugHelper.GetDrugViewGroups(drugs);
                result.Add(drugs);
                #endregion
                #region Сроки действия
                List<ExpirationDate> expirationDates = Directory<ExpirationDate>.Get(Proxy.Instance, null);
                result.Add(expirationDates);
                #endregion
            }
            else
            {
                // At least one grouping field is required. The exception ends the worker, and the
                // completion handler receives it as e.Error.
                if (TypedView.Grouping.Count == 0)
                    throw new BusinessLogicException("Не указаны поля отчета");

	            List<PrescriptionsCustomReport> reportList = new List<PrescriptionsCustomReport>();
                Dictionary<CustomReportFilters, object> filters = TypedView.Filters;

	            // When pharmacies are selected but no HCU filter is set, an HCU filter is derived
	            // from pharmacy–HCU associations. For example, if pharmacy A links to X, and
	            // pharmacy B links to X and Y, HcuList becomes [X, Y]. After that, Guid.Empty is
	            // appended to the pharmacy list.
	            if (filters.ContainsKey(CustomReportFilters.PharmacyList) && !filters.ContainsKey(CustomReportFilters.HcuList))
	            {
					List<object> hcuIds = new List<object>();
					foreach (Guid pharmacyId in (List<object>)filters[CustomReportFilters.PharmacyList])
					{
						// This issues one directory query per selected pharmacy.
						List<HcuPharmacyAssociation> associations = Directory<HcuPharmacyAssociation>.Get(Proxy.Instance,
																							 new Condition(
																								 "_pharmacyId",
																								 Comparison.Equal,
																								 pharmacyId));
	
						if (associations.Count > 0)
						{
							foreach (HcuPharmacyAssociation assoc in associations)
							{
								// The Contains check keeps each HCU id only once. HcuId is
								// nullable and its Value is read directly.
								if(!hcuIds.Contains(assoc.HcuId.Value))
									hcuIds.Add(assoc.HcuId.Value);
							}
						}
					}
					// filters.Add cannot meet an existing HcuList key here, because the enclosing
					// condition requires that key to be absent.
					filters.Add(CustomReportFilters.HcuList, hcuIds);
					((List<object>)filters[CustomReportFilters.PharmacyList]).Add(Guid.Empty);
	            }

				//заполнение данных
	            List<PrescriptionsCustomReport> fullReportList =
		            PrescriptionsCustomReport.GetPrescriptions(Proxy.Instance,
		                                               TypedView.Grouping,
		                                               TypedView.VisualGrouping,
		                                               filters,
		                                               User.Instance.UserId);
				//отбор групп не имеющих данные по заказанным полям
                foreach (PrescriptionsCustomReport prescriptionsCustomReport in fullReportList)
                {
                    // A row is kept when any requested total counts as present, and the break
                    // after the first hit adds each row at most once. For example, with DrugCount
                    // and PrescriptionCount requested, a row with DrugCount 0 and
                    // PrescritionsCount 3 is kept, while a row with both at 0 is dropped.
                    // DrugCount and DrugSumPrice also count as present when null.
                    bool isPresent = false;
                    foreach (CustomReportTotals report in TypedView.TotalFields)
                    {
                        switch (report)
                        {
                            case CustomReportTotals.DrugCount:
                                if (prescriptionsCustomReport.DrugCount != 0 || prescriptionsCustomReport.DrugCount == null)
                                    isPresent = true;
                                break;
                            case CustomReportTotals.DrugSumPrice:
                                if (prescriptionsCustomReport.DrugSumPrice != 0 || prescriptionsCustomReport.DrugSumPrice == null)
                                    isPresent = true;
                                break;
                            case CustomReportTotals.PrescriptionCount:
                                if (prescriptionsCustomReport.PrescritionsCount != 0)
                                    isPresent = true;
                                break;
                            // Totals other than the three listed never mark a row as present.
                            default:
                                break;
                        }
                        if (isPresent)
                        {
                            reportList.Add(prescriptionsCustomReport);
                            break;
                        }
                    }
                }
	            // The report branch yields a one-element result, which the completion handler
	            // binds to RemainsBindingSource.
	            result.Add(reportList);
            }
            e.Result = result;
        }

        /// <summary>
        /// Runs after the worker finishes. On error, the handler hides progress, passes the
        /// exception to OnException and binds nothing.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }
            List<object> results = (List<object>)e.Result;
            // The count separates the two loads: the directory branch adds ten items and the
            // report branch adds one.
            if (results.Count > 1)
            {
                #region Привязка связанных данных
                // записываем результат в UI
                TypedView.BindingList["pharmasy"].DataSource = results[0];
                TypedView.BindingList["hcu"].DataSource = results[1];
                // The budget, state and course sources come from ConstDirectory rather than from
                // the worker result.
                TypedView.BindingList["budget"].DataSource = ConstDirectory.Inst.FinSource;
                TypedView.BindingList["doctor"].DataSource = results[2];
                TypedView.BindingList["disease"].DataSource = results[4];
                TypedView.BindingList["benefitCategory"].DataSource = results[5];
                TypedView.BindingList["state"].DataSource =
                    ConstDirectory.Inst.PrescriptionStateText;
                TypedView.BindingList["mnn"].DataSource = results[6];
                TypedView.BindingList["trn"].DataSource = results[7];
                TypedView.BindingList["drugs"].DataSource = results[8];
                TypedView.BindingList["expDates"].DataSource = results[9];
                TypedView.BindingList["course"].DataSource =
                    ConstDirectory.Inst.Course;
                #endregion
            }
            else
                TypedView.RemainsBindingSource.DataSource = results[0];

            TypedView.ShowProgress = false;
        }

        /// <summary>
        /// Builds a print preview as a composite of three links created on one PrintingSystem. The
        /// first is a 14pt header with the title and a blank line, the second is a 10pt header
        /// whose List is never set, and the third is the report grid. Each link builds its document
        /// before being added, and the composite then builds the combined document.
        /// </summary>
        private void TypedView_PrintReport(object sender, EventArgs e)
        {
            PrintingSystem ps = new PrintingSystem();
            ps.ShowMarginsWarning = false;

            DevExpress.XtraPrintingLinks.CompositeLink compositeLink = new DevExpress.XtraPrintingLinks.CompositeLink(ps);
            Controls.PrintingLinks.WrappedStringListHeaderLink stringListHeader
                = new Controls.PrintingLinks.WrappedStringListHeaderLink(new Font("Arial", 14));

            stringListHeader.List = new string[] {"Реестр рецептов", " "};
            stringListHeader.CreateDocument(ps);
            compositeLink.Links.Add(stringListHeader);

            Controls.PrintingLinks.WrappedStringListHeaderLink stringListHeader2
                = new Controls.PrintingLinks.WrappedStringListHeaderLink(new Font("Arial", 10));
           
            stringListHeader2.CreateDocument(ps);
            compositeLink.Links.Add(stringListHeader2);

            PrintableComponentLink printableLink = new PrintableComponentLink(ps);

            printableLink.Component = TypedView.ReportGrid;
            printableLink.CreateDocument(ps);
            compositeLink.Links.Add(printableLink);

            compositeLink.CreateDocument(ps);

            ps.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;
            // The listed preview commands are hidden by setting their visibility to
            // CommandVisibility.None, in addition to hiding the main menu above.
            ps.SetCommandVisibility(new PrintingSystemCommand[]
                {
                    (PrintingSystemCommand)24, (PrintingSystemCommand)63, (PrintingSystemCommand)9,
                    (PrintingSystemCommand)58, (PrintingSystemCommand)62, (PrintingSystemCommand)7,
                    (PrintingSystemCommand)3, (PrintingSystemCommand)57, (PrintingSystemCommand)23,
                    (PrintingSystemCommand)26, (PrintingSystemCommand)42, (PrintingSystemCommand)28,
                    (PrintingSystemCommand)39, (PrintingSystemCommand)43, (PrintingSystemCommand)40,
                    (PrintingSystemCommand)46, (PrintingSystemCommand)41, (PrintingSystemCommand)44,
                    (PrintingSystemCommand)33, (PrintingSystemCommand)36
                }, CommandVisibility.None);

            //настройка страницы
            ps.PageSettings.PaperKind = PaperKind.A4;
            // The page is A4 portrait, and default printer settings are then applied as selected
            // by the PrinterSettingsUsing flags.
            ps.PageSettings.Landscape = false;
            ps.PageSettings.AssignDefaultPrinterSettings(
                new PrinterSettingsUsing
                    (false, true, true));

            // The preview opens modally, so this handler returns only after the preview form is
            // closed.
            ps.PreviewFormEx.ShowDialog();
        }	
        #endregion
    }
}
