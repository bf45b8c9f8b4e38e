using System.Data.SqlClient;
using Cobra.Base;

namespace ContractTray
{
    /// <summary>
    /// Tells whether the catalog in the saved settings holds all the contract tables.
    /// </summary>
    public class CheckContractRegistryTables
    {
        private static readonly string[] ContractTables = { "ContoUser", "Contract", "ContractTodo", "ContractLicensing", "ContractInvoicing", "ContractSetting" };

        public bool IsExistContractTables()
        {
            SettingsDataSet.SettingsRow row = LoadSetting.Load(new SettingsDataSet());
            ConnectionConfig config = new ConnectionConfig();
            config.ServerName = row.ServerName;
            config.CatalogName = row.CatalogName;

            try
            {
                using (SqlConnection connection = config.GetConnectionString())
                {
                    connection.Open();
                    foreach (string table in ContractTables)
                    {
                        // Selects no rows; a missing table makes the server refuse the statement.
                        new SqlCommand("SELECT * FROM " + table + " WHERE 1 = 0", connection).ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
