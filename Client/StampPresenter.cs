/*
 * Edits a stamp string kept in a text file beside the application, together with an AutoStamp flag
 * in the exe's appSettings. The constructor adds both settings when StampFilePaht is missing and
 * resolves the file path against the base directory. It reads the file only when AutoStamp is
 * false, and it builds a default stamp from the user's organization name, address and phone.
 * OnViewSet pushes these values to the view and subscribes to its events. Editing marks the
 * Organization entity unsaved, and Save writes the flag and the stamp text back before closing the
 * view.
 */
namespace Client
{
    using System;
    using System.Configuration;
    using System.IO;
    using GALBERIX.DorroDex.ClientProxy;
    using GALBERIX.DorroDex.Entities;
    using GALBERIX.DorroDex.Entities.Directories.Framework;
    using GALBERIX.DorroDex.Entities.Organizations;


    /// <summary>
    /// Штамп.
    /// </summary>
    internal class StampPresenter : Presenter<IStampView>
    {
        private bool _auto;
        private string _path;

        protected override string GetCaption()
        {
            return "Штамп";
        }

        /// <summary>
        /// Строка штампа.
        /// </summary>
        private string _stamp = "";

        /// <summary>
        /// Строка для авто.
        /// </summary>
        private string _defaultStamp = "";

        /// <summary>Initializes a new instance of the <see cref="StampPresenter"/> class.</summary>
        public StampPresenter()
        {
            try
            {
                Configuration myConfiguration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                // Добавление записей, если их нет
                if (myConfiguration.AppSettings.Settings["StampFilePaht"] == null)
                {
                    // First-run defaults are the file stamp.txt and AutoStamp True. Modified mode
                    // saves only the changed settings.
                    myConfiguration.AppSettings.Settings.Add("StampFilePaht", "stamp.txt");
                    myConfiguration.AppSettings.Settings.Add("AutoStamp", "True");
                    myConfiguration.Save(ConfigurationSaveMode.Modified);
                }

                // A relative value such as stamp.txt resolves to stamp.txt in the base directory.
                // Path.Combine returns the value unchanged if it is already an absolute path.
                _path = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, myConfiguration.AppSettings.Settings["StampFilePaht"].Value);
                _auto = Boolean.Parse(myConfiguration.AppSettings.Settings["AutoStamp"].Value);

                if(!_auto)
                {
                    // OpenOrCreate creates an empty file when none exists, so the first read gives
                    // an empty stamp.
                    var fileStamp = new StreamReader(new FileStream(_path, FileMode.OpenOrCreate));
                    _stamp = fileStamp.ReadToEnd();
                    fileStamp.Close();
                }

                // Takes the first organization whose _id equals the current user's OrganizationId.
                var org = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, User.Instance.OrganizationId))[0];
                // The legal address is preferred. The postal address is used only when the legal
                // one is null or empty.
                string adr = string.IsNullOrEmpty(org.LegalAddress) ? org.PostalAddress : org.LegalAddress;

                _defaultStamp = org.FullName + " " + adr + " " + org.Phone;
            }
            catch (Exception ex)
            {
                // Any failure here, such as a value Boolean.Parse rejects, goes to OnException.
                // Fields not yet assigned keep their initial values: empty strings and false.
                OnException(ex);
            }
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Stamp = _stamp;
            TypedView.Auto = _auto;
            // In this class the new Organization is used only to track the saved state, and it
            // starts as saved.
            Entity = new Organization();
            Entity.Saved = true;
            TypedView.StampChanget += TypedView_StampChanget;
            TypedView.Save += TypedView_Save;
            TypedView.AutoChanged += TypedView_AutoChanged;
        }

        void TypedView_AutoChanged(object sender, EventArgs e)
        {
            // The new Auto value arrives as the sender itself, cast to bool.
            _auto = (bool)sender;
            if (!_auto)
            {                
                TypedView.Stamp = _defaultStamp;                
            }
        }
        
        private void TypedView_Save(object sender, EventArgs e)
        {            
            TryToSaveEntity();
        }        

        protected override void TryToSaveEntity()
        {
            try
            {
                Configuration myConfiguration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                myConfiguration.AppSettings.Settings["AutoStamp"].Value = _auto.ToString();
                myConfiguration.Save(ConfigurationSaveMode.Modified);

                // Passing false overwrites the file instead of appending.
                StreamWriter fileStamp = new StreamWriter(_path, false);
                fileStamp.Write(TypedView.Stamp);
                fileStamp.Close();
            }
            catch (Exception ex)
            {
                OnException(ex);
            }

            // Runs even after a caught failure, so the view is marked saved and closed either way.
            Entity.Saved = true;
            TypedView.Close();
        }

        private void TypedView_StampChanget(object sender, EventArgs e)
        {
            // After each edit the entity is marked unsaved and Caption is recomputed from
            // GetCaption.
            Entity.Saved = false;
            Caption = GetCaption();
        }   
    }
}
