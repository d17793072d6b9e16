/*
 * Shows a journal of CertificateView rows. When the view is attached, it installs a certificate
 * search panel and wires double-click to open the selected row in a CertificateWorkItem. It also
 * wires add-new to open an empty CertificateWorkItem, and permits adding only for users holding
 * EditCertificate. A background worker loads rows for the search condition it is given, and on
 * completion hands them to the journal. GetEntityView re-reads the view of one certificate through
 * the active search filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.ClientProxy;
using System.Windows.Forms;

namespace Client
{
    class CertificateJournalPresenter : JournalPresenter<IJournalView>
    {
        protected override string GetCaption()
        {
            return "Журнал деклараций";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            // The panel must be assigned before the next line, because SearchBegin is attached to
            // this particular panel instance.
            TypedView.Journal.JournalSearch = new CertificateSearchPanel();
            TypedView.Journal.JournalSearch.SearchBegin += JournalSearch_SearchBegin;
            TypedView.Journal.JournalDoubleClick += new EventHandler(Journal_JournalDoubleClick);
            TypedView.Journal.AddNewJournalElement += new EventHandler<EventArgs>(Journal_AddNewJournalElement);

            TypedView.Journal.CanAddJournalElement =
                    User.Instance.Actions.Contains(ActionCode.EditCertificate);
        }

        void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
            // The cast expects the CertificateView rows loaded below. A null selection passes
            // through as null.
            CertificateView selectedView = (CertificateView)TypedView.Journal.GetSelected();
            WorkItem workItem = new CertificateWorkItem(selectedView);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);
        }

        static void Journal_AddNewJournalElement(object sender, EventArgs e)
        {
            WorkItem workItem = new CertificateWorkItem();
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // "as" gives null when the worker argument is not an ICondition.
            ICondition condition = e.Argument as ICondition;

            e.Result = Directory<CertificateView>.Get(Proxy.Instance, condition, 100);

        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            base.LoadEntityBck_RunWorkerCompleted(sender, e);
            // BackgroundWorker rethrows when Result is read after a failure. So on error SetData
            // receives null instead.
            List<CertificateView> certificates = e.Error == null ? e.Result as List<CertificateView> : null;
            TypedView.Journal.SetData(certificates);
        }

        public override Type EntityType
        {
            get { return typeof(Certificate); }
        }

        protected override Entity GetEntityView(Entity entity)
        {
            // The search terms are copied into a new And node, so adding the id term leaves
            // _searchCondition unchanged.
            LogicalOperation condition = new LogicalOperation(LogicalOperationType.And);            
            if (_searchCondition != null)
            {
                condition.Conditions.AddRange(_searchCondition.Conditions);
            }
            Entity view = null;
            Directory<CertificateView>.ClearCache();
            condition.Conditions.Add(new Condition("_id", Comparison.Equal, ((Certificate)entity).Id));
            List<CertificateView> certificateViews = Directory<CertificateView>.Get(Proxy.Instance, condition);

            // Only an exact single match yields a view. If the certificate no longer passes the
            // active search filter, zero rows come back and null is returned.
            if (certificateViews.Count == 1)
                view = certificateViews[0];

            return view;
        }
    }
}
