/*
 * Reads the stored settings row through LoadSetting.Load when the dialog loads and copies its
 * server, catalog, program paths, user choice and start mode into the controls. OnPreValidate
 * copies the control values back into the same row and writes the whole settingsDataSet, schema
 * included, to Settings.xml beside the executable, while RejectChanges and HasChanges work on that
 * data set. The connection test and the user-name lookup both build a connection from the current
 * text of the server and catalog boxes, not from the saved row. Choosing the selected-user option
 * asks CheckUser for an id and shows that user's full name; the browse lookups on the path boxes
 * share one file picker.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Util;
using ContractTray.Properties;
using Lorlalia.Login;

namespace ContractTray
{
    /// <summary>
    /// Az osztály felelős a program beállításainak megjelenítéséért és módosításáért
    /// </summary>
    public partial class Settings : DialogBase
    {
        /// <summary>
        /// The row returned by LoadSetting.Load; OnPreValidate and the radio handler write into it,
        /// so it is null until Settings_Load has run.
        /// </summary>
        private SettingsDataSet.SettingsRow row = null;

        /// <summary>
        /// Each pair is set together from the loaded server and catalog names and stays empty when
        /// the row holds null there.
        /// </summary>
        private string oldServer = string.Empty;
        private string oldCatalog = string.Empty;
        private string newServer = string.Empty;
        private string newCatalog = string.Empty;

        /// <summary>
        /// Set only in Settings_Shown, so AllUserRadioBtn_CheckedChanged ignores the Checked
        /// changes made while loading; otherwise loading a selected-user setting would start the
        /// credential check and overwrite UserId.
        /// </summary>
        private bool isLoaded = false;

        public Settings()
        {
            InitializeComponent();
        }

        private void Settings_Load(object sender, EventArgs e)
        {
            row = LoadSetting.Load(settingsDataSet);

            #region Használt adatbázis neve

            if (!row.IsServerNameNull())
            {
                // A null column leaves the box and the old/new fields at their defaults, so a
                // fresh settings row shows empty boxes.
                this.serverEdit.Value = oldServer = newServer = row.ServerName;
            }

            if (!row.IsCatalogNameNull())
            {
                this.catalogEdit.Value = oldCatalog = newCatalog = row.CatalogName;
            }

            #endregion

            #region Program útvonalak

            // The path boxes have no data binding, so each value is copied in here by hand and
            // copied back in OnPreValidate.
            if (!row.IsContractProgramPathNull()) this.ContractPathEdit.Value = row.ContractProgramPath;
            if (!row.IsAdminProgramPathNull()) this.AdminPathEdit.Value = row.AdminProgramPath;
            if (!row.IsDbCreatorProgramPathNull()) this.DbCreatorPathEdit.Value = row.DbCreatorProgramPath;
            if (!row.IsMessageCenterProgramPathNull()) this.MessageCenterPathEdit.Value = row.MessageCenterProgramPath;
            
            #endregion

            #region User

            // Both buttons are set explicitly; with isLoaded still false the CheckedChanged
            // handler returns at once.
            this.AllUserRadioBtn.Checked = row.IsAllUser;
            this.SelectedUserRadioBtn.Checked = !row.IsAllUser;

            #endregion

            #region Indítási mód

            this.MutexModeCheckBox.Checked = row.IsMutexMode;

            #endregion

            // This opens and closes a database connection with the server and catalog just read. It
            // runs only when a specific user was saved.
            if (row.UserId > 0) this.SelectedUserRadioBtn.Text = GetUserName();
        }

        private void Settings_Shown(object sender, EventArgs e)
        {
            // Focus moves to the test button only when both server and catalog have text, so a
            // single key press tests them.
            if (!(string.IsNullOrEmpty(serverEdit.Value.ToString())
                || string.IsNullOrEmpty(catalogEdit.Value.ToString())))
            {
                ConnectionTestBtn.Focus();
            }

            // From here on radio changes count as user actions and run the login check.
            isLoaded = true;
        }

        protected override void OnPreValidate()
        {
            // A null field is stored as an empty string rather than left null, so on the next load
            // the Is...Null checks pass and the box gets an empty value.
            if (!serverEdit.DataField.IsNull)
            {
                row.ServerName = serverEdit.Value.ToString();
            }
            else
            {
                row.ServerName = string.Empty;
            }

            if (!catalogEdit.DataField.IsNull)
            {
                row.CatalogName = catalogEdit.Value.ToString();
            }
            else
            {
                row.CatalogName = string.Empty;
            }

            if (!ContractPathEdit.DataField.IsNull)
            {
                row.ContractProgramPath = ContractPathEdit.Value.ToString();
            }
            else
            {
                row.ContractProgramPath = string.Empty;
            }

            if (!MessageCenterPathEdit.DataField.IsNull)
            {
                row.MessageCenterProgramPath = MessageCenterPathEdit.Value.ToString();
            }
            else
            {
                row.MessageCenterProgramPath = string.Empty;
            }

            if (!AdminPathEdit.DataField.IsNull)
            {
                row.AdminProgramPath = AdminPathEdit.Value.ToString();
            }
            else
            {
                row.AdminProgramPath = string.Empty;
            }

            if (!DbCreatorPathEdit.DataField.IsNull)
            {
                row.DbCreatorProgramPath = DbCreatorPathEdit.Value.ToString();
            }
            else
            {
                row.DbCreatorProgramPath = string.Empty;
            }

            // UserId is not set here; AllUserRadioBtn_CheckedChanged has already written it into
            // row.
            row.IsAllUser = this.AllUserRadioBtn.Checked;

            row.IsMutexMode = MutexModeCheckBox.Checked;

            // The file lands in the executable's folder, e.g. C:\App\Tray.exe gives
            // C:\App\Settings.xml; WriteSchema puts the table schema in the XML together with the
            // rows.
            var settingsPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\Settings.xml";
            StringWriter strWriter = new StringWriter();
            settingsDataSet.WriteXml(strWriter, XmlWriteMode.WriteSchema);

            try
            {
                // Any write failure, such as a read-only folder, is rethrown with a fixed message
                // and the original exception as InnerException.
                File.WriteAllText(settingsPath, strWriter.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception("Adatmentési hiba!", ex);
            }
        }

        /// <summary>
        /// Empty, so the data set's change flags are not reset by this step.
        /// </summary>
        protected override void AcceptChanges()
        {
        }

        protected override void RejectChanges()
        {
            // Undoes row edits not yet accepted, including a UserId written by the radio handler.
            settingsDataSet.RejectChanges();
        }

        protected override bool HasChanges()
        {
            Developer.EndEditBinding(settingsBindingSource);

            return settingsDataSet.HasChanges();
        }

        #region User metódusok

        private string GetUserName()
        {
            // Built from the current text of the server and catalog boxes, so after they are
            // edited the lookup queries the newly typed database.
            ConnectionConfig config = new ConnectionConfig();
            config.ServerName = serverEdit.Value.ToString();
            config.CatalogName = catalogEdit.Value.ToString();
            SqlConnection myConnection = config.GetConnectionString();
            try
            {
                myConnection.Open();

                this.contoUserTableAdapter.Connection = myConnection;
                // ClearBeforeFill empties ContoUser first; the rows loaded for row.UserId replace
                // it and only the first row's FullName is used.
                this.contoUserTableAdapter.Fill(this.mainFormDataSet.ContoUser, row.UserId);
            }
            catch
            {
                // An unreachable database leaves no user row and so the default caption; the
                // dialog still opens and the server or catalog can be corrected.
                this.mainFormDataSet.ContoUser.Clear();
            }
            finally
            {
                myConnection.Close();
            }

            if (this.mainFormDataSet.ContoUser.Rows.Count > 0)
            {
                return this.mainFormDataSet.ContoUser.Rows[0][this.mainFormDataSet.ContoUser.FullNameColumn].ToString();
            }

            // Fallback caption, the same text the designer gives the button.
            return "Választott felhasználó";
        }

        #endregion

        // Kapcsolat tesztelése
        private void ConnectionTestBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ConnectionConfig config = new ConnectionConfig();
                config.ServerName = serverEdit.Value.ToString();
                config.CatalogName = catalogEdit.Value.ToString();
                // The using block opens and disposes the connection; reaching the next line shows
                // only that the open succeeded, and both outcomes use a warning box.
                using (SqlConnection connection = config.GetConnectionString()) connection.Open();
                CMessageBox.Warning(this, "Adatbázis azonosítás sikeres!");
            }
            catch
            {
                CMessageBox.Warning(this, "Hibás adatbázis azonosítás!");
            }
        }

        // Radio gomb kiválasztása
        private void AllUserRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Megvárjuk, hogy a form betöltődjön
            if (!isLoaded) return;

            // Checking all users resets the id to 0; choosing the selected user asks CheckUser for
            // an id against the current server and catalog and shows that user's name.
            if (AllUserRadioBtn.Checked)
            {
                row.UserId = 0;
                SelectedUserRadioBtn.Text = "Választott felhasználó";
            }
            else
            {
                CheckUser localOnlineUserLogin = new CheckUser();
                row.UserId = localOnlineUserLogin.Check(serverEdit.Value.ToString(), catalogEdit.Value.ToString());
                SelectedUserRadioBtn.Text = GetUserName();

                // An id below 1 means the login failed; turning AllUserRadioBtn back on re-enters
                // this handler, which sets UserId to 0 and restores the default caption.
                if (row.UserId < 1)
                {
                    CMessageBox.Warning(this, "Hibás név vagy jelszó.");
                    AllUserRadioBtn.Checked = true;
                }
            }
        }

        #region Program Path metódusok

        private void ContractPathEdit_EditLookup(object sender, EventArgs e)
        {
            ContractPathEdit.Value = ProgramPath();
        }

        private void AdminPathEdit_EditLookup(object sender, EventArgs e)
        {
            AdminPathEdit.Value = ProgramPath();
        }

        private void DbCreatorPathEdit_EditLookup(object sender, EventArgs e)
        {
            DbCreatorPathEdit.Value = ProgramPath();
        }

        private void MessageCenterPathEdit_EditLookup(object sender, EventArgs e)
        {
            MessageCenterPathEdit.Value = this.ProgramPath();
        }

        public string ProgramPath()
        {
            // Returns the chosen .exe path, or an empty string on cancel, so cancelling the picker
            // clears the box it was opened from.
            using (OpenFileDialog filePath = new OpenFileDialog())
            {
                filePath.Filter = "program files (*.exe)|*.exe";
                filePath.DefaultExt = "exe";

                if (filePath.ShowDialog() == DialogResult.OK)
                {
                    return filePath.FileName;
                }
            }

            return string.Empty;
        }

        #endregion
    }
}
