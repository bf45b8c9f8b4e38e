using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using Cobra.Base;
using Cobra.Util;

namespace ContractTray
{
    public partial class ExpiredContractForm : BaseForm
    {
        /// <summary>
        /// Shared by all the table adapters; each Fill replaces the rows of its own table, so the
        /// counts below always reflect the latest selected day.
        /// </summary>
        private MainFormDataSet mainFormDataSet = new MainFormDataSet(); 

        private MainFormDataSetTableAdapters.ContractInvoicingTableAdapter contractInvoicingTableAdapter = new MainFormDataSetTableAdapters.ContractInvoicingTableAdapter();
        private MainFormDataSetTableAdapters.ContractLicensingTableAdapter contractLicensingTableAdapter = new MainFormDataSetTableAdapters.ContractLicensingTableAdapter();
        private MainFormDataSetTableAdapters.ContractTableAdapter contractTableAdapter = new MainFormDataSetTableAdapters.ContractTableAdapter();
        private MainFormDataSetTableAdapters.ContractTodoTableAdapter contractTodoTableAdapter = new MainFormDataSetTableAdapters.ContractTodoTableAdapter();
        private MainFormDataSetTableAdapters.ContractSettingTableAdapter contractSettingTableAdapter = new MainFormDataSetTableAdapters.ContractSettingTableAdapter();
        private MainFormDataSetTableAdapters.ContoUserTableAdapter contoUserTableAdapter = new MainFormDataSetTableAdapters.ContoUserTableAdapter();
        private SettingsDataSet settingsDataSet = new SettingsDataSet();
        /// <summary>
        /// Stays null when Settings.xml is missing, unreadable or has no rows; Load then closes the
        /// form before any query runs.
        /// </summary>
        private SettingsDataSet.SettingsRow row = null;
        /// <summary>
        /// Defaults to demo so nothing is queried unless the caller passes false.
        /// </summary>
        private bool mIsDemo = true;


        public ExpiredContractForm(bool pIsDemo)
        {
            InitializeComponent();

            mIsDemo = pIsDemo;
        }

        private void ExpiredContractForm_Load(object sender, EventArgs e)
        {
            // Settings.xml is read from the executable's folder, not the working directory, so a
            // shortcut with another start folder still finds it.
            string strPath = Path.GetDirectoryName(Application.ExecutablePath)+ @"\Settings.xml";
            if (File.Exists(strPath))
            {
                StreamReader reader = new StreamReader(strPath);
                string xmlSchema = reader.ReadToEnd();
                reader.Close();
                // Any parse error is swallowed here; the null check below turns it into the same
                // warning as a missing file.
                try
                {
                    PluginParam.ReadXml(settingsDataSet, xmlSchema);
                    if (settingsDataSet.Settings.Rows.Count > 0)
                    {
                        row = (SettingsDataSet.SettingsRow)settingsDataSet.Settings.Rows[0];
                    }
                }
                catch { }
            }
            if (row == null)
            {
                CMessageBox.Warning(this, "Adatbázis elérés nincs beállítva");
                Close();
                return;
            }
            // Appends the catalog name so several windows against different databases can be told
            // apart.
            Text = Text + " [Adatbázis: " + (row.IsCatalogNameNull() ? string.Empty : row.CatalogName) + "]";

            CheckExpiredContracts();
        }

        private void ExpiredContractForm_Shown(object sender, EventArgs e)
        {
            if(mIsDemo)
            {
                CMessageBox.Warning(this, "Hiányzó licenc fájl vagy tálcaprogram opció." + Environment.NewLine + "Lejárt határidő ellenőrzése csak érvényes licenc esetén történik.");
            }
        }

