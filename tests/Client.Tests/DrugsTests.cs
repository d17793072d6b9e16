/*
 * Drives the organization, certificate, drug-name, drug, group and product-card screens through
 * their work items. Each test builds a work item, casts its View to the panel type and waits until
 * the panel's BindingData or a binding source holds the expected type. It then edits the bound
 * entity or the panel's editors, clicks buttons by control name, and checks the recorded Message
 * and the data read back through Directory<T>.Get or a journal. The constructor signs in and
 * installs this test's RecordingApplication as SmartApplication.Instance. Tests that save entities
 * directly call the matching Directory<T>.ClearCache before a screen lists them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving;
using Xunit;

using static Client.Tests.Ui;

namespace Client.Tests
{
    /// <summary>
    /// The drug, organization and certificate screens, driven through their work items against the
    /// stand-in service.
    /// </summary>
    public class DrugsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own recorder. Its
        /// Message holds the refusals the screens report, and a null Message after a save is taken
        /// as success.
        /// </summary>
        private readonly RecordingApplication _application = new RecordingApplication();

        /// <summary>
        /// Eight hex characters of a new Guid, shared by all tests of one run because the field is
        /// static. It keeps names and numbers distinct from rows saved in earlier runs. The tests
        /// take different five-character slices of it as organization codes.
        /// </summary>
        private static readonly string Tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        public DrugsTests()
        {
            SignIn("admin", "admin");
            // Routes the screens' messages to this test's recorder; the assertions on
            // _application.Message read them from here.
            SmartApplication.Instance = _application;
        }

        /// <summary>
        /// A card saved without a name is refused; with a name it is saved and the journal finds it
        /// by part of the name, with the name of its kind.
        /// </summary>
        [Fact]
        public void OrganizationCard_SavedOrganizationIsFoundInJournal()
        {
            // A work item built without arguments gives a new organization. The cast of DataSource
            // only follows the wait until it holds an Organization.
            OrganizationPanel card = (OrganizationPanel)new OrganizationWorkItem().View;
            WaitFor(() => card.BindingData.DataSource is Organization);
            Organization organization = (Organization)card.BindingData.DataSource;
            organization.OrganizationType = OrganizationType.Vendor;
            // This first save has a kind but no FullName. The expected result is the name-required
            // text in Message and a null Id, so nothing was stored.
            Click(card, "_saveButton");
            Assert.Contains("Необходимо название организации.", _application.Message);
            Assert.Null(organization.Id);

            // Message is reset so the next check sees only what the second save reports. Passing
            // Message as the assert's text shows the refusal if one appears.
            _application.Message = null;
            organization.FullName = "Фармпоставка " + Tag;
            organization.Code = Tag.Substring(0, 5);
            Click(card, "_saveButton");
            Assert.True(_application.Message == null, _application.Message);
            Assert.NotNull(organization.Id);

            JournalPanel journal = (JournalPanel)new OrganizationJournalWorkItem().View;
            // The filter is only part of the saved FullName, so the journal must match on a part
            // of the name. Tag keeps the result to the one row Single expects.
            journal.Controls.Find("_nameTextEdit", true).Single().Text = "поставка " + Tag;
            Click(journal, "_searchButton");
            WaitFor(() => journal.DataSource is List<OrganizationView>);
            OrganizationView row = ((List<OrganizationView>)journal.DataSource).Single();
            Assert.Equal(organization.Id, row.Id);
            // The row's OrganizationType is text, the display name of the Vendor kind, not the
            // enum value.
            Assert.Equal("Поставщик", row.OrganizationType);
        }

        /// <summary>
        /// The card's address fields fill the legal and the postal address: saved, they show in the
        /// journal's address columns and come back in the card reopened from its row, where an edit
        /// of an address stays unsaved.
        /// </summary>
        [Fact]
        public void OrganizationCard_AddressesAreSavedAndReopened()
        {
            // The cards are placed on a shown form before text is typed into their editors.
            // Disposing the form at the end of the using block also disposes the cards added to
            // it.
            using (Form form = new Form())
            {
                OrganizationPanel card = (OrganizationPanel)new OrganizationWorkItem(OrganizationType.Vendor).View;
                form.Controls.Add(card);
                form.Show();
                WaitFor(() => card.BindingData.DataSource is Organization);
                // Values go through the editors' Text rather than the entity, so the test covers
                // the binding: the city goes to the legal address and the street to the postal
                // address.
                card.Controls.Find("_fullNameTextEdit", true).Single().Text = "Адресат " + Tag;
                card.Controls.Find("_codeTextEdit", true).Single().Text = Tag.Substring(3, 5);
                card.Controls.Find("_legalCityTextEdit", true).Single().Text = "Томск";
                card.Controls.Find("_postalStreetTextEdit", true).Single().Text = "Ленина";
                Click(card, "_saveButton");
                Assert.True(_application.Message == null, _application.Message);

                JournalPanel journal = (JournalPanel)new OrganizationJournalWorkItem().View;
                journal.Controls.Find("_nameTextEdit", true).Single().Text = "Адресат " + Tag;
                Click(journal, "_searchButton");
                WaitFor(() => journal.DataSource is List<OrganizationView>);
                OrganizationView row = ((List<OrganizationView>)journal.DataSource).Single();
                // Only a city and a street were typed, so each journal column holds just that one
                // part of its address.
                Assert.Equal(new[] { "Томск", "Ленина" }, new[] { row.LegalAddress, row.PostalAddress });

                // Built from the journal row, the work item loads the stored organization. It is
                // added to the same form, and its street editor must show the saved value.
                OrganizationPanel reopened = (OrganizationPanel)new OrganizationWorkItem(row).View;
                form.Controls.Add(reopened);
                WaitFor(() => reopened.BindingData.DataSource is Organization);
                Assert.Equal("Ленина", reopened.Controls.Find("_postalStreetTextEdit", true).Single().Text);

                // An edit of the reopened address stays unsaved when the address is read again.
                Organization organization = (Organization)reopened.BindingData.DataSource;
                organization.LegalAddress.City = "Северск";
                Assert.False(organization.LegalAddress.Saved);
            }
        }

        /// <summary>
        /// An MNN without a name is refused; a saved MNN is offered to a new trade name, which is
        /// saved pointing at it.
        /// </summary>
        [Fact]
        public void DrugNameCard_TradeNamePointsAtSavedMnn()
        {
            DrugNamePanel mnnCard = (DrugNamePanel)new DrugNameWorkItem(true).View;
            WaitFor(() => mnnCard.BindingData.DataSource is DrugName);
            DrugName mnn = (DrugName)mnnCard.BindingData.DataSource;
            // Only the Latin name is set, so the save is refused for the missing Name.
            mnn.LatinName = "Paracetamolum";
            Click(mnnCard, "_saveButton");
            Assert.Contains("Необходимо указать наименование", _application.Message);

            _application.Message = null;
            mnn.Name = "Парацетамол " + Tag;
            Click(mnnCard, "_saveButton");
            Assert.True(_application.Message == null, _application.Message);

            DrugNamePanel card = (DrugNamePanel)new DrugNameWorkItem(false).View;
            WaitFor(() => card.BindingData.DataSource is DrugName);
            // The new trade-name card must already offer the MNN saved above, checked by Id in
            // DrugNameBindingSource before the card is filled.
            Assert.Contains(mnn.Id, ((List<DrugName>)card.DrugNameBindingSource.DataSource).Select(n => n.Id));
            DrugName name = (DrugName)card.BindingData.DataSource;
            name.Name = "Панадол " + Tag;
            name.LatinName = "Panadol";
            // The trade name refers to the MNN by Id, and a non-null Id after the save shows the
            // reference was accepted.
            name.MnnId = mnn.Id;
            Click(card, "_saveButton");
            Assert.True(_application.Message == null, _application.Message);
            Assert.NotNull(name.Id);
        }

        /// <summary>
        /// A declaration without its registering body is refused; with the body picked from the
        /// card's list it is saved, and the journal finds it by part of its number with the body's name.
        /// </summary>
        [Fact]
        public void CertificateCard_SavedCertificateIsFoundInJournal()
        {
            // The registering body is saved through the entity itself, with the
            // RegisterOrganization kind, before the certificate card is built.
            Organization body = new Organization(Proxy.Instance) { FullName = "Росздравнадзор " + Tag, Code = Tag.Substring(3, 5), OrganizationType = OrganizationType.RegisterOrganization };
            body.Save();

            CertificatePanel card = (CertificatePanel)new CertificateWorkItem().View;
            WaitFor(() => card.BindingData.DataSource is Certificate);
            // The card's list must contain the body. Ids are compared as Guid? because body.Id is
            // nullable.
            Assert.Contains(body.Id, ((List<OrganizationView>)card.OrganizationViewBindingSource.DataSource).Select(o => (Guid?)o.Id));
            Certificate certificate = (Certificate)card.BindingData.DataSource;
            certificate.Number = "РОСС " + Tag;
            // Only Number is set, so the save is refused for the missing registering body and Id
            // stays null.
            Click(card, "_saveButton");
            Assert.Contains("Необходимо указать орган регистрации", _application.Message);
            Assert.Null(certificate.Id);

            _application.Message = null;
            certificate.RegisterOrganizationId = body.Id;
            Click(card, "_saveButton");
            Assert.True(_application.Message == null, _application.Message);
            Assert.NotNull(certificate.Id);

            JournalPanel journal = (JournalPanel)new CertificateJournalWorkItem().View;
            // Only Tag, a part of the saved number, is typed as the number filter.
            journal.Controls.Find("_numberTextEdit", true).Single().Text = Tag;
            Click(journal, "_searchButton");
            WaitFor(() => journal.DataSource is List<CertificateView>);
            CertificateView row = ((List<CertificateView>)journal.DataSource).Single();
            Assert.Equal(certificate.Id, row.Id);
            // The journal row carries the body's FullName, not only its Id.
            Assert.Equal(body.FullName, row.RegisterOrganizationName);
        }

        /// <summary>
        /// The trade-name directory lists a saved trade name and offers the saved MNN for its
        /// MNN column.
        /// </summary>
        [Fact]
        public void DrugDirectory_ListsSavedTradeNameAndMnn()
        {
            // Both names are saved directly, the trade name pointing at the MNN by Id. Clearing
            // the DrugName cache comes after both saves.
            DrugName mnn = new DrugName(Proxy.Instance) { Name = "Ибупрофен " + Tag, LatinName = "Ibuprofenum", IsMnn = true };
            mnn.Save(Proxy.Instance);
            DrugName name = new DrugName(Proxy.Instance) { Name = "Нурофен " + Tag, LatinName = "Nurofen", MnnId = mnn.Id };
            name.Save(Proxy.Instance);
            Directory<DrugName>.ClearCache();

            DrugDirectoryPanel directory = (DrugDirectoryPanel)new DrugDirectoryWorkItem(false).View;
            WaitFor(() => directory.BindingData.DataSource is List<DrugName>);
            // The directory's main list holds the trade name but not the MNN, while
            // DrugGlobalBindingSource holds the MNN. The two kinds go to separate sources.
            Assert.Contains(name.Id, ((List<DrugName>)directory.BindingData.DataSource).Select(n => n.Id));
            Assert.DoesNotContain(mnn.Id, ((List<DrugName>)directory.BindingData.DataSource).Select(n => n.Id));
            Assert.Contains(mnn.Id, ((List<DrugName>)directory.DrugGlobalBindingSource.DataSource).Select(n => n.Id));
        }

        /// <summary>
        /// A drug with packing 0 is refused; with its name composed from the card's fields it is
        /// saved, and the drug view shows it with its packing name, the Latin name of its trade name
        /// and its producer's name.
        /// </summary>
        [Fact]
        public void DrugCard_SavedDrugIsShownInDrugView()
        {
            // Each part is saved and its directory cache is cleared: the trade name with its MNN,
            // the packing name and a Producer organization.
            DrugName mnn = new DrugName(Proxy.Instance) { Name = "Ацетилсалициловая кислота " + Tag, LatinName = "Acidum acetylsalicylicum", IsMnn = true };
            mnn.Save(Proxy.Instance);
            DrugName name = new DrugName(Proxy.Instance) { Name = "Аспирин " + Tag, LatinName = "Aspirin", MnnId = mnn.Id };
            name.Save(Proxy.Instance);
            Directory<DrugName>.ClearCache();
            PackingName packing = new PackingName(Proxy.Instance) { Name = "блистер " + Tag };
            packing.Save();
            Directory<PackingName>.ClearCache();
            Organization producer = new Organization(Proxy.Instance) { FullName = "Байер " + Tag, Code = Tag.Substring(1, 5), OrganizationType = OrganizationType.Producer };
            producer.Save();
            Directory<Organization>.ClearCache();

            DrugPanel card = (DrugPanel)new DrugWorkItem().View;
            WaitFor(() => card.BindingData.DataSource is DrugDirectory);
            DrugDirectory drug = (DrugDirectory)card.BindingData.DataSource;
            // Id.Value throws if the save left the trade name's Id null.
            drug.NameId = name.Id.Value;
            drug.ProducerId = producer.Id;
            drug.Dosage = "500 мг";
            drug.PackingNameId = packing.Id;
            // Packing 0 is the refused case. Compose runs before save in both attempts.
            drug.Packing = 0;
            Click(card, "_composeButton");
            Click(card, "_saveButton");
            Assert.Contains("Фасовка должна быть больше 0", _application.Message);
            Assert.Null(drug.Id);

            _application.Message = null;
            drug.Packing = 10;
            Click(card, "_composeButton");
            // The composed name is the trade name, the dosage, then № with the packing count: with
            // dosage 500 мг and Packing 10 it ends in 500 мг №10.
            Assert.Equal("Аспирин " + Tag + " 500 мг №10", drug.Name);
            Click(card, "_saveButton");
            Assert.True(_application.Message == null, _application.Message);
            Assert.NotNull(drug.Id);

            // The stored drug is read back by an equality Condition on _id.
            DrugView view = Directory<DrugView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, drug.Id)).Single();
            Assert.Equal(drug.Name, view.Name);
            // The packing name comes back as MeasureUnit, the trade name's Latin name as LatinName
            // and the producer's FullName as Producer.
            Assert.Equal(packing.Name, view.MeasureUnit);
            Assert.Equal("Aspirin", view.LatinName);
            Assert.Equal(producer.FullName, view.Producer);
        }

        /// <summary>
        /// A drug card whose fields were typed in closes after its save without asking to save it
        /// again, and the drug view has the code typed in.
        /// </summary>
        [Fact]
        public void DrugCard_ClosesAfterSaveWithTheTypedCode()
        {
            // The work item is kept, not only its View, so Presenter.Closed can be subscribed to
            // before the save.
            DrugWorkItem workItem = new DrugWorkItem();
            DrugPanel card = (DrugPanel)workItem.View;
            bool asked = false, closed = false;
            workItem.Presenter.Closed += delegate { closed = true; };
            using (Form form = new Form())
            using (Timer dismiss = new Timer { Interval = 100 })
            {
                // Every 100 ms, each modal form open is closed and recorded in asked. After the
                // save, asked must stay false, meaning no dialog appeared.
                dismiss.Tick += delegate { foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { asked = true; modal.Close(); } };
                form.Controls.Add(card);
                form.Show();
                WaitFor(() => card.BindingData.DataSource is DrugDirectory);
                // Dosage is typed before compose; part count and code are typed after it, so the
                // save follows edits made after the last compose.
                card.Controls.Find("_dosageTextEdit", true).Single().Text = "5 мг";
                Click(card, "_composeButton");
                card.Controls.Find("_partCountTextEdit", true).Single().Text = "2";
                card.Controls.Find("_codeTextEdit", true).Single().Text = "4711";
                dismiss.Start();
                Click(card, "_saveButton");
            }
            Assert.True(_application.Message == null, _application.Message);
            Assert.False(asked);
            Assert.True(closed);
            DrugDirectory drug = (DrugDirectory)card.BindingData.DataSource;
            // The code was typed as text; the stored view must hold it as the number 4711 in
            // NumCode.
            Assert.Equal(4711, Directory<DrugView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, drug.Id)).Single().NumCode);
        }

        /// <summary>
        /// Erasing the packing keeps the drug's last valid packing; the packing typed again reaches it.
        /// </summary>
        [Fact]
        public void DrugCard_ErasedPackingKeepsLastValidValue()
        {
            DrugPanel card = (DrugPanel)new DrugWorkItem().View;
            using (Form form = new Form())
            {
                form.Controls.Add(card);
                form.Show();
                WaitFor(() => card.BindingData.DataSource is DrugDirectory);
                DrugDirectory drug = (DrugDirectory)card.BindingData.DataSource;
                // Packing reads 1 after the editor is emptied, so the empty text does not reach
                // the entity. The 20 typed next does reach it.
                Control packing = card.Controls.Find("_packingTextEdit", true).Single();
                packing.Text = "";
                Assert.Equal(1, drug.Packing);
                packing.Text = "20";
                Assert.Equal(20, drug.Packing);
            }
        }

        /// <summary>
        /// Two new drugs, each saved without a group, are two entries of the product card's drug list.
        /// </summary>
        [Fact]
        public void ProductRegCard_OffersEachNewDrugApart()
        {
            var ids = new List<int?>();
            foreach (string name in new[] { "Первое ", "Второе " })
            {
                // Neither drug gets a GroupId before it is saved.
                DrugDirectory drug = new DrugDirectory(Proxy.Instance) { Name = name + Tag, Dosage = "1 мг", PackingNameId = 1 };
                drug.Save();
                ids.Add(drug.Id);
            }
            Directory<DrugView>.ClearCache();

            ProductRegCardPanel card = (ProductRegCardPanel)new ProductRegCardWorkItem().View;
            // The list is checked only once the card is enabled and its drug source holds a
            // List<DrugView>.
            WaitFor(() => card.Enabled && card.DrugBindingSource.DataSource is List<DrugView>);
            var groups = ((List<DrugView>)card.DrugBindingSource.DataSource).Where(d => ids.Contains(d.Id)).Select(d => d.GroupId);
            // Two distinct GroupId values for the two drugs mean a missing group is not shared
            // between them.
            Assert.Equal(2, groups.Distinct().Count());
        }

        /// <summary>
        /// Saves an MNN, a dosage form and a packing name the group cards can offer.
        /// </summary>
        private static Tuple<DrugName, DosageForm, PackingName> SaveGroupParts()
        {
            // A fresh Guid slice, not Tag, names the MNN, so each call saves an MNN with its own
            // name even within one run. The form and packing names repeat across calls.
            DrugName mnn = new DrugName(Proxy.Instance) { Name = "Метформин " + Guid.NewGuid().ToString("N").Substring(0, 8), LatinName = "Metforminum", IsMnn = true };
            mnn.Save(Proxy.Instance);
            Directory<DrugName>.ClearCache();
            DosageForm form = new DosageForm(Proxy.Instance) { Name = "таблетки" };
            form.Save();
            Directory<DosageForm>.ClearCache();
            PackingName packing = new PackingName(Proxy.Instance) { Name = "упаковка" };
            packing.Save();
            Directory<PackingName>.ClearCache();
            // Item1 is the MNN, Item2 the dosage form and Item3 the packing name, as read by both
            // group tests.
            return Tuple.Create(mnn, form, packing);
        }

        /// <summary>
        /// A new MNN group without a dosage is refused; with its name composed from the card it is
        /// saved, and the stored group shows the names of its MNN, form and packing.
        /// </summary>
        [Fact]
        public void MnnGroupCard_SavedGroupCarriesNamesOfItsParts()
        {
            var parts = SaveGroupParts();
            MnnGroupPanel card = (MnnGroupPanel)new MnnGroupWorkItem().View;
            WaitFor(() => card.BindingData.DataSource is DrugGroup);
            DrugGroup group = (DrugGroup)card.BindingData.DataSource;
            // The form and packing name go in by Id, with Packing 60. Dosage is left unset, so the
            // first save is refused with Id still null.
            group.MnnId = parts.Item1.Id;
            group.DosageFormID = parts.Item2.Id;
            group.MeasureUnitId = parts.Item3.Id;
            group.Packing = 60;
            Click(card, "_composeButton");
            Click(card, "_saveButton");
            Assert.Contains("Не задана дозировка", _application.Message);
            Assert.Null(group.Id);

            _application.Message = null;
            group.Dosage = "850 мг";
            Click(card, "_composeButton");
            // The composed group name is the MNN name, the form name, the dosage, then № with the
            // packing: 850 мг and 60 give its ending.
            Assert.Equal(parts.Item1.Name + " таблетки 850 мг №60", group.Name);
            Click(card, "_saveButton");
            Assert.True(_application.Message == null, _application.Message);

            // The stored group exposes its parts by name: MNN, DosageFormName, and MeasureUnit
            // from the packing name.
            DrugGroup stored = Directory<DrugGroup>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, group.Id)).Single();
            Assert.Equal(parts.Item1.Name, stored.MNN);
            Assert.Equal("таблетки", stored.DosageFormName);
            Assert.Equal("упаковка", stored.MeasureUnit);
        }

        /// <summary>
        /// The purchase drug-name directory finds a saved group by part of its name; a group
        /// marked deleted there and saved is no longer found.
        /// </summary>
        [Fact]
        public void DrugGroupDirectory_DeletedGroupIsNoLongerFound()
        {
            var parts = SaveGroupParts();
            // The group is saved directly with all its parts. Its name carries Tag, so the search
            // below matches only this group.
            DrugGroup group = new DrugGroup(Proxy.Instance) { Name = "Группа " + Tag, MnnId = parts.Item1.Id, DosageFormID = parts.Item2.Id,
                Dosage = "1 г", Packing = 10, MeasureUnitId = parts.Item3.Id };
            group.Save();
            Directory<DrugGroup>.ClearCache();

            DrugGroupDirectoryPanel directory = (DrugGroupDirectoryPanel)new DrugGroupDirectoryWorkItem().View;
            using (Form form = new Form())
            {
                form.Controls.Add(directory);
                form.Show();
                // The directory is placed on a shown form, and the search is typed only once it is
                // enabled.
                WaitFor(() => directory.Enabled);
                directory.Controls.Find("_nameTextEdit", true).Single().Text = "Группа " + Tag;
                Click(directory, "_searchButton");
                // The wait needs both the panel enabled and exactly one group in the result.
                WaitFor(() => directory.Enabled && ((List<DrugGroup>)directory.BindingData.DataSource).Count == 1);
                DataGridView grid = (DataGridView)directory.Controls.Find("_grid", true).Single();
                // The deletion mark is set through the first grid row's cell, not on the entity,
                // and the directory's save button stores it.
                grid.Rows[0].Cells["_deletedColumn"].Value = true;
                Click(directory, "_saveButton");
                Assert.True(_application.Message == null, _application.Message);

                Click(directory, "_searchButton");
                // The same search must then come back empty, so a group marked deleted is left out
                // of the results.
                WaitFor(() => directory.Enabled && ((List<DrugGroup>)directory.BindingData.DataSource).Count == 0);
            }
        }

        /// <summary>
        /// The product card offers saved drugs and warehouses; a refresh without a drug is
        /// refused, with the drug it lists the drug's incoming documents.
        /// </summary>
        [Fact]
        public void ProductRegCard_RefreshesForChosenDrug()
        {
            // GroupId 700 is the value later chosen in the card's fourth control.
            DrugDirectory drug = new DrugDirectory(Proxy.Instance) { Name = "Карточка " + Tag, Dosage = "1 мг", PackingNameId = 1, GroupId = 700 };
            drug.Save();
            // An incoming invoice dated today holds 6 units of the drug at price 10. Its number is
            // what the result row's DocumentText must start with.
            Proxy.Instance.SaveInvoiceCW(BenefitServer.EntityFields.Create<GALBERIX.DorroDex.Entities.Documents.InvoiceDocumentCW>("_docNumber", "К-700", "_docDate", DateTime.Today, "_warehouseDivisionId", 1, "_budget", (byte)1),
                new List<InvoiceCWDrugItem> { BenefitServer.EntityFields.Create<InvoiceCWDrugItem>("_drugId", drug.Id, "_count", 6m, "_drugPrice", 10m) }, User.Instance.UserId);
            Directory<DrugView>.ClearCache();
            Organization warehouse = new Organization(Proxy.Instance) { FullName = "Склад " + Tag, Code = Tag.Substring(2, 5), OrganizationType = OrganizationType.Warehouse };
            warehouse.Save();
            Directory<OrganizationView>.ClearCache();

            ProductRegCardPanel card = (ProductRegCardPanel)new ProductRegCardWorkItem().View;
            WaitFor(() => card.Enabled && card.DrugBindingSource.DataSource is List<DrugView>);
            Assert.Contains(drug.Id.Value, ((List<DrugView>)card.DrugBindingSource.DataSource).Select(d => d.Id));
            Assert.Contains(warehouse.Id.Value, ((List<OrganizationView>)card.OrganizationsBindingSource.DataSource).Select(o => o.Id));
            // A refresh with no drug chosen must set some Message; its text is not checked.
            Click(card, "_refreshButton");
            WaitFor(() => card.Enabled);
            Assert.NotNull(_application.Message);

            _application.Message = null;
            ((LookUpEdit)card.GetControls()[3]).EditValue = 700;
            Click(card, "_refreshButton");
            WaitFor(() => card.Enabled && card.PharmacyInputOutputViewBindingSource1.DataSource is List<InputOutputView>);
            Assert.True(_application.Message == null, _application.Message);
            // The DrugGroupList filter must hold exactly the chosen value 700.
            Assert.Equal(new List<object> { 700 }, card.Filters[CustomReportFilters.DrugGroupList]);
            // Of the result rows, the one whose DocumentText starts with the invoice number shows
            // InputCount 6, the invoice's count.
            Assert.Equal(6m, ((List<InputOutputView>)card.PharmacyInputOutputViewBindingSource1.DataSource).Single(d => d.DocumentText.StartsWith("К-700")).InputCount);
        }
    }
}
