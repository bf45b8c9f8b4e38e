/*
 * Drives the Settings dialog through Answer and checks what it writes to Settings.xml, reading it
 * back with LoadSetting.Load. The steps passed to Answer are matched in order to the modal forms
 * that open: the dialog, a user sign-in prompt, message boxes and a file dialog. Each form is
 * recorded in the returned texts by its message or its title. The tests cover saving and
 * cancelling, the defaults, the connection test, choosing a single user and the program path
 * lookup.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cobra.Custom;
using Xunit;

namespace ContractTray.Tests
{
    public class SettingsTests : UiTest
    {
        /// <summary>
        /// Checking this radio button opens the sign-in prompt, so the step after SelectUser
        /// answers that prompt rather than the dialog.
        /// </summary>
        private static void SelectUser(Form settings)
        {
            Find<RadioButton>(settings, "SelectedUserRadioBtn").Checked = true;
        }

        [Fact]
        public void Settings_OkSavesTheEditsAndCancelLeavesTheFile()
        {
            WriteSettings("Contracts");
            Answer(() => new Settings().ShowDialog(), settings =>
            {
                Find<TextEdit>(settings, "catalogEdit").Value = "Empty";
                Find<TextEdit>(settings, "AdminPathEdit").Value = "/bin/true";
                Find<CheckBox>(settings, "MutexModeCheckBox").Checked = true;
                Click(settings, "OK");
            });
            SettingsDataSet.SettingsRow row = LoadSetting.Load(new SettingsDataSet());
            // The contract path was not edited and reads back as an empty string.
            Assert.Equal(("Empty", "/bin/true", "", true), (row.CatalogName, row.AdminProgramPath, row.ContractProgramPath, row.IsMutexMode));

            string saved = File.ReadAllText(SettingsPath);
            Answer(() => new Settings().ShowDialog(), settings =>
            {
                Find<TextEdit>(settings, "catalogEdit").Value = "Other";
                // Cancel must leave the file byte for byte as the OK run saved it.
                Click(settings, "Mégse");
            });
            Assert.Equal(saved, File.ReadAllText(SettingsPath));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Settings_AreTheDefaultsWhenTheFileHoldsNoRowsOrCannotBeRead(bool unreadable)
        {
            // A file holding the schema but no rows; in the unreadable case it is then overwritten
            // with a lone "<".
            new SettingsDataSet().WriteXml(SettingsPath, XmlWriteMode.WriteSchema);
            if (unreadable) File.WriteAllText(SettingsPath, "<");
            SettingsDataSet dataSet = new SettingsDataSet();
            SettingsDataSet.SettingsRow row = LoadSetting.Load(dataSet);
            // Load adds the default row to the data set it was given rather than returning a
            // detached row.
            Assert.Same(row, dataSet.Settings.Rows[0]);
            Assert.Equal((".\\sqlexpress", "Lorlalia"), (row.ServerName, row.CatalogName));
        }

        [Theory]
        [InlineData("Contracts", "Adatbázis azonosítás sikeres!")]
        [InlineData("Missing", "Hibás adatbázis azonosítás!")]
        public void ConnectionTest_TellsWhetherTheCatalogOpens(string catalog, string message)
        {
            WriteSettings(catalog);
            var texts = Answer(() => new Settings().ShowDialog(), settings => Click(settings, "Kapcsolat tesztelése"));
            // The click raises a message box, which Answer closes because no steps are left. The
            // dialog is then answered a second time and closed, so its title appears both before
            // and after the message.
            Assert.Equal(new[] { "Beállítások", message, "Beállítások" }, texts);
        }

        [Fact]
        public void UserChoice_SignedInUsersNameBecomesTheCaptionAndIsSaved()
        {
            WriteSettings("Contracts");
            string caption = null;
            // Steps in order: the dialog, the prompt the radio button opens, then the dialog again
            // once the prompt closes.
            Answer(() => new Settings().ShowDialog(), SelectUser, prompt =>
            {
                Find<TextBox>(prompt, "UserIdBox").Text = "2";
                Click(prompt, "OK");
            }, settings =>
            {
                caption = Find<RadioButton>(settings, "SelectedUserRadioBtn").Text;
                Click(settings, "OK");
            });
            Assert.Equal("Nagy Béla", caption);
            SettingsDataSet.SettingsRow row = LoadSetting.Load(new SettingsDataSet());
            Assert.Equal((false, 2), (row.IsAllUser, row.UserId));

            // Opened again, the saved user's name is the caption.
            Answer(() => new Settings().ShowDialog(), settings => caption = Find<RadioButton>(settings, "SelectedUserRadioBtn").Text + " " + Find<RadioButton>(settings, "SelectedUserRadioBtn").Checked);
            // The step only reads the caption and state; the dialog is closed by Answer's fallback
            // on a later tick.
            Assert.Equal("Nagy Béla True", caption);
        }

        [Fact]
        public void UserChoice_SavedUserOnAnUnreachableCatalogStillOpensTheDialog()
        {
            WriteSettings("Missing", row => { row.IsAllUser = false; row.UserId = 1; });
            string caption = null;
            Answer(() => new Settings().ShowDialog(), settings =>
            {
                caption = Find<RadioButton>(settings, "SelectedUserRadioBtn").Text;
                settings.Close();
            });
            // The user's name cannot be read from a missing catalog, so the button keeps its
            // generic caption and the dialog still opens.
            Assert.Equal("Választott felhasználó", caption);
        }

        [Fact]
        public void UserChoice_FailedSignInWarnsAndReturnsToAllUsers()
        {
            WriteSettings("Contracts");
            string state = null;
            // Texts arrive as the dialog title, the prompt title, then the warning at index 2; the
            // last step reads the dialog after the warning closes.
            var texts = Answer(() => new Settings().ShowDialog(), SelectUser, prompt => Click(prompt, "Mégse"), message => message.Close(), settings =>
            {
                state = Find<RadioButton>(settings, "AllUserRadioBtn").Checked + " " + Find<RadioButton>(settings, "SelectedUserRadioBtn").Text;
                settings.Close();
            });
            Assert.Equal("Hibás név vagy jelszó.", texts[2]);
            // The cancelled sign-in checks the all-users button again.
            Assert.Equal("True Választott felhasználó", state);
        }

        [Fact]
        public void ProgramPathLookup_OpensAFileDialog()
        {
            WriteSettings("Contracts", row => row.ContractProgramPath = "/bin/true");
            object value = null;
            // The path editor holds exactly one button, the lookup, whose click opens the file
            // dialog recorded as texts[1].
            var texts = Answer(() => new Settings().ShowDialog(),
                settings => Find<TextEdit>(settings, "ContractPathEdit").Controls.OfType<Button>().Single().PerformClick(),
                fileDialog => fileDialog.Close(),
                settings =>
                {
                    value = Find<TextEdit>(settings, "ContractPathEdit").Value;
                    settings.Close();
                });
            Assert.Equal("Open", texts[1]);
            // A cancelled file dialog clears the path.
            Assert.Equal(DBNull.Value, value);
        }
    }
}
