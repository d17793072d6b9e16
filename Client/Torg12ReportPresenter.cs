/*
 * Builds and shows printed forms (RDLC local reports) for warehouse and pharmacy documents, and
 * shelf cards for stock positions. When the view is attached, LoadData picks a template from the
 * exact runtime type of Entity and the IsSurplus, IsInvoice and BigCard flags. It loads the
 * document's item lines from the server by document id, binds the header and the lines to named
 * report datasets, sets report parameters and refreshes the viewer. With no Entity it prints a
 * shelf card built from DrugsList instead. RefreshEntity reloads the report when the same document
 * changes, and GetCaption titles the window from the same type and flags. ParameterReportRefresh
 * lets permitted users edit and store the signature fields of the HCU act; the flags and DrugsList
 * must be set before the view is attached, because LoadData runs from OnViewSet.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.MoneyConversion;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.ReportEntities;
using GALBERIX.DorroDex.Entities.Documents.WriteOff;
using GALBERIX.ValidationErrors;
using Microsoft.Reporting.WinForms;
using GALBERIX.DorroDex.ClientProxy;
using Client.Controls;

namespace Client
{
    /// <summary>
    ///  Торг-12
    /// </summary>
    class Torg12ReportPresenter : Presenter<IReportView>
    {
        /// <summary>
        /// Written only through IsSurplus and read by GetCaption and LoadData to choose between
        /// alternative forms for one document type. LoadData reads it when the view is attached, so
        /// a later change alters only the caption until RefreshEntity triggers a reload.
        /// </summary>
        bool _isSurplus;
        /// <summary>
        ///  Это излишки
        /// </summary>
        public bool IsSurplus
        { set { _isSurplus = value; } }

        /// <summary>
        /// A write-only switch like _isSurplus, and combined with it differently per type: for
        /// InvoiceDocumentWHCUView, both flags true select the HCU act, while this flag alone
        /// selects the invoice template.
        /// </summary>
        bool _isInvoice;
        /// <summary>
        ///  Это счет фактура
        /// </summary>
        public bool IsInvoice
        { set { _isInvoice= value; } }

        /// <summary>
        /// Selects BigStillageCard.rdlc instead of StillageCard.rdlc. It is read both for
        /// InvoiceCWView printed with IsInvoice and for the stock-position path where Entity is
        /// null.
        /// </summary>
        bool _bigCard = false;
        public bool BigCard
        {
            get { return _bigCard; }
            set { _bigCard = value; }
        }

        /// <summary>
        /// Holds the item lines and is rebuilt on every LoadData. SetTotalsInWords casts its
        /// DataSource to List&lt;DocumentDrugs&gt;, so it may run only after a branch has stored
        /// such a list here.
        /// </summary>
        BindingSource _drugItemBindingSource;
        /// <summary>
        /// Wraps Entity itself as the report's header dataset. The stock-position path and the
        /// InvoiceCWView shelf cards bind no header dataset, so those templates receive only item
        /// rows.
        /// </summary>
        BindingSource _invoiceDocument;

        /// <summary>
        /// The title is chosen by exact runtime type (GetType ==, so a subclass matches nothing),
        /// then by the flags. The flag order differs per type: with both flags set, InvoiceCWView
        /// tests _isSurplus first and gives "Акт списания", while InvoiceDocumentWPView tests
        /// _isInvoice first and gives "Счет-фактура".
        /// </summary>
        protected override string GetCaption()
        {
            if (Entity != null)
            {
                if (Entity.GetType() == typeof(InvoiceCWView))
                {
                    if (_isSurplus)
                        return "Акт списания";
                    else if (_isInvoice)
                        return "Стеллажная карточка";
                    else
                        return "Приходная накладная";
                }
                else
                    if (Entity.GetType() == typeof(InvoiceDocumentWPView))
                    {
                        if (_isInvoice)
                            return "Счет-фактура";
                        else if (_isSurplus)
                            return "Внешнее перемещение";
                        else
                            return "Накладная преремещения в аптеку";
                    }
                    else
                        if (Entity.GetType() == typeof(InvoiceDocumentWWView))
                            return "Внутренняя накладная перемещения";
                        else
                            if (Entity.GetType() == typeof(InvoiceDocumentPPView))
                                return "Накладная перемещения аптека-аптека";
                            else
                                if (Entity.GetType() == typeof(WriteOffInvoiceView))
                                    return "Акт списания";
                                else
                                    if (Entity.GetType() == typeof(InvoiceDocumentWCView))
                                    {
                                        if (_isSurplus)
                                            return "Счет-фактура на возврат";
                                        else
                                            return "Возвратная накладная поставщику";
                                    }
                                    else
                                        if (Entity.GetType() == typeof(InvoiceDocumentPWView))
                                            return "Возвратная накладная на склад";
                                        else
                                            if (Entity.GetType() == typeof(InvoiceDocumentWHCUView))
                                            {
                                                if (_isInvoice && _isSurplus)
                                                    return "АКТ приема-передачи";
                                                else
                                                    return "Накладная перемещения в ЛПУ";
                                            }
                                            else
                                                if (Entity.GetType() == typeof(InvoiceDocumentPHCUView))
                                                    return "Накладная перемещения ЛС по ЛПУ в аптеке";
                // Any type that matched no branch ends here, including InvoiceDocumentSurplus,
                // which LoadData does print with its own template, and WriteOffInvoiceView only
                // via its own branch above.
                return "Накладная";
            }
            // A null Entity is the stock-position case in LoadData, which prints a shelf card from
            // DrugsList, so the title matches that form.
            return "Стеллажная карточка";           
        }

        /// <summary>
        /// Used only when Entity is null, with one card row per element. A null list makes the
        /// foreach in LoadData throw, and that error is shown through OnException.
        /// </summary>
        List<WarehouseDrugs> _drugsList;
        /// <summary>
        /// Спискок позиций накладной
        /// </summary>
        public List<WarehouseDrugs> DrugsList
        {
            get { return _drugsList; }
            set { _drugsList = value; }
        }

        /// <summary>
        /// LoadData runs only here and in RefreshEntity, so Entity, the flags, BigCard and
        /// DrugsList must all be assigned before the view is attached. The base handler runs first.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            LoadData();
        }

        /// <summary>
        /// Обновление сущности
        /// </summary>
        /// <param name="entity">Сущность</param>
        /// <param name="action">Действие с сущностью</param>
        public override void RefreshEntity(Entity entity, EntityAction action)
        {
            // Any exception raised here is caught below and shown as a report error instead of
            // reaching the caller. This includes an empty lookup result indexed with tmp[0].
            try
            {
                // With no Entity (the shelf-card case from DrugsList), no document can match, so
                // nothing is reloaded.
                if (this.Entity != null)
                {
                    // A view is compared by its extended entity; a document printed as it is
                    // (InvoiceDocumentSurplus) is compared by itself.
                    Entity documentEntity = Entity is IEntityView ? ((IEntityView)Entity).GetExtendEntity() : Entity;
                    // Only a change to this very document reloads the report: the same runtime
                    // type and an equal Identifier. Example: saving a different invoice of the
                    // same type leaves this report untouched.
                    if (documentEntity.GetType() == entity.GetType() && documentEntity.Identifier.Equals(entity.Identifier))
                    {
                        Entity newEntity = null;
                        // The view is fetched again by "_id" so the report shows the stored state.
                        // Only the seven types below are refetched; for InvoiceDocumentWHCUView,
                        // InvoiceDocumentPHCUView or WriteOffInvoiceView, newEntity stays null and
                        // the shown report is kept.
                        if (this.Entity.GetType() == typeof(InvoiceCWView))
                        {
                            List<InvoiceCWView> tmp = Directory<InvoiceCWView>.Get(Proxy.Instance,
                                new Condition("_id", Comparison.Equal, (Entity as InvoiceCWView).Id));
                            // This assumes the id still exists. If the document is gone, the list
                            // is empty, indexing throws, and the catch reports the error.
                            newEntity = tmp[0];
                        }
                        else
                            if (Entity.GetType() == typeof(InvoiceDocumentPWView))
                            {
                                List<InvoiceDocumentPWView> tmp = Directory<InvoiceDocumentPWView>.Get(Proxy.Instance,
                                new Condition("_id", Comparison.Equal, (Entity as InvoiceDocumentPWView).Id));
                                newEntity = tmp[0];
                            }
                            else
                                if (Entity.GetType() == typeof(InvoiceDocumentSurplus))
                                {
                                    // Here Entity is the document class itself rather than a view,
                                    // and it is read as Document to get its Id.
                                    List<InvoiceDocumentSurplus> tmp = Directory<InvoiceDocumentSurplus>.Get(Proxy.Instance,
                                    new Condition("_id", Comparison.Equal, (Entity as InvoiceDocumentSurplus as Document).Id));
                                    newEntity = tmp[0];
                                }
                                else
                                    if (Entity.GetType() == typeof(InvoiceDocumentWPView))
                                    {
                                        List<InvoiceDocumentWPView> tmp = Directory<InvoiceDocumentWPView>.Get(Proxy.Instance,
                                        new Condition("_id", Comparison.Equal, (Entity as InvoiceDocumentWPView).Id));
                                        newEntity = tmp[0];
                                    }
                                    else
                                        if (Entity.GetType() == typeof(InvoiceDocumentWWView))
                                        {
                                            List<InvoiceDocumentWWView> tmp = Directory<InvoiceDocumentWWView>.Get(Proxy.Instance,
                                            new Condition("_id", Comparison.Equal, (Entity as InvoiceDocumentWWView).Id));
                                            newEntity = tmp[0];
                                        }
                                        else
                                            if (Entity.GetType() == typeof(InvoiceDocumentPPView))
                                            {
                                                List<InvoiceDocumentPPView> tmp = Directory<InvoiceDocumentPPView>.Get(Proxy.Instance,
                                                new Condition("_id", Comparison.Equal, (Entity as InvoiceDocumentPPView).Id));
                                                newEntity = tmp[0];
                                            }
                                            else
                                                if (Entity.GetType() == typeof(InvoiceDocumentWCView))
                                                {
                                                    List<InvoiceDocumentWCView> tmp = Directory<InvoiceDocumentWCView>.Get(Proxy.Instance,
                                                    new Condition("_id", Comparison.Equal, (Entity as InvoiceDocumentWCView).Id));
                                                    newEntity = tmp[0];
                                                }
                        if (newEntity != null)
                        {
                            // LoadData only adds data sources, so clearing first keeps a single
                            // source per dataset name instead of stacking old and new ones.
                            TypedView.EntityReportViewer.DataSources.Clear();
                            // Entity is replaced before LoadData because every branch there reads
                            // the document, its Id and its type from Entity.
                            Entity = newEntity;
                            LoadData();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                 OnException(new ProgramLogicException("Невозможно отобразить отчет. Отчет либо недоступен, либо ошибка в привязке данных.\r\n" + ex.Message));
            }
        }

        /// <summary>
        /// Each branch follows the same steps. It wraps Entity in a header BindingSource, fetches
        /// the lines whose "_documentId" equals the document's Id, and picks a template. It then
        /// sets parameters and adds ReportDataSource objects whose names must equal the dataset
        /// names inside that RDLC. Parameters are set just after the template is chosen, so every
        /// parameter name used must exist in that template, or SetParameters throws into the catch
        /// below.
        /// </summary>
        private void LoadData()
        {
            try
            {
                if (Entity != null)
                {
                    Entity.Saved = true;
                    // InvoiceCWView lines come as InvoiceCWDrugItem rather than DocumentDrugs.
                    // That is why this branch never calls SetTotalsInWords, which expects a
                    // DocumentDrugs list.
                    if (Entity.GetType() == typeof(InvoiceCWView))
                    {
                        _invoiceDocument = new BindingSource(typeof(InvoiceCWView), "");
                        _invoiceDocument.DataSource = Entity;
                        _drugItemBindingSource = new BindingSource(typeof(InvoiceCWDrugItem), "");
                        ICondition iCondition2 = new Condition("_documentId", Comparison.Equal,
                            (Entity as InvoiceCWView).Id);
                        _drugItemBindingSource.DataSource =
                            Directory<InvoiceCWDrugItem>.Get(Proxy.Instance, iCondition2);

                        decimal invoiceSum = 0;
                        foreach (InvoiceCWDrugItem item in (List<InvoiceCWDrugItem>)_drugItemBindingSource.DataSource)
                            invoiceSum += item.SummTotal;

                        // The first else pairs with if (BigCard) and the second with if
                        // (_isInvoice). So IsInvoice prints a shelf card, big or normal, without
                        // the header dataset; otherwise OpisCW is printed with the header added.
                        if (_isInvoice)
                            if (BigCard)
                                TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\BigStillageCard.rdlc";
                            else
                                TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\StillageCard.rdlc";
                        else
                        {
                            TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\OpisCW.rdlc";
                            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_InvoiceCWView", _invoiceDocument));
                        }
                        // The item dataset is added for all three CW templates under the same
                        // name.
                        TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_InvoiceCWDrugItem", _drugItemBindingSource));

                        // The caption parameter goes to whichever template was chosen above. When
                        // IsSurplus is set, each of the three CW templates must therefore declare
                        // "caption".
                        if (_isSurplus)
                        {
                            List<ReportParameter> parameters = new List<ReportParameter>();
                            parameters.Add(new ReportParameter("caption", "Акт ввода излишков"));
                            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(parameters);
                        }
                    }
                    else
                        if (Entity.GetType() == typeof(InvoiceDocumentPWView))
                        {
                            // PW documents have a single template and use no flags or parameters.
                            _invoiceDocument = new BindingSource(typeof(InvoiceDocumentPWView), "");
                            _invoiceDocument.DataSource = Entity;
                            _drugItemBindingSource = new BindingSource(typeof(DocumentDrugs), "");
                            ICondition iCondition2 = new Condition("_documentId", Comparison.Equal,
                                (Entity as InvoiceDocumentPWView).Id);
                            _drugItemBindingSource.DataSource =
                                Directory<DocumentDrugs>.Get(Proxy.Instance, iCondition2);

                            decimal invoiceSum = 0;
                            foreach (DocumentDrugs item in (List<DocumentDrugs>)_drugItemBindingSource.DataSource)
                                invoiceSum += item.SumPrice;

                            TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\OrderToW.rdlc";
                            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_InvoiceDocumentPWView", _invoiceDocument));
                            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_DocumentDrugs", _drugItemBindingSource));
                        }
                        else
                            if (Entity.GetType() == typeof(InvoiceDocumentSurplus))
                            {
                                // InvoiceDocumentSurplus always prints Surplus.rdlc with the fixed
                                // caption, whatever the flags say.
                                _invoiceDocument = new BindingSource(typeof(InvoiceDocumentSurplus), "");
                                _invoiceDocument.DataSource = Entity;
                                _drugItemBindingSource = new BindingSource(typeof(DocumentDrugs), "");
                                ICondition iCondition2 = new Condition("_documentId", Comparison.Equal,
                                    (Entity as InvoiceDocumentSurplus as Document).Id);
                                _drugItemBindingSource.DataSource =
                                    Directory<DocumentDrugs>.Get(Proxy.Instance, iCondition2);

                                decimal invoiceSum = 0;
                                foreach (DocumentDrugs item in (List<DocumentDrugs>)_drugItemBindingSource.DataSource)
                                    invoiceSum += item.SumPrice;

                                TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\Surplus.rdlc";
                                TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_InvoiceDocumentSurplus", _invoiceDocument));
                                TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_DocumentDrugs", _drugItemBindingSource));

                                List<ReportParameter> parameters = new List<ReportParameter>();
                                parameters.Add(new ReportParameter("caption", "Акт ввода излишков"));
                                TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(parameters);
                            }
                            else
                                if (Entity.GetType() == typeof(InvoiceDocumentWPView))
                                {
                                    _invoiceDocument = new BindingSource(typeof(InvoiceDocumentWPView), "");
                                    _invoiceDocument.DataSource = Entity;
                                    _drugItemBindingSource = new BindingSource(typeof(DocumentDrugs), "");
                                    ICondition iCondition2 = new Condition("_documentId", Comparison.Equal,
                                        (Entity as InvoiceDocumentWPView).Id);
                                    _drugItemBindingSource.DataSource =
                                        Directory<DocumentDrugs>.Get(Proxy.Instance, iCondition2);

                                    // For WP, _isSurplus takes precedence over _isInvoice.
                                    // Example: IsInvoice true and IsSurplus false gives
                                    // InvoiceFCW. Only with both false does SetTotalsInWords
                                    // choose Torg12WP and add the sum and line count in words.
                                    if (_isSurplus)
                                        TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\SimpleWP.rdlc";
                                    else
                                        if (_isInvoice)
                                            TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\InvoiceFCW.rdlc";
                                        else
                                            SetTotalsInWords("Reports\\Torg12Report\\Torg12WP.rdlc");
                                    // The two sources are added after the template is set on every
                                    // path. Their order differs from other branches, which is
                                    // harmless because the report matches datasets by name.
                                    TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_DocumentDrugs", _drugItemBindingSource));
                                    TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_InvoiceDocumentWPView", _invoiceDocument));
                                }
                                else
                                    if (Entity.GetType() == typeof(InvoiceDocumentWWView))
                                    {
                                        _invoiceDocument = new BindingSource(typeof(InvoiceDocumentWWView), "");
                                        _invoiceDocument.DataSource = Entity;
                                        _drugItemBindingSource = new BindingSource(typeof(DocumentDrugs), "");
                                        ICondition iCondition2 = new Condition("_documentId", Comparison.Equal,
                                            (Entity as InvoiceDocumentWWView).Id);
                                        _drugItemBindingSource.DataSource =
                                            Directory<DocumentDrugs>.Get(Proxy.Instance, iCondition2);

                                        // For WW, the sum and its word parts are computed before
                                        // the template choice, but they are used only by
                                        // WHTransferDocument. The rouble part is spelled in
                                        // masculine forms and the kopeck part in feminine forms.
                                        decimal invoiceSum = 0;
                                        foreach (DocumentDrugs item in (List<DocumentDrugs>)_drugItemBindingSource.DataSource)
                                            invoiceSum += item.SumPrice;
                                        Money mon = new Money((double)invoiceSum);
                                        string highPart = NumberToRussianString.NumberToString(mon.High, NumberToRussianString.WordGender.Male);
                                        string lowPart = NumberToRussianString.NumberToString(mon.Low, NumberToRussianString.WordGender.Female);

                                        if (_isSurplus)
                                        {
                                            TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\RecvAct.rdlc";
                                            // An Or filter holding a single condition selects the
                                            // organization whose _id is the contractor of the
                                            // first line only. The printed address therefore comes
                                            // from line one even if other lines differ, and an
                                            // empty document makes [0] throw into the catch.
                                            LogicalOperation lo = new LogicalOperation(LogicalOperationType.Or);
                                            lo.Conditions.Add(new Condition("_id", Comparison.Equal, ((List<DocumentDrugs>)_drugItemBindingSource.DataSource)[0].ContractorId));
                                            List<OrganizationView> tmp = Directory<OrganizationView>.Get(Proxy.Instance, lo);
                                            string contractorAddress;
                                            // The legal address is preferred; the postal address
                                            // is used when the legal one is null or empty. A null
                                            // postal address then becomes an empty string, so the
                                            // parameter value is never null.
                                            if (!string.IsNullOrEmpty(tmp[0].LegalAddress))
                                                contractorAddress = tmp[0].LegalAddress;
                                            else
                                                contractorAddress = tmp[0].PostalAddress;
                                            if (contractorAddress == null)
                                                contractorAddress = string.Empty;
                                            List<ReportParameter> parameters = new List<ReportParameter>();
                                            parameters.Add(new ReportParameter("contractorAddress", contractorAddress));
                                            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(parameters);
                                        }
                                        else
                                        {
                                            // The single "sumInWord" parameter carries "<rouble
                                            // words> руб. <kopeck words> коп.", the same layout
                                            // SetTotalsInWords uses under the name "Sum_text".
                                            TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\WHTransferDocument.rdlc";
                                            List<ReportParameter> parameters = new List<ReportParameter>();
                                            parameters.Add(new ReportParameter("sumInWord", highPart + " руб. " + lowPart + " коп."));
                                            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(parameters);
                                        }
                                        ;
                                        TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_DocumentDrugs", _drugItemBindingSource));
                                        TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_InvoiceDocumentWWView", _invoiceDocument));
                                    }
                                    else
                                        if (Entity.GetType() == typeof(InvoiceDocumentPPView))
                                        {
                                            // PP documents have a single template with no flags
                                            // and no parameters.
                                            _invoiceDocument = new BindingSource(typeof(InvoiceDocumentPPView), "");
                                            _invoiceDocument.DataSource = Entity;
                                            _drugItemBindingSource = new BindingSource(typeof(DocumentDrugs), "");
                                            ICondition iCondition2 = new Condition("_documentId", Comparison.Equal,(Entity as InvoiceDocumentPPView).Id);
                                            _drugItemBindingSource.DataSource = Directory<DocumentDrugs>.Get(Proxy.Instance, iCondition2);
                                            TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\Torg12PP.rdlc";
                                            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_DocumentDrugs", _drugItemBindingSource));
                                            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_InvoiceDocumentPPView", _invoiceDocument));
                                        }
                                        else
                                            if (Entity.GetType() == typeof(InvoiceDocumentWCView))
                                            {
                                                _invoiceDocument = new BindingSource(typeof(InvoiceDocumentWCView), "");
                                                _invoiceDocument.DataSource = Entity;
                                                _drugItemBindingSource = new BindingSource(typeof(DocumentDrugs), "");
                                                ICondition iCondition2 = new Condition("_documentId", Comparison.Equal,
                                                    (Entity as InvoiceDocumentWCView).Id);
                                                _drugItemBindingSource.DataSource = Directory<DocumentDrugs>.Get(Proxy.Instance, iCondition2);

                                                // For WC, IsSurplus gives InvoiceFWC and IsInvoice
                                                // alone gives WCLetter. Only with both false are the
                                                // count and sum words computed for TorgWC.
                                                if (_isSurplus)
                                                    TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\InvoiceFWC.rdlc";
                                                else
                                                    if (_isInvoice)
                                                        TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\WCLetter.rdlc";
                                                    else
                                                    {
                                                        // The line count is spelled in feminine forms here,
                                                        // unlike the masculine Row_count in
                                                        // SetTotalsInWords. Example: three lines give
                                                        // NumberToString(3, Female). Roubles and kopecks go
                                                        // as separate parameters, sumRub and sumCop, without
                                                        // unit words.
                                                        string rows = NumberToRussianString.NumberToString(((List<DocumentDrugs>)_drugItemBindingSource.DataSource).Count, NumberToRussianString.WordGender.Female);
                                                        decimal invoiceSum = 0;
                                                        foreach (DocumentDrugs item in (List<DocumentDrugs>)_drugItemBindingSource.DataSource)
                                                            invoiceSum += item.SumPrice;
                                                        Money mon = new Money((double)invoiceSum);
                                                        string highPart = NumberToRussianString.NumberToString(mon.High, NumberToRussianString.WordGender.Male);
                                                        string lowPart = NumberToRussianString.NumberToString(mon.Low, NumberToRussianString.WordGender.Female);

                                                        TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\TorgWC.rdlc";
                                                        List<ReportParameter> parameters = new List<ReportParameter>();
                                                        parameters.Add(new ReportParameter("positionCount", rows));
                                                        parameters.Add(new ReportParameter("sumRub", highPart));
                                                        parameters.Add(new ReportParameter("sumCop", lowPart));
                                                        TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(parameters);
                                                    }
                                                TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_DocumentDrugs", _drugItemBindingSource));
                                                TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_InvoiceDocumentWCView", _invoiceDocument));
                                            }
                                            else
                                                if (Entity.GetType() == typeof(InvoiceDocumentWHCUView))
                                                {
                                                    _invoiceDocument = new BindingSource(typeof(InvoiceDocumentWHCUView), "");
                                                    _invoiceDocument.DataSource = Entity;
                                                    _drugItemBindingSource = new BindingSource(typeof(DocumentDrugs), "");
                                                    ICondition iCondition2 = new Condition("_documentId", Comparison.Equal,
                                                        (Entity as InvoiceDocumentWHCUView).Id);
                                                    _drugItemBindingSource.DataSource =
                                                        Directory<DocumentDrugs>.Get(Proxy.Instance, iCondition2);

                                                    // There are three cases. Invoice only gives
                                                    // InvoiceWHCU, invoice and surplus together give
                                                    // HCUAct, and no invoice flag gives Torg12WHCU with
                                                    // totals in words, whatever _isSurplus is.
                                                    if (_isInvoice && !_isSurplus)
                                                        TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\InvoiceWHCU.rdlc";
                                                    else
                                                        if (_isInvoice && _isSurplus)
                                                        {
                                                            TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\HCUAct.rdlc";
                                                            // The act settings are fetched with no condition,
                                                            // and the first record supplies the signature
                                                            // fields. If none is stored, [0] throws and the
                                                            // whole report is reported as failed.
                                                            var parameterszzz = Directory<HCUActParameters>.Get(Proxy.Instance, null);
                                                            var parameters = parameterszzz[0];

                                                            // Only users holding this action get the editable
                                                            // panel, bound to the fetched record. Its
                                                            // SearchBegin calls ParameterReportRefresh; other
                                                            // users see the stored values with no way to change
                                                            // them here.
                                                            if (User.Instance.Actions.Contains(ActionCode.AllowSettingHCUActSignature))
                                                            {
                                                                var searchPanel = new HCUActParametersPanel();
                                                                searchPanel.BindingSource.DataSource = parameters;
                                                                TypedView.JournalSearch = searchPanel;
                                                                TypedView.JournalSearch.SearchBegin += ParameterReportRefresh;
                                                            }
                                                            List<ReportParameter> reportParameters = new List<ReportParameter>();
                                                            // The third argument true marks each of the four
                                                            // parameters as visible in the viewer's parameter
                                                            // area.
                                                            reportParameters.Add(new ReportParameter("documentParameter", parameters.Document, true));
                                                            reportParameters.Add(new ReportParameter("contractorParameter", parameters.Contractor, true));
                                                            reportParameters.Add(new ReportParameter("fioParameter", parameters.FIO, true));
                                                            reportParameters.Add(new ReportParameter("positionParameter", parameters.Position, true));
                                                            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(reportParameters);

                                                        }
                                                        else
                                                            SetTotalsInWords("Reports\\Torg12Report\\Torg12WHCU.rdlc");
                                                    TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_DocumentDrugs", _drugItemBindingSource));
                                                    TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_InvoiceDocumentWHCUView", _invoiceDocument));
                                                }
                                                else
                                                    if (Entity.GetType() == typeof(InvoiceDocumentPHCUView))
                                                    {
                                                        // The pharmacy-to-unit move prints its Torg-12 note like the WHCU one.
                                                        _invoiceDocument = new BindingSource(typeof(InvoiceDocumentPHCUView), "");
                                                        _invoiceDocument.DataSource = Entity;
                                                        _drugItemBindingSource = new BindingSource(typeof(DocumentDrugs), "");
                                                        _drugItemBindingSource.DataSource = Directory<DocumentDrugs>.Get(Proxy.Instance,
                                                            new Condition("_documentId", Comparison.Equal, (Entity as InvoiceDocumentPHCUView).Id));
                                                        // SetTotalsInWords reads _drugItemBindingSource, so
                                                        // the DocumentDrugs list must be assigned on the
                                                        // line before, as it is here.
                                                        SetTotalsInWords("Reports\\Torg12Report\\Torg12PHCU.rdlc");
                                                        TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_DocumentDrugs", _drugItemBindingSource));
                                                        TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_InvoiceDocumentPHCUView", _invoiceDocument));
                                                    }
                    // This runs after whichever branch matched. For a type with no branch in this
                    // method, such as WriteOffInvoiceView, this call set no template or data
                    // source.
                    TypedView.EntityReportViewer.RefreshReport();
                }
                else // Для позиций со складских остатков
                {
                    // Each WarehouseDrugs entry yields one InvoiceCWDrugItem found by
                    // "_invoicePositionId". The first match is cloned and the clone is tagged with
                    // the warehouse division name, so the item returned by Get is not the object
                    // that gets modified.
                    _drugItemBindingSource = new BindingSource(typeof(InvoiceCWDrugItem), "");
                    List<InvoiceCWDrugItem> tmp = new List<InvoiceCWDrugItem>();
                    foreach (WarehouseDrugs w in DrugsList)
                    {
                        // A position with no match makes [0] throw, and the whole card fails
                        // through the catch. A position listed twice in DrugsList gives two
                        // identical rows.
                        InvoiceCWDrugItem ic = (InvoiceCWDrugItem)Directory<InvoiceCWDrugItem>.Get(
                            Proxy.Instance,
                            new Condition("_invoicePositionId", Comparison.Equal, w.InvoicePositionId))[0].Clone();
                        ic.WarehouseDivision = w.WarehouseDivisionName; 
                        tmp.Add(ic);
                    }
                    _drugItemBindingSource.DataSource = tmp;

                    // No header dataset is bound on this path; both card templates read only the
                    // item dataset.
                    if (BigCard)
                        TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\BigStillageCard.rdlc";
                    else
                        TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\StillageCard.rdlc";
                    TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_InvoiceCWDrugItem", _drugItemBindingSource));
                    TypedView.EntityReportViewer.RefreshReport();
                }
            }
            catch (Exception ex)
            {
                OnException(new ProgramLogicException("Невозможно отобразить отчет. Отчет либо недоступен, либо ошибка в привязке данных.\r\n" + ex.Message));
            }
        }

        /// <summary>
        /// Gives the viewer a Torg-12 template that prints the invoice total and the line count in
        /// words. The sum is split into roubles and kopecks and each part is spelled separately:
        /// roubles use masculine and kopecks feminine word forms, to agree with "руб." and "коп.".
        /// The decimal goes through double to fit the Money constructor. The line count is spelled
        /// out in masculine form; an empty document gives the word for zero, not an error.
        /// </summary>
        private void SetTotalsInWords(string reportPath)
        {
            decimal invoiceSum = 0;
            foreach (DocumentDrugs item in (List<DocumentDrugs>)_drugItemBindingSource.DataSource)
                invoiceSum += item.SumPrice;
            Money mon = new Money((double)invoiceSum);
            string highPart = NumberToRussianString.NumberToString(mon.High, NumberToRussianString.WordGender.Male);
            string lowPart = NumberToRussianString.NumberToString(mon.Low, NumberToRussianString.WordGender.Female);

            // The template is set before SetParameters so that Sum_text and Row_count are checked
            // against the template passed in by the caller.
            TypedView.EntityReportViewer.ReportPath = reportPath;
            List<ReportParameter> parameters = new List<ReportParameter>();
            parameters.Add(new ReportParameter("Sum_text", highPart + " руб. " + lowPart + " коп."));
            // Count is the number of item lines, not quantities. Example: two lines of ten packs
            // each give the words for 2.
            string rows = NumberToRussianString.NumberToString(((List<DocumentDrugs>)_drugItemBindingSource.DataSource).Count, NumberToRussianString.WordGender.Male);
            parameters.Add(new ReportParameter("Row_count", rows));
            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(parameters);
        }

        /// <summary>
        /// Raised by the HCU act panel's SearchBegin. The args must be SearchEventExtArgs, or the
        /// cast throws; the keys "document", "contractor", "fio" and "position" carry the values
        /// entered in the panel.
        /// </summary>
        private void ParameterReportRefresh(SearchEventArgs args)
        {
            var thisArgs = (SearchEventExtArgs)args;

            List<ReportParameter> reportParameters = new List<ReportParameter>();
            reportParameters.Add(new ReportParameter("documentParameter", (string)thisArgs.Args["document"], true));
            reportParameters.Add(new ReportParameter("contractorParameter", (string)thisArgs.Args["contractor"], true));
            reportParameters.Add(new ReportParameter("fioParameter", (string)thisArgs.Args["fio"], true));
            reportParameters.Add(new ReportParameter("positionParameter", (string)thisArgs.Args["position"], true));
            // The viewer shows the new values first; they are stored only afterwards, below.
            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(reportParameters);
            TypedView.EntityReportViewer.RefreshReport();

            // A new HCUActParameters object is built from the panel values instead of reusing the
            // record bound to the panel. With DataProxy set, Save stores it. Save is not inside a
            // try, so a failure propagates to whatever raised SearchBegin, after the report
            // already shows the new values.
            HCUActParameters bo = new HCUActParameters()
            {
                Document = (string)thisArgs.Args["document"],
                Contractor = (string)thisArgs.Args["contractor"],
                FIO = (string)thisArgs.Args["fio"],
                Position = (string)thisArgs.Args["position"]
            };
            bo.DataProxy = Proxy.Instance;
            bo.Save();            
        }
    }
}
