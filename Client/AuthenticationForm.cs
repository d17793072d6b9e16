/*
 * Logs a user in against a remote service without blocking the dialog's UI thread. The OK click
 * locks the inputs, trims the login, starts the marquee and hands login and password to a
 * BackgroundWorker as a two-element string array. DoWork calls the proxy, copies the returned
 * identity into the User singleton and turns any failure into a message string in e.Result. The
 * completion handler treats a null Result as success and closes with DialogResult.OK. Otherwise it
 * shows the message, restores the panel height and unlocks the inputs.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.ServiceModel;
using System.ComponentModel;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;

namespace Client {
    public partial class AuthenticationForm : Form {
        private BackgroundWorker _worker = new BackgroundWorker();
        private int _oldHeight;

        public AuthenticationForm() {
            InitializeComponent();

            // _oldHeight keeps the full height. The panel starts 32 pixels shorter and only
            // regains that height when the completion handler shows an error message.
            _oldHeight = tableLayoutPanel1.Height;
            tableLayoutPanel1.Size = new System.Drawing.Size(tableLayoutPanel1.Width, tableLayoutPanel1.Height - 32);

            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
        }
		
        private void _okButton_Click(object sender, EventArgs e) {
            this._okButton.Enabled = false;
            this._cancelButton.Enabled = false;
            this._loginTextBox.Enabled = false;
            this._passwordTextBox.Enabled = false;
            simpleButton1.Enabled = false;

            _errorLabel.Visible = false;
            string login = this._loginTextBox.Text = this._loginTextBox.Text.Trim();
            string password = this._passwordTextBox.Text;
            // Shrinks the panel only if a previous failure restored it, so repeated attempts never
            // take 32 pixels off twice.
            if (tableLayoutPanel1.Size.Height == _oldHeight)
                tableLayoutPanel1.Size = new System.Drawing.Size(tableLayoutPanel1.Width, tableLayoutPanel1.Height - 32);
            _marqueeProgressBar.Visible = true;
            _marqueeProgressBar.Properties.Stopped = false;
            string[] args = new string[] { login, password };
            _worker.RunWorkerAsync(args);
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            _marqueeProgressBar.Visible = false;
            _marqueeProgressBar.Properties.Stopped = true;

            // Every catch in DoWork sets a string, so a null Result means the call returned and
            // the User fields were filled.
            if (e.Result == null) {
                this.DialogResult = DialogResult.OK;
                return;
            }

            _errorLabel.Visible = true;
            _errorLabel.Text = (string)e.Result;
            tableLayoutPanel1.Size = new System.Drawing.Size(tableLayoutPanel1.Width, _oldHeight);
            _okButton.Enabled = true;
            _cancelButton.Enabled = true;
            _loginTextBox.Enabled = true;
            _passwordTextBox.Enabled = true;
            simpleButton1.Enabled = true;
        }

        private void _worker_DoWork(object sender, DoWorkEventArgs e) {
            try {
                string login = ((string[])e.Argument)[0];
                string password = ((string[])e.Argument)[1];
                // Runs on the worker thread. Every exception is caught below, so
                // RunWorkerCompleted receives a message instead of e.Error.
                AuthenticationInfo info = BasicProxy.Instance.DCAuthenticate(login, password);
                // A missing id and an empty Guid both raise AuthenticationException. Its handler
                // below returns the message with "!" appended.
                if (info.UserId == null)
                    throw new System.Security.Authentication.AuthenticationException("Не удалось получить данные пользователя");
                if (info.UserId.Value == Guid.Empty)
                    throw new System.Security.Authentication.AuthenticationException("У вас нет прав для работы с системой");
                User.Instance.UserId = info.UserId.Value;
                User.Instance.OrganizationId = info.OrganizationId;
                // The first subdivision becomes the current one. With an empty list, SubdivisionId
                // keeps its previous value.
                if (info.SubdivisionList.Count > 0)
                    User.Instance.SubdivisionId = info.SubdivisionList[0];
                User.Instance.EmployeeId = info.EmployeeId;
                User.Instance.SubdivisionList = info.SubdivisionList;
                User.Instance.OrganizationTypeId = info.OrganizationTypeId;
                User.Instance.WarehouseDivisionList = info.WarehouseDivisionList;
            }
            catch (EndpointNotFoundException) {
                e.Result = "Сервер не найден!";
            }
            catch (ServerTooBusyException) {
                e.Result = "Сервис недоступен!";
            }
            catch (System.ServiceModel.Security.MessageSecurityException) {
                e.Result = "Неправильно задан адрес сервиса!";
            }
            catch (System.Security.Authentication.AuthenticationException exc) {
                e.Result = exc.Message + "!";
            }
            catch (TimeoutException) {
                e.Result = "Время ожидания истекло! Попробуйте еще раз.";
            }
            catch (FaultException<string> exc) {
                e.Result = exc.Detail;
            }
            catch (FaultException) {
                e.Result = "Произошла ошибка при обращении к сервису!";
            }
            catch (CommunicationException) {
                e.Result = "Произошла ошибка при обращении к сервису!";
            }
            catch (Exception exc) {
                e.Result = exc.Message;
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e) {
            // Opens modally with this form as owner, blocking until it closes. Its result is
            // ignored.
            ServiceURLForm fm = new ServiceURLForm();
            fm.ShowDialog(this);
        }
    }
}
