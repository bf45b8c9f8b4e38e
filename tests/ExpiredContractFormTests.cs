/*
 * Opens ExpiredContractForm against the catalogs UiTest prepares and checks its four count labels,
 * its captions and what it does with incomplete or missing settings. Each test first writes
 * Settings.xml with WriteSettings. It then shows the form through Answer, which closes any message
 * box the form raises and returns that box's text, so an empty result means the form opened
 * without a message.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ContractTray.Tests
{
    public class ExpiredContractFormTests : UiTest
    {
        /// <summary>
        /// Label texts in the order to-do, licensing, deadline, invoice, which is the order of
        /// every expected array below.
        /// </summary>
        private static string[] Counts(Form list)
        {
            return new[] { "TodoNrLabel", "LicencingNrLabel", "DeadlineNrLabel", "InvoiceNrLabel" }.Select(name => Find<Label>(list, name).Text).ToArray();
        }

        [Fact]
        public void List_CountsEachCategoryForThePickedDay()
        {
            WriteSettings("Contracts");
            ExpiredContractForm list = new ExpiredContractForm(false);
            Assert.Empty(Answer(list.Show));
            // From the Contracts rows: to-do 2 (three days overdue and due today, the done one
            // left out), licensing 1, deadline 2 (contracts ending in 5 and 7 days with a limit of
            // 7), invoice 1 (the uninvoiced one).
            Assert.Equal(new[] { "2", "1", "2", "1" }, Counts(list));
            Assert.Equal("7  napon belül lejáró szerődés:", Find<Label>(list, "DeadlineLabel").Text);
            Assert.Equal("Lejárt szerződés határidők [Adatbázis: Contracts]", list.Text);

            // Picking a day three days ahead adds the to-do due in 3 days and the licence due
            // tomorrow, giving 3 and 2.
            Find<MonthCalendar>(list, "monthCalendar").SetDate(DateTime.Today.AddDays(3));
            Assert.Equal(new[] { "3", "2", "2", "1" }, Counts(list));
        }

        [Fact]
        public void List_ShowsTheSelectedUsersNameAndOwnItems()
        {
            WriteSettings("Contracts", row => { row.IsAllUser = false; row.UserId = 2; });
            ExpiredContractForm list = new ExpiredContractForm(false);
            Assert.Empty(Answer(list.Show));
            Assert.Equal("Nagy Béla felhasználóhoz tartozó lejárt határidők", Find<Label>(list, "UserLabel").Text);
            // Only user 2's rows count: the to-do due today and the contract ending in 7 days; its
            // licence is not due yet and its invoice is done.
            Assert.Equal(new[] { "1", "0", "1", "0" }, Counts(list));
        }

        [Theory]
        [InlineData("Contracts", false)]
        [InlineData(null, true)]
        public void List_OpensWhenOnlyTheServerOrOnlyTheCatalogIsSet(string catalog, bool withServer)
        {
            WriteSettings(catalog, row => { if (!withServer) row["ServerName"] = DBNull.Value; });
            ExpiredContractForm list = new ExpiredContractForm(false);
            Answer(list.Show);
            Assert.False(list.IsDisposed);
            // With a null catalog the concatenation leaves the brackets empty.
            Assert.Equal("Lejárt szerződés határidők [Adatbázis: " + catalog + "]", list.Text);
        }

        [Fact]
        public void List_WarnsAndClosesWithoutSettings()
        {
            File.Delete(SettingsPath);
            ExpiredContractForm list = new ExpiredContractForm(false);
            Assert.Equal(new[] { "Adatbázis elérés nincs beállítva" }, Answer(list.Show));
            Assert.True(list.IsDisposed);
        }
    }
}
