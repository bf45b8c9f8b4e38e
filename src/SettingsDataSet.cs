/*
 * Defines a DataSet with one Settings table of six string columns and three value columns, whose
 * rows are SettingsRow objects with typed accessors. The table overrides GetRowType and
 * NewRowFromBuilder so that NewRow, and every row a load creates, comes back as a SettingsRow.
 * NewSettingsRow and AddSettingsRow are typed wrappers for making a row and adding it to the
 * table.
 */
using System;
using System.Data;

namespace ContractTray
{
    /// <summary>
    /// The program's settings, kept in Settings.xml next to the executable.
    /// </summary>
    public class SettingsDataSet : DataSet
    {
        public SettingsDataSet()
        {
            this.DataSetName = "SettingsDataSet";
            this.Settings = new SettingsDataTable();
            this.Tables.Add(this.Settings);
        }

        public SettingsDataTable Settings { get; private set; }

        public class SettingsDataTable : DataTable
        {
            public SettingsDataTable() : base("Settings")
            {
                // These six columns hold text and may be DBNull; the IsServerNameNull family tests
                // them before a getter is used.
                foreach (string name in new[] { "ServerName", "CatalogName", "ContractProgramPath", "AdminProgramPath", "DbCreatorProgramPath", "MessageCenterProgramPath" })
                {
                    this.Columns.Add(name, typeof(string));
                }
                this.Columns.Add("IsAllUser", typeof(bool));
                this.Columns.Add("UserId", typeof(int));
                this.Columns.Add("IsMutexMode", typeof(bool));
            }

            /// <summary>
            /// The cast holds only because NewRowFromBuilder below builds a SettingsRow for every
            /// new row.
            /// </summary>
            public SettingsRow NewSettingsRow()
            {
                return (SettingsRow)this.NewRow();
            }

            public void AddSettingsRow(SettingsRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Reports SettingsRow as the row type, together with NewRowFromBuilder, so the table's
            /// rows have the typed accessors.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(SettingsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SettingsRow(builder);
            }
        }

        /// <summary>
        /// Each getter casts the raw column value, so reading a DBNull column throws
        /// InvalidCastException; IsAllUser, UserId and IsMutexMode have no null test and must hold
        /// values before they are read.
        /// </summary>
        public class SettingsRow : DataRow
        {
            internal SettingsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ServerName { get { return (string)this["ServerName"]; } set { this["ServerName"] = value; } }
            public string CatalogName { get { return (string)this["CatalogName"]; } set { this["CatalogName"] = value; } }
            public string ContractProgramPath { get { return (string)this["ContractProgramPath"]; } set { this["ContractProgramPath"] = value; } }
            public string AdminProgramPath { get { return (string)this["AdminProgramPath"]; } set { this["AdminProgramPath"] = value; } }
            public string DbCreatorProgramPath { get { return (string)this["DbCreatorProgramPath"]; } set { this["DbCreatorProgramPath"] = value; } }
            public string MessageCenterProgramPath { get { return (string)this["MessageCenterProgramPath"]; } set { this["MessageCenterProgramPath"] = value; } }
            public bool IsAllUser { get { return (bool)this["IsAllUser"]; } set { this["IsAllUser"] = value; } }
            public int UserId { get { return (int)this["UserId"]; } set { this["UserId"] = value; } }
            public bool IsMutexMode { get { return (bool)this["IsMutexMode"]; } set { this["IsMutexMode"] = value; } }

            /// <summary>
            /// Each is DataRow.IsNull by column name: true when the column holds DBNull.
            /// </summary>
            public bool IsServerNameNull() { return this.IsNull("ServerName"); }
            public bool IsCatalogNameNull() { return this.IsNull("CatalogName"); }
            public bool IsContractProgramPathNull() { return this.IsNull("ContractProgramPath"); }
            public bool IsAdminProgramPathNull() { return this.IsNull("AdminProgramPath"); }
            public bool IsDbCreatorProgramPathNull() { return this.IsNull("DbCreatorProgramPath"); }
            public bool IsMessageCenterProgramPathNull() { return this.IsNull("MessageCenterProgramPath"); }
        }
    }
}