        /// <summary>
        /// Runs on load and on every calendar change, reusing one new connection per call and
        /// closing it in finally.
        /// </summary>
        private void CheckExpiredContracts()
        {
            // Continues if only one of the two names is set, leaving the other to the connection
            // config.
            if (row.IsCatalogNameNull() && row.IsServerNameNull()) return;
            ConnectionConfig con = new ConnectionConfig();
            if (!row.IsServerNameNull()) con.ServerName = row.ServerName;
            if (!row.IsCatalogNameNull()) con.CatalogName = row.CatalogName;
            SqlConnection sqlCon = con.GetConnectionString();
            try
            {
                sqlCon.Open();
                contractInvoicingTableAdapter.Connection = sqlCon;
                contractLicensingTableAdapter.Connection = sqlCon;
                contractTableAdapter.Connection = sqlCon;
                contractTodoTableAdapter.Connection = sqlCon;
                contractSettingTableAdapter.Connection = sqlCon;
                // The user filter is shown only when IsAllUser is false; UserId is still passed to
                // every query below in both cases.
                if (!row.IsAllUser)
                {
                    contoUserTableAdapter.Connection = sqlCon;
                    contoUserTableAdapter.Fill(mainFormDataSet.ContoUser, row.UserId);
                    // An unknown user id leaves the designer text in place.
                    if (mainFormDataSet.ContoUser.Rows.Count > 0)
                    {
                        UserLabel.Text = mainFormDataSet.ContoUser.Rows[0][mainFormDataSet.ContoUser.FullNameColumn].ToString() + " felhasználóhoz tartozó lejárt határidők";
                    }
                }
                DateTime dt = monthCalendar.SelectionRange.Start.Date;
                // End of the selected day: 00:00:00 plus 86399 seconds is 23:59:59, so deadlines
                // falling anywhere on that day count as overdue.
                DateTime currentDate = dt.AddSeconds(86399);
                // Demo mode stops after the user label is set, so all counters keep their designer
                // value of 0; the finally block still closes the connection.
                if(mIsDemo)
                {
                    return;
                }
                contractTodoTableAdapter.Fill(mainFormDataSet.ContractTodo, row.UserId, currentDate);
                if (mainFormDataSet.ContractTodo.Rows.Count > 0)
                {
                    TodoLogoLabel.Image = global::ContractTray.Properties.Resources.error_in_row;
                }
                else
                {
                    TodoLogoLabel.Image = global::ContractTray.Properties.Resources.ok_contract;
                }
                TodoNrLabel.Text = mainFormDataSet.ContractTodo.Rows.Count.ToString();

                contractLicensingTableAdapter.Fill(mainFormDataSet.ContractLicensing, row.UserId,currentDate);
                if (mainFormDataSet.ContractLicensing.Rows.Count > 0)
                {
                    LicencingLogoLabel.Image = global::ContractTray.Properties.Resources.error_in_row;
                }
                else
                {
                    LicencingLogoLabel.Image = global::ContractTray.Properties.Resources.ok_contract;
                }
                LicencingNrLabel.Text = mainFormDataSet.ContractLicensing.Rows.Count.ToString();

                contractSettingTableAdapter.Fill(mainFormDataSet.ContractSetting);
                // Used when the setting table has no row.
                int iDeadlineDay = 10;
                if (mainFormDataSet.ContractSetting.Rows.Count > 0)
                {
                    // Direct cast throws if the column holds DBNull; the catch below then shows
                    // the message and leaves the remaining counters unchanged.
                    iDeadlineDay = (int)mainFormDataSet.ContractSetting.Rows[0][mainFormDataSet.ContractSetting.DeadlineDayColumn];
                }
                // Measured from the end of the selected day, e.g. day 10 with 10 days gives 20 at
                // 23:59:59.
                DateTime dtDeadline = currentDate.AddDays(iDeadlineDay);
                contractTableAdapter.Fill(mainFormDataSet.Contract, dtDeadline,row.UserId);
                if (mainFormDataSet.Contract.Rows.Count > 0)
                {
                    DeadlineLogoLabel.Image = global::ContractTray.Properties.Resources.error_in_row;
                }
                else
                {
                    DeadlineLogoLabel.Image = global::ContractTray.Properties.Resources.ok_contract;
                }
                DeadlineNrLabel.Text = mainFormDataSet.Contract.Rows.Count.ToString();
                DeadlineLabel.Text = iDeadlineDay.ToString()+ "  napon belül lejáró szerődés:";
                contractInvoicingTableAdapter.Fill(mainFormDataSet.ContractInvoicing,row.UserId, currentDate);
                if (mainFormDataSet.ContractInvoicing.Rows.Count > 0)
                {
                    InvoiceLogoLabel.Image = global::ContractTray.Properties.Resources.error_in_row;
                }
                else
                {
                    InvoiceLogoLabel.Image = global::ContractTray.Properties.Resources.ok_contract;
                }
                InvoiceNrLabel.Text = mainFormDataSet.ContractInvoicing.Rows.Count.ToString();
            }
            catch(Exception ex)
            {
                // Any failure is shown as a warning and the counters already filled keep their new
                // values.
                CMessageBox.Warning(this, ex.Message);
            }
            finally
            {
                sqlCon.Close();
            }
        }

        private void monthCalendar_DateChanged(object sender, DateRangeEventArgs e)
        {
            CheckExpiredContracts();
        }
    }
}
