/*
 * Runs fixed, parameterized SELECT statements on a caller-supplied SqlConnection and loads the
 * rows into a given DataTable. Each subclass fixes its query and parameters and passes them to the
 * shared protected Fill. That Fill clears the table first unless ClearBeforeFill is false, then
 * lets SqlDataAdapter fill it. Connection must be set before any Fill; SqlDataAdapter opens a
 * closed connection itself and closes it again afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace ContractTray.MainFormDataSetTableAdapters
{
    /// <summary>
    /// Fills a table of MainFormDataSet with the rows of one query. A user id of 0 means every user.
    /// </summary>
    public abstract class TableAdapter : Component
    {
        /// <summary>
        /// Neither created nor disposed here; the caller owns the connection.
        /// </summary>
        public SqlConnection Connection { get; set; }

        public bool ClearBeforeFill { get; set; } = true;

        protected int Fill(DataTable dataTable, string commandText, params SqlParameter[] parameters)
        {
            using (SqlCommand command = new SqlCommand(commandText, this.Connection))
            {
                command.Parameters.AddRange(parameters);
                // Clearing comes before the query runs, so a query that throws leaves the table
                // empty instead of holding the earlier rows.
                if (this.ClearBeforeFill) dataTable.Clear();
                // Returns the number of rows added; result columns are matched to table columns by
                // name, and any the table lacks are added to it.
                return new SqlDataAdapter(command).Fill(dataTable);
            }
        }
    }

    public class ContoUserTableAdapter : TableAdapter
    {
        public int Fill(DataTable dataTable, int userId)
        {
            // Here 0 has no special meaning: it matches only a row whose UserId is 0.
            return this.Fill(dataTable, "SELECT UserId, FullName FROM ContoUser WHERE UserId = @UserId",
                new SqlParameter("@UserId", userId));
        }
    }

    public class ContractTodoTableAdapter : TableAdapter
    {
        public int Fill(DataTable dataTable, int userId, DateTime date)
        {
            return this.Fill(dataTable, "SELECT TodoId, ContractId, UserId, Deadline, IsDone FROM ContractTodo WHERE (@UserId = 0 OR UserId = @UserId) AND IsDone = 0 AND Deadline <= @Date",
                new SqlParameter("@UserId", userId), new SqlParameter("@Date", date));
        }
    }

    public class ContractLicensingTableAdapter : TableAdapter
    {
        public int Fill(DataTable dataTable, int userId, DateTime date)
        {
            return this.Fill(dataTable, "SELECT LicensingId, ContractId, UserId, Deadline, IsDone FROM ContractLicensing WHERE (@UserId = 0 OR UserId = @UserId) AND IsDone = 0 AND Deadline <= @Date",
                new SqlParameter("@UserId", userId), new SqlParameter("@Date", date));
        }
    }

    public class ContractInvoicingTableAdapter : TableAdapter
    {
        public int Fill(DataTable dataTable, int userId, DateTime date)
        {
            // Invoicing rows count as open by IsInvoiced = 0 and are dated by InvoiceDate instead
            // of Deadline.
            return this.Fill(dataTable, "SELECT InvoicingId, ContractId, UserId, InvoiceDate, IsInvoiced FROM ContractInvoicing WHERE (@UserId = 0 OR UserId = @UserId) AND IsInvoiced = 0 AND InvoiceDate <= @Date",
                new SqlParameter("@UserId", userId), new SqlParameter("@Date", date));
        }
    }

    public class ContractTableAdapter : TableAdapter
    {
        /// <summary>
        /// Takes the date before the user id, unlike the other adapters; the values bind by
        /// parameter name, so only the call site's order matters.
        /// </summary>
        public int Fill(DataTable dataTable, DateTime deadline, int userId)
        {
            return this.Fill(dataTable, "SELECT ContractId, UserId, ContractName, ExpiryDate FROM Contract WHERE (@UserId = 0 OR UserId = @UserId) AND ExpiryDate <= @Deadline",
                new SqlParameter("@Deadline", deadline), new SqlParameter("@UserId", userId));
        }
    }

    public class ContractSettingTableAdapter : TableAdapter
    {
        public int Fill(DataTable dataTable)
        {
            // No filter: every ContractSetting row is loaded.
            return this.Fill(dataTable, "SELECT DeadlineDay FROM ContractSetting");
        }
    }
}
