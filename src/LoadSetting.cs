using Cobra.Util;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace ContractTray
{
    /// <summary>
    /// Returns a settings row, writing a default Settings.xml next to the executable when none
    /// exists.
    /// </summary>
    public static class LoadSetting
    {
        
        public static SettingsDataSet.SettingsRow Load(SettingsDataSet settingsDataSet)
        {
            // Defaults added first so a caller always gets a row even if the file cannot be read
            // or is empty.
            SettingsDataSet.SettingsRow row = settingsDataSet.Settings.NewSettingsRow();

            row.IsAllUser = true;
            row.UserId = 0;
            row.ServerName = ".\\sqlexpress";
            row.CatalogName = "Lorlalia";
            row.ContractProgramPath = string.Empty;
            row.AdminProgramPath = string.Empty;
            row.DbCreatorProgramPath = string.Empty;
            row.MessageCenterProgramPath = string.Empty;
            row.IsMutexMode = false;
            settingsDataSet.Settings.AddSettingsRow(row);
            // Clear below leaves the default row without data, so its values are kept for a file
            // that gives no row.
            object[] defaults = row.ItemArray;

            string strPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\Settings.xml";
            try
            {
                if (File.Exists(strPath))
                {
                    StreamReader reader = new StreamReader(strPath);
                    string xmlSchema = reader.ReadToEnd();
                    reader.Close();
                    // Clears the defaults so the file's first row, not the default one, becomes
                    // row 0.
                    settingsDataSet.Settings.Clear();
                    PluginParam.ReadXml(settingsDataSet, xmlSchema);
                    if (settingsDataSet.Settings.Rows.Count > 0)
                    {
                        // If the file held no rows, the defaults are added back below.
                        row = (SettingsDataSet.SettingsRow)settingsDataSet.Settings.Rows[0];
                    }
                }
                else
                {
                    // Only the defaults are written, with schema, so later reads can restore
                    // column types.
                    StringWriter writer = new StringWriter();
                    settingsDataSet.WriteXml(writer, XmlWriteMode.WriteSchema);
                    System.IO.File.WriteAllText(strPath, writer.ToString());
                }
            }
            catch { }
            if (row.RowState == DataRowState.Detached) row = (SettingsDataSet.SettingsRow)settingsDataSet.Settings.Rows.Add(defaults);
            return row;
        }
    }
}
