/*
 * Runs a notification-area form that hides its window once shown and reports overdue contract
 * deadlines through the tray icon, its tooltip and a balloon tip. The settings row is read from
 * the local settings store at load and read again each time CheckProgramPath runs.
 * CheckProgramPath enables the context-menu items whose external program paths point to existing
 * files. CheckExpiredContracts then counts due rows in four contract tables over one shared SQL
 * connection. It does nothing in demo mode, which holds unless the licence file is loaded and
 * marks this as a tray program.
 */
using LorlaLiaLicence;
using Cobra.Base;
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ContractTray
{
    /// <summary>
    /// Tray-only form: the window itself is minimized and hidden, and all interaction goes through
    /// the context menu and the balloon tip.
    /// </summary>
    public class MainForm : BaseForm
    {
        /// <summary>
        /// Created in InitTrayIcon and shown in OnShown; CheckExpiredContracts and the settings
        /// handler swap its icon and text.
        /// </summary>
        private NotifyIcon trayIcon;
        /// <summary>
        /// Menu items that CheckProgramPath toggles carry a Name, because it finds them by that key
        /// rather than by position.
        /// </summary>
        private ContextMenu trayMenu;
        /// <summary>
        /// Filled by the five adapters below whenever CheckExpiredContracts runs; only row counts
        /// and the first ContractSetting row are read.
        /// </summary>
        private MainFormDataSet mainFormDataSet = new MainFormDataSet();
        private MainFormDataSetTableAdapters.ContractInvoicingTableAdapter contractInvoicingTableAdapter = new MainFormDataSetTableAdapters.ContractInvoicingTableAdapter();
        private MainFormDataSetTableAdapters.ContractLicensingTableAdapter contractLicensingTableAdapter = new MainFormDataSetTableAdapters.ContractLicensingTableAdapter();
        private MainFormDataSetTableAdapters.ContractTableAdapter contractTableAdapter = new MainFormDataSetTableAdapters.ContractTableAdapter();
        private MainFormDataSetTableAdapters.ContractTodoTableAdapter contractTodoTableAdapter = new MainFormDataSetTableAdapters.ContractTodoTableAdapter();
        private MainFormDataSetTableAdapters.ContractSettingTableAdapter contractSettingTableAdapter = new MainFormDataSetTableAdapters.ContractSettingTableAdapter();
        private SettingsDataSet settingsDataSet = new SettingsDataSet();
        /// <summary>
        /// Stays null until MainForm_Load runs; CheckProgramPath and a successful settings dialog
        /// replace it with a freshly loaded row.
        /// </summary>
        private SettingsDataSet.SettingsRow row = null;

        private LorlaLiaLicence.Licence.LicenceInformation licenceInformation =
            new LorlaLiaLicence.Licence.LicenceInformation();

        /// <summary>
        /// Starts true, so the expiry check stays off unless MainForm_Load finds a loaded licence
        /// that marks this as a tray program.
        /// </summary>
        private bool isDemo = true;

        private IContainer components = null;

        public MainForm()
        {
            this.InitializeComponent();

            // The menu must exist before InitTrayIcon, which attaches trayMenu to the icon; the
            // other order would attach null.
            this.InitContextMenu();
            this.InitTrayIcon();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            this.row = LoadSetting.Load(this.settingsDataSet);
            // If the licence fails to load, isDemo keeps its default of true.
            if (this.licenceInformation.Loaded()) this.isDemo = !this.licenceInformation.IsTrayProgram;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            this.trayIcon.Visible = true;
            this.Visible = false;
            this.ShowInTaskbar = false;

            // Blocks the UI thread for five seconds, so the icon is visible but its menu does not
            // respond until the checks below have run.
            Thread.Sleep(5000);

            // Called first because it reloads row, which CheckExpiredContracts then dereferences.
            this.CheckProgramPath();
            this.CheckExpiredContracts();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The base call raises Load, which runs MainForm_Load; without it, settings and
            // licence state are never read.
            base.OnLoad(e);
        }

        private void InitTrayIcon()
        {
            this.trayIcon = new NotifyIcon();
            this.trayIcon.Text = "Nincs lejárt szerződés határidő";

            this.trayIcon.Icon = ContractTray.Properties.Resources.ContractTray_Ok;

            this.trayIcon.ContextMenu = this.trayMenu;
            // The balloon is only raised by CheckExpiredContracts when overdue items exist, so
            // this opens the overdue list for that case.
            this.trayIcon.BalloonTipClicked += new EventHandler(this.TrayIcon_BalloonTipClicked);
        }

        private void TrayIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            // The demo flag is handed on so the detail form runs in the same mode as the tray.
            ExpiredContractForm expiredContractForm = new ExpiredContractForm(this.isDemo);
            expiredContractForm.Show();
        }

        private void InitContextMenu()
        {
            this.trayMenu = new ContextMenu();
            this.trayMenu.MenuItems.Add(new MenuItem("Szerződés kezelő program indítása", StartContractProgram_Click){Name = "startContractProgramMenuItem"});
            this.trayMenu.MenuItems.Add("-");

            MenuItem trayOpenContract = new MenuItem("Megnyitás", OpenContractTray_Click);
            this.trayMenu.MenuItems.Add(trayOpenContract);
            trayOpenContract.DefaultItem = true;

            this.trayMenu.MenuItems.Add("-");

            MenuItem traySettingContract = new MenuItem("Beállítások", SettingContractTray_Click);
            this.trayMenu.MenuItems.Add(traySettingContract);

            // This item has no click handler; it only groups the three service-program items added
            // under it by name.
            this.trayMenu.MenuItems.Add(new MenuItem("Kiszolgáló programok intítása") { Name = "serviceProgramsMenuItem"});

            this.trayMenu.MenuItems["serviceProgramsMenuItem"].MenuItems.Add(new MenuItem("Felhasználó kezelő", AdminContractTray_Click){Name = "adminMenuItem"});
            this.trayMenu.MenuItems["serviceProgramsMenuItem"].MenuItems.Add(new MenuItem("Adatbázis kezelő", DbCreatorContractTray_Click){Name = "dbCreatorMenuItem"});
            this.trayMenu.MenuItems["serviceProgramsMenuItem"].MenuItems.Add(new MenuItem("Üzenetközpont", MessageCenterContractTray_Click){Name = "messageCenterMenuItem"});
            
            this.trayMenu.MenuItems.Add("-");
            MenuItem trayAboutContract = new MenuItem("Névjegy", AboutContractTray_Click);
            this.trayMenu.MenuItems.Add(trayAboutContract);

            MenuItem trayLicenceCheck = new MenuItem("Licence ellenőrzés", CheckLicence_Click);
            this.trayMenu.MenuItems.Add(trayLicenceCheck);

            this.trayMenu.MenuItems.Add("-");
            MenuItem trayExitContract = new MenuItem("Kilépés", ExitContractTray_Click);
            this.trayMenu.MenuItems.Add(trayExitContract);
        }

        private void AdminContractTray_Click(object sender, EventArgs e)
        {
            // These four handlers pass a path straight to StartProgram, which ignores null or
            // empty paths. CheckProgramPath keeps their items disabled unless the file exists.
            this.StartProgram(this.row.AdminProgramPath);
        }

        private void DbCreatorContractTray_Click(object sender, EventArgs e)
        {
            this.StartProgram(this.row.DbCreatorProgramPath);
        }

        private void MessageCenterContractTray_Click(object sender, EventArgs e)
        {
            this.StartProgram(this.row.MessageCenterProgramPath);
        }

        private void StartContractProgram_Click(object sender, EventArgs e)
        {
            this.StartProgram(this.row.ContractProgramPath);
        }

        private void OpenContractTray_Click(object sender, EventArgs e)
        {
            // Treats a missing settings row the same as an unset server or catalog name.
            bool isNotNull = this.row != null && !this.row.IsCatalogNameNull() && !this.row.IsServerNameNull();
            if (!isNotNull)
            {
                CMessageBox.Warning(this, "Szerver- és/vagy adatbázis név nincs beállítva!");
                return;
            }

            CheckContractRegistryTables checkContractRegistryTables = new CheckContractRegistryTables();
            isNotNull = checkContractRegistryTables.IsExistContractTables();

            if (!isNotNull)
            {
                CMessageBox.Warning(this, "Az adatbázisban nincsenek szerződés adatokhoz tartozó táblák!");
                return;
            }

            ExpiredContractForm expiredContractForm = new ExpiredContractForm(this.isDemo);
            expiredContractForm.Show();
        }

        private void SettingContractTray_Click(object sender, EventArgs e)
        {
            Settings settingForm = new Settings();
            // Only an OK result reloads settings and rechecks the tables; CheckProgramPath at the
            // end runs for any result.
            bool isOk = settingForm.ShowDialog() == DialogResult.OK;

            if (isOk)
            {
                this.row = LoadSetting.Load(this.settingsDataSet);

                CheckContractRegistryTables checkContractRegistryTables = new CheckContractRegistryTables();
                isOk = checkContractRegistryTables.IsExistContractTables();

                if (!isOk)
                {
                    // With no contract tables there is nothing to report, so any earlier overdue
                    // icon and tooltip text are reset.
                    this.trayIcon.Icon = ContractTray.Properties.Resources.ContractTray_Ok;
                    this.trayIcon.Text = "Nincs lejárt szerződés határidő";

                    CMessageBox.Warning(this, "Az adatbázisban nincsenek szerződés adatokhoz tartozó táblák!");
                }
                else
                {
                    this.CheckExpiredContracts();
                }
            }

            // Runs after any dialog result, so a path changed in the settings store takes effect
            // in the menu even when the dialog was cancelled.
            this.CheckProgramPath();
            
        }

        private void AboutContractTray_Click(object sender, EventArgs e)
        {
            ContractTray.About about = new ContractTray.About();
            about.ShowDialog();
        }

        private void CheckLicence_Click(object sender, EventArgs e)
        {
            string programFolder = Path.GetDirectoryName(Application.ExecutablePath);
            var licenceViewForm = new LorlaLiaLicence.Licence.LicenceViewForm(programFolder);
            licenceViewForm.Show();
        }

        private void ExitContractTray_Click(object sender, EventArgs e)
        {
            // Disposing the icon before closing removes it from the notification area right away
            // instead of leaving a stale icon.
            this.trayIcon.Dispose();
            this.Close();
        }
        
        private void StartProgram(string programPath)
        {
            // Null or empty paths return silently; launch failures show the exception message in a
            // warning instead of propagating.
            if (string.IsNullOrEmpty(programPath)) return;

            try
            {
                System.Diagnostics.Process.Start(programPath);
            }
            catch (Exception ex)
            {
                CMessageBox.Warning(this, "Programindítási hiba!", ex.Message);
            }
            
        }

        private void CheckExpiredContracts()
        {
            // The same three guards as the manual open path, but they return silently because this
            // runs unattended at startup and after settings changes.
            if (this.isDemo) return;

            bool isNotNull = !this.row.IsServerNameNull() && !this.row.IsCatalogNameNull();
            if (!isNotNull) return;

            CheckContractRegistryTables checkContractRegistryTables = new CheckContractRegistryTables();
            isNotNull = checkContractRegistryTables.IsExistContractTables();
            if (!isNotNull) return;

            ConnectionConfig connectionConfig = new ConnectionConfig();

            connectionConfig.ServerName = this.row.ServerName;
            connectionConfig.CatalogName = this.row.CatalogName;

            System.Data.SqlClient.SqlConnection connection = connectionConfig.GetConnectionString();

            try
            {
                // One opened connection is shared by all five adapters; the finally block closes
                // it whether the fills succeed or throw.
                connection.Open();

                this.contractInvoicingTableAdapter.Connection = connection;
                this.contractLicensingTableAdapter.Connection = connection;
                this.contractTableAdapter.Connection = connection;
                this.contractTodoTableAdapter.Connection = connection;
                this.contractSettingTableAdapter.Connection = connection;

                this.contractTodoTableAdapter.Fill(this.mainFormDataSet.ContractTodo, this.row.UserId, DateTime.Today);
                this.contractLicensingTableAdapter.Fill(this.mainFormDataSet.ContractLicensing, this.row.UserId, DateTime.Today);

                this.contractSettingTableAdapter.Fill(this.mainFormDataSet.ContractSetting);

                // Default look-ahead used when ContractSetting has no rows; otherwise the first
                // row's DeadlineDay value replaces it.
                int deadlineDay = 10;

                isNotNull = this.mainFormDataSet.ContractSetting.Rows.Count > 0;
                if (isNotNull)
                {
                    deadlineDay = (int) this.mainFormDataSet.ContractSetting.Rows[0]
                        [this.mainFormDataSet.ContractSetting.DeadlineDayColumn];
                }

                // Only contract expiry uses a future cut-off; with deadlineDay = 10 and today 1 March,
                // contracts due up to 11 March count. The other three tables are filled with
                // today's date.
                var deadLine = DateTime.Today.AddDays(deadlineDay);

                this.contractTableAdapter.Fill(this.mainFormDataSet.Contract, deadLine, this.row.UserId);

                this.contractInvoicingTableAdapter.Fill(this.mainFormDataSet.ContractInvoicing, this.row.UserId,
                    DateTime.Today);

                int expiredCount = this.mainFormDataSet.ContractTodo.Rows.Count +
                                   this.mainFormDataSet.ContractLicensing.Rows.Count +
                                   this.mainFormDataSet.Contract.Rows.Count +
                                   this.mainFormDataSet.ContractInvoicing.Rows.Count;

                isNotNull = expiredCount > 0;
                if (isNotNull)
                {
                    this.trayIcon.Icon = ContractTray.Properties.Resources.ContractTray_Expired;

                    this.trayIcon.BalloonTipTitle = string.Format("Szerződés(ek)hez {0} lejárt határidő tartozik!",
                        expiredCount.ToString());
                    this.trayIcon.BalloonTipText = "Ide kattintva megtekinthető a lejárt határidő(k) fajtája és száma";
                    // The balloon is requested with a 30-second timeout; clicking it opens
                    // ExpiredContractForm through TrayIcon_BalloonTipClicked.
                    this.trayIcon.ShowBalloonTip(30000);
                    this.trayIcon.Text = string.Format("Szerződés(ek)hez {0} lejárt határidő tartozik!",
                        expiredCount.ToString());
                }
                else
                {
                    // Restores the normal icon and text, so a previous overdue state is cleared
                    // once the count drops to zero.
                    this.trayIcon.Icon = ContractTray.Properties.Resources.ContractTray_Ok;
                    this.trayIcon.Text = "Nincs lejárt szerződés határidő";
                }
            }
            catch (Exception ex)
            {
                CMessageBox.Warning(this, "Lejárt határidők ellenőrzése sikertelen!", ex.Message);
            }
            finally
            {
                connection.Close();
            }
        }

        private void CheckProgramPath()
        {
            // Reloading here lets path edits made outside this form be picked up each time the
            // check runs.
            this.row = LoadSetting.Load(this.settingsDataSet);

            // All four items are disabled first, then each is re-enabled only if its path is
            // non-empty and the file exists. For example, an admin path set to a deleted file
            // leaves the admin item greyed out.
            this.trayMenu.MenuItems["startContractProgramMenuItem"].Enabled = false;
            this.trayMenu.MenuItems["serviceProgramsMenuItem"].MenuItems["adminMenuItem"].Enabled = false;
            this.trayMenu.MenuItems["serviceProgramsMenuItem"].MenuItems["dbCreatorMenuItem"].Enabled = false;
            this.trayMenu.MenuItems["serviceProgramsMenuItem"].MenuItems["messageCenterMenuItem"].Enabled = false;

            bool isMissing = string.IsNullOrEmpty(this.row.ContractProgramPath) || !File.Exists(this.row.ContractProgramPath);
            if (!isMissing)
            {
                this.trayMenu.MenuItems["startContractProgramMenuItem"].Enabled = true;
            }

            isMissing = string.IsNullOrEmpty(this.row.AdminProgramPath) || !File.Exists(this.row.AdminProgramPath);
            if (!isMissing)
            {
                this.trayMenu.MenuItems["serviceProgramsMenuItem"].MenuItems["adminMenuItem"].Enabled = true;
            }

            isMissing = string.IsNullOrEmpty(this.row.DbCreatorProgramPath) || !File.Exists(this.row.DbCreatorProgramPath);
            if (!isMissing)
            {
                this.trayMenu.MenuItems["serviceProgramsMenuItem"].MenuItems["dbCreatorMenuItem"].Enabled = true;
            }

            isMissing = string.IsNullOrEmpty(this.row.MessageCenterProgramPath) || !File.Exists(this.row.MessageCenterProgramPath);
            if (!isMissing)
            {
                this.trayMenu.MenuItems["serviceProgramsMenuItem"].MenuItems["messageCenterMenuItem"].Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container when one exists, then lets the base form
            // dispose its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form starts minimized, and Load is wired to MainForm_Load, which reads settings and
        /// licence state before OnShown runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(247, 0);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(247, 55);
            this.MinimumSize = new System.Drawing.Size(255, 89);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
        }
    }
}
