/*
 * Runs the tray program, both through its entry point and through MainForm's private handlers
 * called by reflection, and checks the tray icon, its menu and the messages it raises. LoadedTray
 * builds a MainForm and runs its load handler. That handler leaves isDemo set, so tests that need
 * the overdue check clear it first. Each handler call goes through Answer, which answers the modal
 * forms it opens and collects their texts. The shared catalogs decide each outcome: Contracts has
 * data, Empty has no tables and Broken has tables without their columns.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Cobra.Custom;
using LorlaLiaLicence.Licence;
using Xunit;

namespace ContractTray.Tests
{
    public class TrayTests : UiTest
    {
        /// <summary>
        /// Runs Program.Main; once MainForm runs, tells whether its tray icon shows and ends it
        /// through "Kilépés". False when Main ended without a MainForm.
        /// </summary>
        private static bool RunMainUntilExit()
        {
            // Stays false when Main returns before a MainForm runs, because the tick then never
            // finds one.
            bool shown = false;
            // A Windows Forms timer ticks on the message loop that Main starts, so the handler
            // runs on the form's own thread and nothing ticks before that loop begins.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // Mono lists a form in OpenForms only once it is activated, which the hidden tray
                // form never is: take it from the message loop's context.
                Type thread = typeof(Form).Assembly.GetType("System.Windows.Forms.Application+MWFThread");
                object current = thread.GetProperty("Current", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
                ApplicationContext context = (ApplicationContext)thread.GetProperty("Context", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(current);
                // A null context means the loop has not started yet; a context whose main form is
                // not a MainForm is skipped too.
                MainForm form = context == null ? null : context.MainForm as MainForm;
                if (form == null) return;
                // Stopped first so that no later tick calls the exit handler again while the loop
                // shuts down.
                timer.Stop();
                shown = Field<NotifyIcon>(form, "trayIcon").Visible;
                Call(form, "ExitContractTray_Click", NoArgs);
            };
            timer.Start();
            // Main takes no arguments and blocks until its message loop ends, here through the
            // exit handler the tick calls.
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
            timer.Dispose();
            return shown;
        }

        [Fact]
        public void Start_WritesDefaultSettingsRunsInTheTrayAndExitEndsIt()
        {
            File.Delete(SettingsPath);
            Assert.True(RunMainUntilExit());
            Assert.Empty(Application.OpenForms);
            SettingsDataSet.SettingsRow row = LoadSetting.Load(new SettingsDataSet());
            // Main created Settings.xml with the same defaults that LoadSetting gives a file
            // without rows.
            Assert.Equal(".\\sqlexpress", row.ServerName);
            Assert.Equal("Lorlalia", row.CatalogName);
        }

        [Fact]
        public void Start_SecondCopyEndsUnlessSeveralCopiesAreAllowed()
        {
            // Holding the mutex under this name makes the program see a copy already running.
            using (new Mutex(false, "ContractTray"))
            {
                WriteSettings("Contracts");
                // Without mutex mode the second copy ends before the tray appears.
                Assert.False(RunMainUntilExit());
                WriteSettings("Contracts", row => row.IsMutexMode = true);
                Assert.True(RunMainUntilExit());
            }
        }

        [Fact]
        public void OverdueCheck_CountsOverdueItemsAndSettingsWithoutTablesResetsTheTray()
        {
            WriteSettings("Contracts");
            MainForm form = LoadedTray();
            // Tests begin behind the licence check, which the licence stand-in always refuses.
            Assert.True(Field<bool>(form, "isDemo"));
            // Cleared so that CheckExpiredContracts reads the catalog; a test below shows demo
            // mode keeps the no-overdue text.
            SetField(form, "isDemo", false);
            NotifyIcon trayIcon = Field<NotifyIcon>(form, "trayIcon");

            Call(form, "CheckExpiredContracts");
            // 6 is the sum of the four list counts for today: 2 + 1 + 2 + 1.
            Assert.Equal("Szerződés(ek)hez 6 lejárt határidő tartozik!", trayIcon.Text);
            Assert.Equal(trayIcon.Text, trayIcon.BalloonTipTitle);

            // texts[0] is the dialog title and texts[1] the warning raised after OK.
            var texts = Answer(() => Call(form, "SettingContractTray_Click", NoArgs), settings =>
            {
                Find<TextEdit>(settings, "catalogEdit").Value = "Empty";
                // The program's own assembly file, so the contract path exists.
                Find<TextEdit>(settings, "ContractPathEdit").Value = typeof(MainForm).Assembly.Location;
                Click(settings, "OK");
            });
            Assert.Equal("Az adatbázisban nincsenek szerződés adatokhoz tartozó táblák!", texts[1]);
            Assert.Equal("Nincs lejárt szerződés határidő", trayIcon.Text);
            // Enabled because that path exists, even though the new catalog has no tables.
            Assert.True(Field<ContextMenu>(form, "trayMenu").MenuItems["startContractProgramMenuItem"].Enabled);
        }

        [Fact]
        public void OverdueCheck_WarnsWhenAQueryFails()
        {
            WriteSettings("Broken");
            MainForm form = LoadedTray();
            SetField(form, "isDemo", false);
            // Broken holds the contract tables with only an Id column, so the queries fail.
            Assert.StartsWith("Lejárt határidők ellenőrzése sikertelen!", Answer(() => Call(form, "CheckExpiredContracts")).Single());
        }

        [Theory]
        [InlineData(true, "Contracts")]
        [InlineData(false, "Empty")]
        [InlineData(false, null)]
        public void OverdueCheck_LeavesTheOkTooltipInDemoModeOrWithoutTables(bool isDemo, string catalog)
        {
            WriteSettings(catalog);
            MainForm form = LoadedTray();
            SetField(form, "isDemo", isDemo);
            // Demo mode, a catalog without tables and no catalog at all each leave the no-overdue
            // text.
            Call(form, "CheckExpiredContracts");
            Assert.Equal("Nincs lejárt szerződés határidő", Field<NotifyIcon>(form, "trayIcon").Text);
        }

        [Fact]
        public void BalloonClick_OpensTheListInDemoMode()
        {
            WriteSettings("Contracts");
            // isDemo stays as the load set it, so the licence warning comes first and the list
            // opens after it.
            var texts = Answer(() => Call(LoadedTray(), "TrayIcon_BalloonTipClicked", NoArgs));
            Assert.StartsWith("Hiányzó licenc fájl vagy tálcaprogram opció.", texts.Single());
            ExpiredContractForm list = Application.OpenForms.OfType<ExpiredContractForm>().Single();
            // Contracts holds two open to-dos due by today, yet the list opened in demo mode shows
            // 0.
            Assert.Equal("0", Find<Label>(list, "TodoNrLabel").Text);
        }

        [Theory]
        [InlineData(null, "Szerver- és/vagy adatbázis név nincs beállítva!")]
        [InlineData("Empty", "Az adatbázisban nincsenek szerződés adatokhoz tartozó táblák!")]
        [InlineData("Missing", "Az adatbázisban nincsenek szerződés adatokhoz tartozó táblák!")]
        [InlineData("Contracts", "Hiányzó licenc fájl vagy tálcaprogram opció.")]
        public void Open_WarnsWithoutServerCatalogOrTablesElseOpensTheList(string catalog, string message)
        {
            WriteSettings(catalog);
            var texts = Answer(() => Call(LoadedTray(), "OpenContractTray_Click", NoArgs));
            Assert.StartsWith(message, texts.Single());
            // A missing catalog is reported like one without tables; only Contracts gets past the
            // checks, warns about the licence and opens the list.
            Assert.Equal(catalog == "Contracts", Application.OpenForms.OfType<ExpiredContractForm>().Any());
        }

        [Fact]
        public void Launchers_AreEnabledForExistingPathsStartTheProgramAndWarnWhenStartFails()
        {
            // The script lives in the catalogs folder and proves it ran by creating the marker
            // file next to it.
            string marker = Path.Combine(Path.GetDirectoryName(SettingsPath), "catalogs", "started");
            string program = marker + ".sh";
            File.WriteAllText(program, "#!/bin/sh\ntouch " + marker + "\n");
            // Made executable so the tray can start it directly; this relies on a Unix shell and
            // chmod.
            System.Diagnostics.Process.Start("chmod", "+x " + program).WaitForExit();
            WriteSettings("Contracts", row => { row.ContractProgramPath = program; row.AdminProgramPath = "/nonexistent/admin.exe"; });
            MainForm form = LoadedTray();
            // Enables each launcher by whether its saved path exists; the message center path is
            // not set.
            Call(form, "CheckProgramPath");
            Menu.MenuItemCollection items = Field<ContextMenu>(form, "trayMenu").MenuItems;
            Assert.True(items["startContractProgramMenuItem"].Enabled);
            Assert.False(items["serviceProgramsMenuItem"].MenuItems["adminMenuItem"].Enabled);
            Assert.False(items["serviceProgramsMenuItem"].MenuItems["messageCenterMenuItem"].Enabled);

            Assert.Empty(Answer(() => Call(form, "StartContractProgram_Click", NoArgs)));
            // The program is started without waiting, so the marker is polled for up to 50 × 100
            // ms = 5 s.
            for (int i = 0; i < 50 && !File.Exists(marker); i++) Thread.Sleep(100);
            Assert.True(File.Exists(marker));

            // The admin path does not exist, so starting it fails with a single message.
            Assert.StartsWith("Programindítási hiba!", Answer(() => Call(form, "AdminContractTray_Click", NoArgs)).Single());
            // An unset path starts nothing and says nothing.
            Assert.Empty(Answer(() => Call(form, "MessageCenterContractTray_Click", NoArgs)));
        }

        [Fact]
        public void About_ShowsTheProgramsNameAndVersionAndCloses()
        {
            string shown = null;
            var texts = Answer(() => Call(LoadedTray(), "AboutContractTray_Click", NoArgs), about =>
            {
                shown = Find<Label>(about, "ProductLabel").Text + " " + Find<Label>(about, "VersionLabel").Text;
                Click(about, "OK");
            });
            // Only the About form's title is recorded, and OK closes it.
            Assert.Equal(new[] { "Névjegy" }, texts);
            Assert.Equal("ContractTray Verzió: 1.0.0.0", shown);
        }

        [Fact]
        public void LicenceCheck_ShowsTheLicenceFormForTheProgramFolder()
        {
            // The licence form is still among the open forms after Answer returns, so it is looked
            // up there; UiTest.Dispose disposes it after the test.
            Answer(() => Call(LoadedTray(), "CheckLicence_Click", NoArgs));
            LicenceViewForm licence = Application.OpenForms.OfType<LicenceViewForm>().Single();
            // The message ends with the runner's folder, the same one that holds Settings.xml.
            Assert.EndsWith(Path.GetDirectoryName(SettingsPath), Find<Label>(licence, "MessageLabel").Text);
        }
    }
}
