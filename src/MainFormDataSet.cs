/*
 * Builds in code a DataSet of six tables whose columns match the SELECT lists of the table
 * adapters, with typed column accessors for two of them. The constructor creates each table
 * through AddTable, which adds the columns from name and type pairs and registers the table with
 * the set. The properties hand out those same table instances, so a caller can pass them to an
 * adapter's Fill and read the rows back through the set.
 */
using System;
using System.Data;

namespace ContractTray
{
    /// <summary>
    /// The contract data that the tray and the list form count.
    /// </summary>
    public class MainFormDataSet : DataSet
    {
        public MainFormDataSet()
        {
            this.DataSetName = "MainFormDataSet";
            this.ContoUser = this.AddTable(new ContoUserDataTable(), "UserId", typeof(int), "FullName", typeof(string));
            // ContractTodo and ContractLicensing have the same layout: their own id, contract,
            // user, deadline and a done flag.
            this.ContractTodo = this.AddTable(new DataTable("ContractTodo"), "TodoId", typeof(int), "ContractId", typeof(int), "UserId", typeof(int), "Deadline", typeof(DateTime), "IsDone", typeof(bool));
            this.ContractLicensing = this.AddTable(new DataTable("ContractLicensing"), "LicensingId", typeof(int), "ContractId", typeof(int), "UserId", typeof(int), "Deadline", typeof(DateTime), "IsDone", typeof(bool));
            this.Contract = this.AddTable(new DataTable("Contract"), "ContractId", typeof(int), "UserId", typeof(int), "ContractName", typeof(string), "ExpiryDate", typeof(DateTime));
            this.ContractInvoicing = this.AddTable(new DataTable("ContractInvoicing"), "InvoicingId", typeof(int), "ContractId", typeof(int), "UserId", typeof(int), "InvoiceDate", typeof(DateTime), "IsInvoiced", typeof(bool));
            this.ContractSetting = this.AddTable(new ContractSettingDataTable(), "DeadlineDay", typeof(int));
        }

        public ContoUserDataTable ContoUser { get; private set; }
        public DataTable ContractTodo { get; private set; }
        public DataTable ContractLicensing { get; private set; }
        public DataTable Contract { get; private set; }
        public DataTable ContractInvoicing { get; private set; }
        public ContractSettingDataTable ContractSetting { get; private set; }

        /// <summary>
        /// Adds the table with its columns, given as name and type pairs.
        /// </summary>
        private T AddTable<T>(T table, params object[] columns) where T : DataTable
        {
            // Columns come in name and type pairs, so the count must be even and the items
            // alternate string and Type; ("UserId", typeof(int), "FullName", typeof(string)) runs
            // with i = 0 and 2 and adds two columns.
            for (int i = 0; i < columns.Length; i += 2)
            {
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
            // Tables.Add throws DuplicateNameException if a table of that name is already in the
            // set, so each name can be added once.
            this.Tables.Add(table);
            return table;
        }

        public class ContoUserDataTable : DataTable
        {
            public ContoUserDataTable() : base("ContoUser")
            {
            }

            /// <summary>
            /// Looks the column up by name on each call; the string indexer gives null until
            /// AddTable has added FullName.
            /// </summary>
            public DataColumn FullNameColumn { get { return this.Columns["FullName"]; } }
        }

        public class ContractSettingDataTable : DataTable
        {
            public ContractSettingDataTable() : base("ContractSetting")
            {
            }

            /// <summary>
            /// Looks the column up by name on each call; the string indexer gives null until
            /// AddTable has added DeadlineDay.
            /// </summary>
            public DataColumn DeadlineDayColumn { get { return this.Columns["DeadlineDay"]; } }
        }
    }
}
