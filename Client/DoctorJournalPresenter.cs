/*
 * Shows the journal of doctors holding permissions in healthcare organizations and lets the user
 * rerun a doctor import. A DoctorSearchPanel produces search conditions; each valid search locks
 * the view and loads matching DoctorPermission records on the base presenter's background loader.
 * A second BackgroundWorker calls the server-side import for the current user and, on success,
 * repeats the last search so the journal shows the imported doctors. The last search arguments are
 * the state shared between these two paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Client.Controls;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Directories;

namespace Client
{
    class DoctorJournalPresenter : Presenter<IJournalView>
    {
        /// <summary>
        /// Получить заголовок журнала
        /// </summary>
        /// <returns></returns>
        protected override string GetCaption()
        {
            return @"Журнал врачей ЛПУ";
        }
        /// <summary>
        /// Событие при присоединении View
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            // The import worker's handlers are wired here, once per view attachment.
            _updDoctorsWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_updDoctorsWorker_RunWorkerCompleted);
            _updDoctorsWorker.DoWork += new DoWorkEventHandler(_updDoctorsWorker_DoWork);
            TypedView.Journal.JournalSearch = new DoctorSearchPanel();
            TypedView.Journal.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);
            ((DoctorSearchPanel)TypedView.Journal.JournalSearch).UpdateDoctors += new EventHandler(DoctorJournalPresenter_UpdateDoctors);
            TypedView.Journal.CanAddJournalElement = false;
            TypedView.JornalFromCaption.Text = @"Журнал врачей ЛПУ";
            try
            {
                // Users allowed to manage all organizations may pick any organization of the
                // healthcare type; others get only their own organization, preselected and locked
                // in the lookup.
                if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                {
                    var cond = new Condition("_organizationTypeId", Comparison.Equal,
                                             OrganizationType.Hcu);
                    var orgs = Directory<OrganizationView>.Get((IBenefitProxy)Proxy.Instance, (ICondition)cond);
                    ((DoctorSearchPanel) TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = true;
                    ((DoctorSearchPanel)TypedView.Journal.JournalSearch).OrganizationViewBindingSource.DataSource = orgs;
                }
                else
                {
                    var cond = new Condition("_id", Comparison.Equal,
                                            User.Instance.OrganizationId);
                    var orgs = Directory<OrganizationView>.Get((IBenefitProxy)Proxy.Instance, (ICondition)cond);
                    ((DoctorSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = false;
                    ((DoctorSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue = User.Instance.OrganizationId;
                    ((DoctorSearchPanel)TypedView.Journal.JournalSearch).OrganizationViewBindingSource.DataSource = orgs;    
                }
                
            }
            catch (Exception exp)
            {


                OnException(exp);
            }
        }
        /// <summary>
        /// Начат поиск (для асинхронного доступа)
        /// </summary>
        /// <param name="args">аргументы</param>
        void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // Null arguments, as passed after an import when no search has run yet, are ignored.
            if (args == null) return;
            // Stored even when invalid, so a later import reruns exactly the last request.
            _lastArgs = args;
            if (args.ValidationResults.IsValid)
            {
                TypedView.ReadOnly(true);
                TypedView.Journal.ShowProgression = true;
                RunAsyncLoad(args.Condition);
            }
            else
            {
                // Invalid input is reported as a BusinessLogicException and no load starts.
                OnException(new BusinessLogicException(args.ValidationResults));                
            }
        }
        /// <summary>
        /// Выполняется в отдельном потоке с помощью backgroundWorker
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // The as cast yields null for any argument that is not an ICondition, and that null is
            // passed on to the directory query.
            var cond = e.Argument as ICondition;
            List<DoctorPermission> entityArray = Directory<DoctorPermission>.Get((IBenefitProxy)Proxy.Instance, cond);
            e.Result = entityArray;
        }

        /// <summary>
        /// Выполняется, после окончания работы backgroundWorker 
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            List<DoctorPermission> result = new List<DoctorPermission>();
            // The view is unlocked and progress hidden before checking for an error, so a failed
            // load does not leave the journal read-only.
            TypedView.ReadOnly(false);
            TypedView.Journal.ShowProgression = false;
            
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            else
            {
                result = e.Result as List<DoctorPermission>;
                TypedView.Journal.SetData(result);
                TypedView.Journal.ShowProgression = false;
            }
        }
        /// <summary>
        /// Обновить врачей
        /// </summary>
        void DoctorJournalPresenter_UpdateDoctors(object sender, EventArgs e)
        {
            var res =MessageBox.Show(@"Обновить список врачей?",@"Импорт врачей",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
            // Nothing starts if the user declines.
            if (res == DialogResult.Yes && !_updDoctorsWorker.IsBusy)
            {
                TypedView.Journal.ShowProgression = true;
                _updDoctorsWorker.RunWorkerAsync();
            }

        }
        /// <summary>
        /// Обновить врачей по ЛПУ
        /// </summary>
        void _updDoctorsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
           // Runs on the worker thread; an exception here reaches the completion handler as
           // e.Error.
           Proxy.Instance.DoctorsImport(User.Instance.UserId);
        }
        /// <summary>
        /// A BackgroundWorker throws if started while busy, so a second import request during a
        /// running one is ignored.
        /// </summary>
        private readonly BackgroundWorker _updDoctorsWorker = new BackgroundWorker();
        /// <summary>
        /// Обновить врачей по ЛПУ
        /// </summary>
        void _updDoctorsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.Journal.ShowProgression = false;
            if (e.Error != null)
            {
                OnException(e.Error);
            }
            else
            {
                // Repeating the stored search shows the imported doctors; with no earlier search
                // it does nothing.
                JournalSearch_SearchBegin(_lastArgs);
                MessageBox.Show(@"Импорт врачей успешно завершен", @"Импорт врачей", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Last search arguments, set by JournalSearch_SearchBegin and reused after an import.
        /// </summary>
        private SearchEventArgs _lastArgs;
    }
}
