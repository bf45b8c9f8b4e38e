using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using SqlServerStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ContractTray.Tests
{
    /// <summary>
    /// Shared by the tests: the SQL Server stand-in on a folder of catalogs, Settings.xml next to the
    /// runner, and a timer that answers the modal forms a job opens.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        public static readonly string SettingsPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Settings.xml");
        public static readonly EventArgs[] NoArgs = { null, EventArgs.Empty };
        private static readonly string Server;

        /// <summary>
        /// Catalog "Contracts" holds the schema and a few rows dated from today, "Empty" holds no
        /// tables, "Broken" the contract tables without their columns, and "Missing" does not exist.
        /// </summary>
        static UiTest()
        {
            string folder = Path.Combine(Path.GetDirectoryName(SettingsPath), "catalogs");
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            using (SqliteConnection empty = new SqliteConnection("Data Source=" + Path.Combine(folder, "Empty.db"))) empty.Open();
            using (SqliteConnection broken = new SqliteConnection("Data Source=" + Path.Combine(folder, "Broken.db")))
            {
                broken.Open();
                new SqliteCommand("CREATE TABLE ContoUser (Id INT); CREATE TABLE Contract (Id INT); CREATE TABLE ContractTodo (Id INT); CREATE TABLE ContractLicensing (Id INT); CREATE TABLE ContractInvoicing (Id INT); CREATE TABLE ContractSetting (Id INT);", broken).ExecuteNonQuery();
            }
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(folder, "Contracts.db")))
            {
                connection.Open();
                new SqliteCommand(File.ReadAllText(Path.Combine(Path.GetDirectoryName(SettingsPath), "Schema.sql")), connection).ExecuteNonQuery();
                Insert(connection, "ContoUser", 1, "Kiss Anna", 2, "Nagy Béla");
                // Overdue, done, due today, due later.
                Insert(connection, "ContractTodo", 1, 1, 1, Day(-3), 0, 2, 1, 1, Day(-1), 1, 3, 2, 2, Day(0), 0, 4, 2, 2, Day(3), 0);
                Insert(connection, "ContractLicensing", 1, 1, 1, Day(-2), 0, 2, 2, 2, Day(1), 0);
                // Not yet invoiced, invoiced.
                Insert(connection, "ContractInvoicing", 1, 1, 1, Day(-5), 0, 2, 2, 2, Day(-5), 1);
                // Expiring within DeadlineDay, far off, on the last day of DeadlineDay.
                Insert(connection, "Contract", 1, 1, "Bérleti", Day(5), 2, 2, "Szolgáltatási", Day(30), 3, 2, "Karbantartási", Day(7));
                Insert(connection, "ContractSetting", 7);
            }
            TdsServer server = new TdsServer(folder, 0);
            server.Start();
            Server = "127.0.0.1," + server.Port;
        }

        private static string Day(int days)
        {
            return DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Inserts the values, one row for each run of as many values as the table has columns.
        /// </summary>
        private static void Insert(SqliteConnection connection, string table, params object[] values)
        {
            int columns;
            using (SqliteDataReader reader = new SqliteCommand("SELECT * FROM " + table, connection).ExecuteReader()) columns = reader.FieldCount;
            for (int row = 0; row < values.Length; row += columns)
            {
                SqliteCommand command = new SqliteCommand("INSERT INTO " + table + " VALUES (" + string.Join(", ", Enumerable.Range(0, columns).Select(i => "@p" + i)) + ")", connection);
                for (int i = 0; i < columns; i++) command.Parameters.AddWithValue("@p" + i, values[row + i]);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes Settings.xml as LoadSetting makes it, pointed at the stand-in and the catalog
        /// (unset when null).
        /// </summary>
        public static void WriteSettings(string catalog, Action<SettingsDataSet.SettingsRow> edit = null)
        {
            File.Delete(SettingsPath);
            SettingsDataSet dataSet = new SettingsDataSet();
            SettingsDataSet.SettingsRow row = LoadSetting.Load(dataSet);
            row.ServerName = Server;
            row["CatalogName"] = (object)catalog ?? DBNull.Value;
            if (edit != null) edit(row);
            dataSet.WriteXml(SettingsPath, XmlWriteMode.WriteSchema);
        }

        public static MainForm LoadedTray()
        {
            MainForm form = new MainForm();
            Call(form, "MainForm_Load", NoArgs);
            return form;
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string buttonText)
        {
            Descendants(parent).OfType<Button>().Single(b => b.Text == buttonText).PerformClick();
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        /// <summary>
        /// Runs the action while each modal form that opens is answered by the next step, and any
        /// after the last step is closed; returns the text of every form answered (a message box's
        /// message, else the form's title).
        /// </summary>
        public static List<string> Answer(Action action, params Action<Form>[] steps)
        {
            List<string> texts = new List<string>();
            int next = 0;
            bool pending = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 150 };
            timer.Tick += (sender, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (top == null || pending) return;
                Action<Form> step = next < steps.Length ? steps[next] : f => f.Close();
                next++;
                pending = true;
                // Runs outside the tick, so that a form that the step opens is answered in turn.
                top.BeginInvoke(new Action(() =>
                {
                    pending = false;
                    FieldInfo message = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    texts.Add(message != null ? (string)message.GetValue(top) : top.Text);
                    step(top);
                }));
            };
            timer.Start();
            try
            {
                action();
                DateTime end = DateTime.Now.AddSeconds(15);
                while ((next < steps.Length || pending) && DateTime.Now < end) Pump(50);
                Pump(300);
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        private static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            while (DateTime.Now < end);
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
        }
    }
}
