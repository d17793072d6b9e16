/*
 * Drives each directory screen of the Справочники group through its work item: a row is added on
 * the screen's grid, filled, saved with the save button, and the rows the screen reloads are
 * checked. The constructor signs in and installs a RecordingApplication. Its Message holds what
 * the screen reported, so an assertion that Message is null means the save was accepted. Rows the
 * tests create carry Tag so they can be found among rows kept from earlier runs. Each step that
 * makes a screen load is followed by WaitFor on a change of BindingData.DataSource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using Xunit;

using static Client.Tests.Ui;

namespace Client.Tests
{
    /// <summary>
    /// The directory screens of the Справочники group, driven through their work items against the
    /// stand-in service.
    /// </summary>
    public class DirectoriesTests
    {
        /// <summary>
        /// A new instance for every test, because xUnit builds the class once per Fact. Message
        /// therefore starts null and holds only the current test's reports.
        /// </summary>
        private readonly RecordingApplication _application = new RecordingApplication();

        /// <summary>
        /// Cached directories outlive the service on disk, so the records a test looks for are
        /// told apart by this mark.
        /// </summary>
        private static readonly string Tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// The sign-in comes first, so every work item a test builds runs as admin and reports to
        /// _application.
        /// </summary>
        public DirectoriesTests()
        {
            SignIn("admin", "admin");
            SmartApplication.Instance = _application;
        }

        /// <summary>
        /// Waits for the screen's rows, adds a row filled by fill, saves, and returns the rows the
        /// screen shows after its reload.
        /// </summary>
        private static List<T> AddAndSave<T>(DirectoryGridPanel<T> view, Action<T> fill) where T : class
        {
            // The first load is awaited only by type. Its list reference is kept so the reload
            // after saving can be detected by the reference changing.
            WaitFor(() => view.BindingData.DataSource is List<T>);
            object loaded = view.BindingData.DataSource;
            // The added row becomes Current, so fill edits the new entity in place before the save
            // sends it.
            Click(view, "_addButton");
            fill((T)view.BindingData.Current);
            Click(view, "_saveButton");
            // This holds only once a new list replaces the one loaded above, that is, after the
            // save's reload.
            WaitFor(() => view.BindingData.DataSource != loaded);
            return (List<T>)view.BindingData.DataSource;
        }

        /// <summary>
        /// This overload is for tests that start from a work item. Its View must be a
        /// DirectoryGridPanel&lt;T&gt;, or the cast throws InvalidCastException.
        /// </summary>
        private static List<T> AddAndSave<T>(WorkItem workItem, Action<T> fill) where T : class
        {
            return AddAndSave((DirectoryGridPanel<T>)workItem.View, fill);
        }

        [Fact]
        public void DiseaseDirectory_FindsSavedDiseaseByCodeOrName()
        {
            // The initial list is fetched by pressing search and then awaited by its type before a
            // row can be added.
            DiseaseDirectoryPanel view = (DiseaseDirectoryPanel)new DiseaseDirectoryWorkItem().View;
            Click(view, "_searchButton");
            WaitFor(() => view.BindingData.DataSource is List<Disease>);
            Click(view, "_addButton");
            // The entity is kept before saving so its Id can be checked afterwards. A non-null Id
            // shows the save assigned its key.
            Disease disease = (Disease)view.BindingData.Current;
            disease.Code = Tag;
            disease.Name = "Бронхиальная астма " + Tag;
            Click(view, "_saveButton");
            Assert.Null(_application.Message);
            Assert.NotNull(disease.Id);

            // The first search uses a five-character prefix of the code; for a Tag of "0f3a9c21"
            // that is "0f3a9". The second uses a name fragment. Each must return exactly the one
            // row coded Tag.
            foreach (string text in new[] { Tag.Substring(0, 5), "астма " + Tag })
            {
                view.Controls.Find("_searchTextBox", true).Single().Text = text;
                // The shown list is kept so the wait ends only when the search result replaces it.
                object shown = view.BindingData.DataSource;
                Click(view, "_searchButton");
                WaitFor(() => view.BindingData.DataSource != shown);
                Assert.Equal(new[] { Tag }, ((List<Disease>)view.BindingData.DataSource).Select(d => d.Code));
            }
        }

        [Fact]
        public void DiseaseDirectory_NarrowerSearchFromTheLastRow_ShowsItsRows()
        {
            // The panel is put on a shown form. A control's Visible reads false while its parent
            // is not shown, so only on a shown form does the progress panel's Visible report
            // whether the search is still running.
            using (Form form = new Form())
            {
                DiseaseDirectoryPanel view = (DiseaseDirectoryPanel)new DiseaseDirectoryWorkItem().View;
                form.Controls.Add(view);
                form.Show();
                Click(view, "_searchButton");
                WaitFor(() => view.BindingData.DataSource is List<Disease>);
                // Both rows are added before a single save, so the current row at the end is the
                // last one added.
                foreach (string code in new[] { Tag + "1", Tag + "2" })
                {
                    Click(view, "_addButton");
                    ((Disease)view.BindingData.Current).Code = code;
                    ((Disease)view.BindingData.Current).Name = code;
                }
                Click(view, "_saveButton");
                view.Controls.Find("_searchTextBox", true).Single().Text = Tag + "1";
                Click(view, "_searchButton");
                // The wait ends when the progress panel hides rather than on a new DataSource, so
                // the assertion reads the rows left after the search has finished.
                WaitFor(() => !view.Controls.Find("_progressPanel", true).Single().Visible);
                // Searching Tag+"1" must not also return the Tag+"2" row saved with it.
                Assert.Equal(new[] { Tag + "1" }, ((List<Disease>)view.BindingData.DataSource).Select(d => d.Code));
            }
        }

        [Fact]
        public void DosageFormJournal_ShowsSavedRow()
        {
            // Contains is used rather than equality because the reloaded directory also holds rows
            // from earlier runs.
            Assert.Contains("таблетки", AddAndSave<DosageForm>(new DosageFormJournalWorkItem(), f => f.Name = "таблетки").Select(f => f.Name));
        }

        [Fact]
        public void MeasureUnitJournal_ShowsSavedRow()
        {
            Assert.Contains("мл", AddAndSave<MeasureUnit>(new MeasureUnitJournalWorkItem(), u => u.Name = "мл").Select(u => u.Name));
        }

        [Fact]
        public void PackingNameJournal_ShowsSavedRow()
        {
            Assert.Contains("блистер", AddAndSave<PackingName>(new PackingNameJournalWorkItem(), p => p.Name = "блистер").Select(p => p.Name));
        }

        [Fact]
        public void PharmacologicalGroupJournal_ShowsSavedRow()
        {
            Assert.Contains("Анальгетики", AddAndSave<PharmacologicalGroup>(new PharmacologicalGroupJournalWorkItem(), g => g.Name = "Анальгетики").Select(g => g.Name));
        }

        [Fact]
        public void PharmacologicalGroup665Journal_ShowsSavedRow()
        {
            // Number is checked together with Name, so both columns must survive the save and
            // reload.
            List<PharmacologicalGroup665> rows = AddAndSave<PharmacologicalGroup665>(new PharmacologicalGroup665JournalWorkItem(), g => { g.Number = 7; g.Name = "Гормоны"; });
            Assert.Contains(rows, g => g.Number == 7 && g.Name == "Гормоны");
        }

        [Fact]
        public void PurchaseTypeJournal_ShowsSavedRow()
        {
            List<PurchaseType> rows = AddAndSave<PurchaseType>(new PurchaseTypeJournalWorkItem(), t => { t.Name = "Аукцион"; t.MaxPrice = 500000; });
            // Id > 0 checks that the reloaded row carries the key issued on save.
            Assert.Contains(rows, t => t.Name == "Аукцион" && t.MaxPrice == 500000 && t.Id > 0);
        }

        [Fact]
        public void BenefitCategoryJournal_ShowsSavedRow()
        {
            // BenefitCategory is keyed by a Guid, so the saved row is recognised by an Id other
            // than Guid.Empty.
            List<BenefitCategory> rows = AddAndSave<BenefitCategory>(new BenefitCategoryJournalWorkItem(), c => { c.Code = "010"; c.Name = "Инвалиды войны"; c.CategoryType = "Федеральная"; c.PayPercent = 1; });
            Assert.Contains(rows, c => c.Code == "010" && c.Id != Guid.Empty);
        }

        [Fact]
        public void UnnamedRowIsReportedAndKeptUntilNamed()
        {
            MeasureUnitJournalWorkItem workItem = new MeasureUnitJournalWorkItem();
            DirectoryGridPanel<MeasureUnit> view = (DirectoryGridPanel<MeasureUnit>)workItem.View;
            WaitFor(() => view.BindingData.DataSource is List<MeasureUnit>);
            Click(view, "_addButton");
            MeasureUnit unit = (MeasureUnit)view.BindingData.Current;
            // The save is made with the new row unnamed. Nothing is awaited here because the
            // refusal is expected without a reload.
            Click(view, "_saveButton");
            // The message is compared exactly: a header line, Environment.NewLine, then one line
            // per reason, here only the missing name.
            Assert.Equal("Невозможно выполнить операцию по следующим причинам:" + Environment.NewLine + "Не задано наименование", _application.Message);

            // The same entity is still on the screen after the refusal. Naming it and saving
            // again, then finding it in the reload, shows it was kept rather than dropped.
            object shown = view.BindingData.DataSource;
            unit.Name = "флакон 10 мл";
            Click(view, "_saveButton");
            WaitFor(() => view.BindingData.DataSource != shown);
            Assert.Contains("флакон 10 мл", ((List<MeasureUnit>)view.BindingData.DataSource).Select(u => u.Name));
        }

        [Fact]
        public void DeletedRowLeavesTheDirectory_NewRowDeletedBeforeSavingIsNotSent()
        {
            PackingNameJournalWorkItem workItem = new PackingNameJournalWorkItem();
            DirectoryGridPanel<PackingName> view = (DirectoryGridPanel<PackingName>)workItem.View;
            // The view is passed rather than the work item, so the deletion below acts on the same
            // screen that saved the row.
            AddAndSave<PackingName>(view, p => p.Name = "коробка " + Tag);
            // Position is set by locating the tagged row in the reloaded list, since other rows
            // may sit anywhere before it.
            view.BindingData.Position = view.BindingData.IndexOf(((List<PackingName>)view.BindingData.DataSource).Single(p => p.Name == "коробка " + Tag));
            Click(view, "_deleteButton");
            // An unnamed new row would fail to save, but it is deleted before saving.
            Click(view, "_addButton");
            // Current is the row just added, so this delete removes it and not another row.
            Click(view, "_deleteButton");

            object shown = view.BindingData.DataSource;
            // One save sends the earlier deletion. A null Message shows the removed unnamed row
            // was not checked for a name.
            Click(view, "_saveButton");
            WaitFor(() => view.BindingData.DataSource != shown);
            Assert.Null(_application.Message);
            Assert.DoesNotContain("коробка " + Tag, ((List<PackingName>)view.BindingData.DataSource).Select(p => p.Name));
        }
    }
}
