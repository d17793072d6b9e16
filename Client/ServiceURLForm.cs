using System;
using System.Configuration;
using System.Windows.Forms;
using GALBERIX.DorroDex.ClientProxy;

namespace Client {
    /// <summary>
    /// Адрес сервиса: показывает настройку address и сохраняет ее в файл настроек программы.
    /// </summary>
    public partial class ServiceURLForm : Form {
        public ServiceURLForm() {
            InitializeComponent();
            // Настройки, прочитанные при запуске, под Mono не перечитываются: адрес берется из файла.
            _addressTextBox.Text = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["address"].Value;
        }

        /// <summary>
        /// Сохраняет адрес в файл настроек и переключает на него прокси, так как настройки,
        /// прочитанные при запуске, могут не перечитываться до перезапуска.
        /// </summary>
        private void _okButton_Click(object sender, EventArgs e) {
            string address = _addressTextBox.Text.Trim();
            Uri uri;
            if (!Uri.TryCreate(address, UriKind.Absolute, out uri)) {
                MessageBox.Show(this, "Неправильно задан адрес сервиса", "Адрес сервиса", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove("address");
            config.AppSettings.Settings.Add("address", address);
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            BasicProxy.Instance.ReOpen(address);
            Proxy.Instance.ReOpen(address);
            DialogResult = DialogResult.OK;
        }
    }
}
