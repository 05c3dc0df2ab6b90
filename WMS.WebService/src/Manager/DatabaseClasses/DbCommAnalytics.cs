/*
 * Reads analytic codes with optional substring filters and a row cap, and inserts or updates
 * customer rows through one MERGE statement. Both methods work on a SqlCommand from the caller:
 * each clears its parameters and replaces its CommandText before running, so nothing left on the
 * command from an earlier use survives. getAnalytics builds its WHERE clause and TOP limit from
 * FilterParameters and maps each row to an Analytics object. MergeCustomer sends the customer's
 * fields as parameters and writes the stored id from the OUTPUT clause back into the customer it
 * was given.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System;

using WMS.WebService.SupportClasses;
using WMS.Domain.Manager.Internal;
//using WMS.Domain.Android.Enumerators;

using System.Web.UI;
using System.Runtime.Remoting;
using System.Web.Security;
using System.Numerics;
using Serilog;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public class DbCommAnalytics
    {
        /// <summary>
        /// Filter values for getAnalytics. A null property means that filter is not applied.
        /// RowCount is kept as text and parsed into the TOP limit.
        /// </summary>
        public class FilterParameters
        {
            private string code;
            private string name;
            private string rowCount;

            public string Code { get => code; set => code = value; }
            public string Name { get => name; set => name = value; }
            public string RowCount { get => rowCount; set => rowCount = value; }
        }


        /// <summary>
        /// Returns null, not an empty list, when no row matches, so callers must check for null
        /// before iterating. Conditions are joined with AND, so setting both Code and Name requires
        /// both substrings to match.
        /// </summary>
        public List<Analytics> getAnalytics(SqlCommand command, FilterParameters filterParameters)
        {
            List<Analytics> retVal = null;

            string queryWhere = "";

            List<string> queryConditions = new List<string>();

            // A value of -1 means no TOP clause. It stays -1 when filterParameters or RowCount is
            // null, and the query then returns every matching row.
            int top = -1;

            command.Parameters.Clear();

            if (filterParameters != null)
            {
                if (filterParameters.Code != null)
                {
                    queryConditions.Add(" code LIKE @Code ");
                    // The value is wrapped in % signs so LIKE matches it anywhere in the column:
                    // Code "AB" becomes "%AB%" and matches "XAB1".
                    command.Parameters.AddWithValue("@Code", string.Format("%{0}%", filterParameters.Code));
                }
                if (filterParameters.Name != null)
                {
                    queryConditions.Add(" name LIKE @Name ");
                    command.Parameters.AddWithValue("@Name", string.Format("%{0}%", filterParameters.Name));
                }
                if (filterParameters.RowCount != null)
                {
                    try
                    {
                        // TryParse sets top to 0 when the text is not a number, and the check
                        // below then turns that into the default of 1000. Examples: "50" gives TOP
                        // 50, while "abc", "0" and "-5" each end as 1000.
                        Int32.TryParse(filterParameters.RowCount, out top);
                    }
                    catch
                    {
                        top = 1000;
                    }
                    if (top <= 0)
                        top = 1000;
                }
            }

            if (queryConditions.Count > 0)
                queryWhere = " WHERE " + string.Join(" AND ", queryConditions);

            // The TOP value is concatenated into the SQL text rather than passed as a parameter.
            // Whenever it is included it is an int greater than zero.
            command.CommandText = @" SELECT " + (top > 0 ? " TOP " + top : "" ) + @" id, name, code, active
                                    FROM analytic " + queryWhere;

            using (SqlDataReader DbReader = command.ExecuteReader())
            {
                while (DbReader.Read())
                {
                    // The list is created only when the first row is read, which is why an empty
                    // result comes back as null.
                    if (retVal == null)
                        retVal = new List<Analytics>();

                    Analytics A = new Analytics()
                    {
                        id      = DbCommHelper.GetIntFromReader(DbReader, "id"),
                        code    = DbCommHelper.GetStringFromReader(DbReader, "code"),
                        name    = DbCommHelper.GetStringFromReader(DbReader, "name"),
                        active  = DbCommHelper.GetIntFromReader(DbReader, "active")
                    };
                    retVal.Add(A);

                }
            }

            return retVal;
        }

        /// <summary>
        /// Updates the customer whose id equals customer.customer_id, or inserts a new row when no
        /// row has that id. Returns the same customer object with customer_id set to the stored
        /// row's id.
        /// </summary>
        public Customer MergeCustomer(SqlCommand command, Customer customer, int worker_id)
        {
            long idt = CommonFunctions.GetTransactionId(worker_id, command);

            // erp_code is not in the UPDATE SET list, so this method never changes an existing
            // customer's ERP code; it is written only on insert. The INSERT branch supplies no id,
            // so a new row gets its id from the table itself. OUTPUT INSERTED.id returns the row's
            // id in both the update case and the insert case.
            command.CommandText = @" MERGE customer AS target " +
                                  @" USING(VALUES(@id, @erp_code, @name, @address, @city, @country, @email, @tax_number, @id_customer_payer, @supplier, @buyer, @department, @min_serial_due_date_percent, @id_status, @postal_code, @country_code, @contact, @phone)) " +
                                  @" AS source (id, erp_code, name, address, city, country, email, tax_number, id_customer_payer, supplier, buyer, department, min_serial_due_date_percent, id_status, postal_code, country_code, contact, phone) " +
                                  @" ON target.id = source.id " +
                                  @" WHEN MATCHED THEN " +
                                  @" UPDATE SET name = source.name, address = source.address, city = source.city, id_status = source.id_status, " +
                                  @" country = source.country, email = source.email, tax_number = source.tax_number, " +
                                  @" id_customer_payer = source.id_customer_payer, supplier = source.supplier, buyer = source.buyer, department = source.department, " +
                                  @" min_serial_due_date_percent = source.min_serial_due_date_percent, " +
                                  @" postal_code = source.postal_code, country_code = source.country_code, contact = source.contact, phone = source.phone " +
                                  @" WHEN NOT MATCHED THEN " +
                                  @" INSERT(erp_code, name, address, city, country, email, tax_number, id_customer_payer, supplier, buyer, department, min_serial_due_date_percent, id_status, postal_code, country_code, contact, phone) " +
                                  @" VALUES(source.erp_code, source.name, source.address, source.city, source.country, source.email, " +
                                  @" source.tax_number, source.id_customer_payer, source.supplier, source.buyer, source.department, source.min_serial_due_date_percent, source.id_status, " +
                                  @" source.postal_code, source.country_code, source.contact, source.phone) " +
                                  @" OUTPUT INSERTED.id; ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", customer.customer_id);
            command.Parameters.AddWithValue("@erp_code", customer.erp_code ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@name", customer.name ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@address", customer.address ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@city", customer.city ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@country", customer.country ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@email", customer.email ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@tax_number", customer.tax_number ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@id_customer_payer", customer.id_customer_payer ?? (object)DBNull.Value);
            // supplier, buyer and department are stored as 0 or 1. Only the value 1 counts as set,
            // so 2 or -1 are saved as 0.
            command.Parameters.AddWithValue("@supplier", customer.supplier == 1 ? 1 : 0);
            command.Parameters.AddWithValue("@buyer", customer.buyer == 1 ? 1 : 0);
            command.Parameters.AddWithValue("@department", customer.department == 1 ? 1 : 0);
            command.Parameters.AddWithValue("@min_serial_due_date_percent", customer.min_serial_due_date_percent ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@id_status", customer.id_status);
            command.Parameters.AddWithValue("@postal_code", customer.postal_code ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@country_code", customer.country_code ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@contact", customer.contact ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@phone", customer.phone ?? (object)DBNull.Value);

            // customer_id is overwritten only when a value came back. Otherwise the id passed in
            // is kept.
            object objId = command.ExecuteScalar();

            if (objId != null && objId != DBNull.Value)
                customer.customer_id = Convert.ToInt32(objId);

            return customer;
        }
    }
}
