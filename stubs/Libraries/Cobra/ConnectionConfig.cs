// Stand-in for the outside Cobra.Base library: builds the SQL Server connection for a server and catalog.
using System;
using System.Data.SqlClient;

namespace Cobra.Base
{
    public class ConnectionConfig
    {
        public string ServerName { get; set; }
        public string CatalogName { get; set; }

        /// <summary>
        /// Integrated security cannot work under Mono on Linux, so this signs in with a SQL Server
        /// login named after the current user and no password.
        /// </summary>
        public SqlConnection GetConnectionString()
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            // A name left unset stays out of the connection string: the local server, or the
            // login's default catalog.
            if (this.ServerName != null) builder.DataSource = this.ServerName;
            if (this.CatalogName != null) builder.InitialCatalog = this.CatalogName;
            builder.UserID = Environment.UserName;
            builder.Password = string.Empty;
            return new SqlConnection(builder.ConnectionString);
        }
    }
}
