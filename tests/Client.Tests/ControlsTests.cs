/*
 * Tests the client's shared controls and helpers one by one: work item identifiers, the tab
 * workspace, error reporting through WorkItemHelper.ShowErrors, the patient search panel, the
 * journal grid, grid printing and the patient picker. Small nested types supply what these need.
 * There is an entity whose key the test sets, a presenter that only raises Closed, and two work
 * item classes, one allowing a single instance and one allowing many. Show swaps in a
 * RecordingApplication around a single ShowErrors call and then restores the previous one, so each
 * error check reads what was recorded without a dialog. Tests that need real layout, focus or
 * popups put the control into a shown Form first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Windows.Forms;
using Client.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.ValidationErrors;
using Xunit;

namespace Client.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// Identifier is whatever Key holds, null until the test sets it. This lets a test give a
        /// work item an entity with or without a key.
        /// </summary>
        private class KeyedEntity : Entity
        {
            public object Key;

            public override object Identifier { get { return Key; } }
        }

        private class StubPresenter : IPresenter
        {
            public event ExceptionEventHandler HandleException;
            public event EventHandler Closed;
            public event EventHandler CaptionChanged;

            public IView View { get; set; }
            public Entity Entity { get; set; }
            public Type EntityType { get { return typeof(KeyedEntity); } }
            public string Caption { get { return ""; } }

            public void RefreshEntity(Entity entity, EntityAction action)
            {
            }

            /// <summary>
            /// Close raises Closed and always returns true, so whatever closes the work item
            /// through it is never refused.
            /// </summary>
            public bool Close()
            {
                if (Closed != null)
                    Closed(this, EventArgs.Empty);
                return true;
            }
        }

        [AllowMultiItems(false)]
        private class SingleItem : WorkItem
        {
            /// <summary>
            /// Without an entity no presenter is set; this is the case whose Identifier is checked
            /// against the bare type.
            /// </summary>
            public SingleItem(Entity entity)
            {
                if (entity != null)
                    Presenter = new StubPresenter { Entity = entity };
            }
        }

        [AllowMultiItems(true)]
        private class MultiItem : WorkItem
        {
            public MultiItem()
            {
                // Each MultiItem has a JournalPanel view, so its tab holds a real control with a
                // journal that can take focus.
                Presenter = new StubPresenter { Entity = new KeyedEntity { Key = 1 }, View = new JournalPanel() };
            }
        }

        /// <summary>
        /// Records what WorkItemHelper asks the application to show and report.
        /// </summary>
        private class RecordingApplication : SmartApplication
        {
            /// <summary>
            /// Message keeps the last text passed to ShowErrors, and Critical turns true once
            /// OnCriticalError is called. Neither shows anything on screen.
            /// </summary>
            public string Message;
            public bool Critical;

            public override void ShowErrors(WorkItem workItem, string message)
            {
                Message = message;
            }

            public override void OnCriticalError(Exception ex)
            {
                Critical = true;
            }
        }

        private static RecordingApplication Show(Exception ex)
        {
            // The previous instance is restored in finally, so a throwing ShowErrors does not
            // leave this recorder in place for later tests.
            SmartApplication previous = SmartApplication.Instance;
            RecordingApplication application = new RecordingApplication();
            SmartApplication.Instance = application;
            try
            {
                WorkItemHelper.ShowErrors(ex);
            }
            finally
            {
                SmartApplication.Instance = previous;
            }
            return application;
        }

        [Fact]
        public void Identifier_IsSetOnlyForSingleItemClasses()
        {
            // With a key, Identifier is the Type's text followed by the key, such as SingleItem's
            // full name then 42. Without a presenter it is the Type itself. A presenter whose
            // entity has a null key gives null, and a class marked to allow many items gives null
            // as well.
            Assert.Equal(typeof(SingleItem) + "42", new SingleItem(new KeyedEntity { Key = 42 }).Identifier);
            Assert.Equal(typeof(SingleItem), new SingleItem(null).Identifier);
            Assert.Null(new SingleItem(new KeyedEntity()).Identifier);
            Assert.Null(new MultiItem().Identifier);
        }

        [Fact]
        public void TabWorkspace_ClosingTheLastTabLeavesTheWindowOpenAndEmpty()
        {
            TabWorkspace workspace = new TabWorkspace();
            using (Form form = new Form())
            {
                form.Controls.Add(workspace.TabControl);
                form.Show();
                MultiItem first = new MultiItem(), second = new MultiItem();
                // Closing the later tab must select the earlier one. Closing that one, with focus
                // inside its journal, must then leave no tabs while the window stays visible.
                // DoEvents lets messages posted by the close run before the checks.
                workspace.ShowWorkItem(first);
                workspace.ShowWorkItem(second);
                second.Close();
                Assert.Same(first.View.Parent, workspace.TabControl.SelectedTab);
                form.ActiveControl = ((JournalPanel)first.View).Journal;
                first.Close();
                Application.DoEvents();
                Assert.Equal(0, workspace.TabControl.TabCount);
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void TabWorkspace_MenuClosesTheTabItWasOpenedOn()
        {
            TabWorkspace workspace = new TabWorkspace();
            TabControl tabs = workspace.TabControl;
            using (Form form = new Form())
            {
                form.Controls.Add(tabs);
                form.Show();
                MultiItem first = new MultiItem(), second = new MultiItem(), third = new MultiItem();
                workspace.ShowWorkItem(first);
                workspace.ShowWorkItem(second);
                workspace.ShowWorkItem(third);
                // The cursor is put at the centre of the second tab's header and the menu is
                // opened there. Its first item must close that tab, leaving the first and third
                // tabs, whose TabPage.Tag holds the work item.
                System.Drawing.Rectangle header = tabs.GetTabRect(1);
                Cursor.Position = tabs.PointToScreen(new System.Drawing.Point(header.X + header.Width / 2, header.Y + header.Height / 2));
                tabs.ContextMenuStrip.Show(tabs, tabs.PointToClient(Cursor.Position));
                tabs.ContextMenuStrip.Items[0].PerformClick();
                tabs.ContextMenuStrip.Close();
                Assert.Equal(new object[] { first, third }, tabs.TabPages.Cast<TabPage>().Select(p => p.Tag));
            }
        }

        [Fact]
        public void ShowErrors_ChoosesMessageByExceptionType()
        {
            // A business error is shown after a fixed lead line and a line break and is not
            // treated as critical; an unreachable endpoint gets its own short message.
            RecordingApplication business = Show(new BusinessLogicException("Нет остатка"));
            Assert.Equal("Невозможно выполнить операцию по следующим причинам:" + Environment.NewLine + "Нет остатка", business.Message);
            Assert.False(business.Critical);
            Assert.Equal("Сервер не найден", Show(new EndpointNotFoundException()).Message);
            // A transport failure wrapped in another exception still reads as a lost connection.
            Assert.StartsWith("Произошла ошибка при передаче данных", Show(new InvalidOperationException("x", new WebException())).Message);
        }

        [Fact]
        public void ShowErrors_ReportsOnlyUnexpectedErrors()
        {
            // Criticality does not follow the exception type alone: this business error is
            // critical while the one in the previous test is not. A fault reading Timeout expired.
            // is not critical, while a deadlock fault is shown with its own text and still
            // reported.
            Assert.True(Show(new BusinessLogicException("Нет данных ОНЛС")).Critical);
            Assert.False(Show(new FaultException<string>("Timeout expired.")).Critical);
            RecordingApplication fault = Show(new FaultException<string>("Deadlock"));
            Assert.Equal("Deadlock", fault.Message);
            Assert.True(fault.Critical);
            Assert.True(Show(new NullReferenceException()).Critical);
        }

        private static string[] Search(string fio, string policy, string snils)
        {
            using (SearchPanel panel = new SearchPanel())
            {
                string[] result = null;
                // The handler turns the search condition into FieldName=Value strings in their
                // order; result stays null if SearchBegin is never raised.
                panel.SearchBegin += args => result = args.Condition.Conditions.Cast<Condition>().Select(c => c.FieldName + "=" + c.Value).ToArray();
                panel.FioTextBox.Text = fio;
                panel.PolicyTextBox.Text = policy;
                panel.Controls["snilsTextEdit"].Text = snils;
                // The panel's only SimpleButton starts the search.
                panel.Controls.OfType<SimpleButton>().Single().PerformClick();
                return result;
            }
        }

        [Fact]
        public void SearchPanel_BuildsConditionFromFields()
        {
            // The name text splits into last name, first name and birth year: the names are
            // matched as prefixes and the year as the end of the value. The policy is trimmed, and
            // the SNILS keeps only its digits. Its check number holds:
            // 1·9+1·8+2·7+2·6+3·5+3·4+4·3+4·2+5·1 = 95.
            Assert.Equal(new[] { "_lastName=Иванов%", "_firstName=Иван%", "_birthYear=%85", "_insurancePolicyNumber=123", "_snils=11223344595" },
                Search("Иванов Иван 85", " 123 ", "112-233-445 95"));
            // A SNILS with a wrong check number is left out; the other fields still apply.
            Assert.Equal(new[] { "_lastName=Петров%" }, Search("Петров", "", "112-233-445 96"));
        }

        [Fact]
        public void Journal_ShowsFieldColumnsExceptHidden()
        {
            using (Journal journal = new Journal())
            {
                // Columns come from PatientView's fields. Sex is dropped through HideColumns, and
                // Id is expected to be absent without being listed.
                journal.HideColumns.Add("Sex");
                journal.SetData(new List<PatientView>());
                string[] fields = journal.JournalGridView.Columns.Select(c => c.FieldName).ToArray();
                Assert.Contains("PersonFio", fields);
                Assert.DoesNotContain("Sex", fields);
                Assert.DoesNotContain("Id", fields);
            }
        }

        [Fact]
        public void Journal_NewRowsFewerThanTheCurrentRow_LeaveTheGridOnARowThatExists()
        {
            using (Form form = new Form())
            {
                Journal journal = new Journal { Dock = DockStyle.Fill };
                form.Controls.Add(journal);
                form.Show();
                // The current row is set to index 2, beyond the single row the next SetData
                // brings. The grid must move to that one row rather than keep an index that no
                // longer exists.
                journal.SetData(new List<PatientView> { new PatientView(), new PatientView(), new PatientView() });
                journal.JournalBindingSource.Position = 2;
                PatientView left = new PatientView();
                journal.SetData(new List<PatientView> { left });
                Assert.Same(left, journal.GetSelected());
            }
        }

        /// <summary>
        /// A journal scrolled to its last column draws the fewer columns of the rows it gets next
        /// </summary>
        [Fact]
        public void Journal_ScrolledToItsLastColumn_DrawsTheFewerColumnsOfNewRows()
        {
            using (Form form = new Form { Width = 300 })
            {
                Journal journal = new Journal { Dock = DockStyle.Fill };
                form.Controls.Add(journal);
                form.Show();
                journal.SetData(new List<PatientView> { new PatientView() });
                DataGridView grid = journal.JournalGridView.GridControl.Controls.OfType<DataGridView>().Single();
                // The current cell is put in the last column before data of another type arrive,
                // and the grid is then drawn to a bitmap. The test passes if drawing throws
                // nothing.
                grid.CurrentCell = grid.Rows[0].Cells[grid.Columns.Count - 1];
                journal.SetData(new List<GALBERIX.DorroDex.Entities.Documents.InvoiceDocumentSurplusView>());
                using (var picture = new System.Drawing.Bitmap(grid.Width, grid.Height))
                    grid.DrawToBitmap(picture, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
            }
        }

        [Fact]
        public void Journal_ShownDeleteButton_AsksToDelete()
        {
            using (Journal journal = new Journal())
            {
                // With DeleteVisible on, the navigator item whose tooltip is Удалить must stay
                // enabled and raise DeleteElement when clicked.
                journal.DeleteVisible = true;
                bool asked = false;
                journal.DeleteElement += delegate { asked = true; };
                ToolStripItem delete = journal.JournalDataNavigator.Items.Cast<ToolStripItem>().Single(i => i.ToolTipText == "Удалить");
                delete.PerformClick();
                Assert.True(delete.Enabled);
                Assert.True(asked);
            }
        }

        [Fact]
        public void PrintGrid_PreviewDrawsThePageWithoutAPrinter()
        {
            using (GridControl grid = new GridControl { MainView = new GridView() })
            {
                int pages = 0;
                // A timer looks for the preview, since the assertion runs only after PrintGrid
                // returns. At each tick it counts the preview's page pictures that have an image
                // and closes the preview. An empty grid with a null second argument must give one
                // page.
                Timer closer = new Timer { Interval = 100 };
                closer.Tick += delegate
                {
                    PreviewFormEx preview = Application.OpenForms.OfType<PreviewFormEx>().FirstOrDefault();
                    if (preview == null) return;
                    closer.Stop();
                    pages = preview.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<PictureBox>().Count(p => p.Image != null);
                    preview.Close();
                };
                closer.Start();
                GridPrinting.PrintGrid(grid, null);
                Assert.Equal(1, pages);
            }
        }

        [Fact]
        public void PatientControl_FirstButtonOpensAndClosesThePicker()
        {
            using (Form form = new Form())
            {
                PatientControl control = new PatientControl { Dock = DockStyle.Top };
                form.Controls.Add(control);
                form.Show();
                PopupContainerEdit edit = control.Controls.OfType<PopupContainerEdit>().Single();
                // The edit's first button toggles the picker popup: one click opens it and the
                // next closes it.
                Button button = edit.Controls.OfType<Button>().First();
                button.PerformClick();
                Assert.Single(Application.OpenForms.OfType<PopupBaseForm>());
                button.PerformClick();
                Assert.Empty(Application.OpenForms.OfType<PopupBaseForm>());
                // A closed tab disposes its fields: an open picker goes with them.
                button.PerformClick();
                // Disposing the control while its popup is open must close the popup too.
                control.Dispose();
                Assert.Empty(Application.OpenForms.OfType<PopupBaseForm>());
            }
        }
    }
}
