/*
 * Reads and writes rows of the customer table through a SqlCommand that the caller supplies,
 * mapping result columns onto Customer objects with the DbCommHelper reader helpers. Each method
 * overwrites the command's text and clears its parameters before running, so one command can be
 * reused for successive calls. The command's connection, and any transaction on it, are set up
 * outside these methods. Reads join customer to itself on id_customer_payer to carry the payer's
 * name. The list query builds its WHERE and TOP parts from FilterParameters. Imports upsert by ERP
 * code and gather per-record errors, while MergeCustomer upserts one Customer by id and writes the
 * resulting id back.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using WMS.Domain.Manager.Internal;
//using WMS.Domain.Utils;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.DatabaseClasses
{
    /// <summary>
    /// Holds no state of its own; every method works only through the command it is handed.
    /// </summary>
    public class DbCommCustomer
    {
        /// <summary>
        /// Loads one customer by primary key and returns null when no row has that id; the LEFT
        /// JOIN keeps customers without a payer, leaving payer_name null for them.
        /// </summary>
        public Customer GetCustomer(SqlCommand command, int customer_id)
        {
            command.CommandText = @"SELECT customer.id, customer.erp_code, customer.name, customer.tax_number, 
                                    customer.city, customer.address, customer.country, customer.email, customer.id_customer_payer, customer.id_status, 
                                    customer.phone, customer.postal_code, customer.country_code, customer.contact, 
                                    customer.supplier, customer.buyer, customer.department, payer.name payer_name 
                                    FROM customer 
                                    LEFT JOIN customer payer ON customer.id_customer_payer = payer.id WHERE customer.id = @id ";
            // The command may still carry parameters from an earlier query, and a leftover one
            // could clash with or be sent alongside @id.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("id", customer_id);

            // Disposing the reader at the end of the block frees the connection for the next
            // command, even when the method returns from inside it.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                // Only the first row is read; because id is the key, at most one row can match.
                if (reader.Read())
                {
                    Customer customer = new Customer();
                    customer.address = DbCommHelper.GetStringFromReader(reader, "address");
                    customer.city = DbCommHelper.GetStringFromReader(reader, "city");
                    customer.country = DbCommHelper.GetStringFromReader(reader, "country");
                    customer.customer_id = DbCommHelper.GetIntFromReader(reader, "id");
                    customer.email = DbCommHelper.GetStringFromReader(reader, "email");
                    customer.erp_code = DbCommHelper.GetStringFromReader(reader, "erp_code");
                    customer.name = DbCommHelper.GetStringFromReader(reader, "name");
                    customer.phone = DbCommHelper.GetStringFromReader(reader, "phone");
                    customer.postal_code = DbCommHelper.GetStringFromReader(reader, "postal_code");
                    customer.country_code = DbCommHelper.GetStringFromReader(reader, "country_code");
                    customer.contact = DbCommHelper.GetStringFromReader(reader, "contact");
                    customer.tax_number = DbCommHelper.GetStringFromReader(reader, "tax_number");
                    customer.supplier = DbCommHelper.GetIntNullableFromReader(reader, "supplier");
                    customer.buyer = DbCommHelper.GetIntNullableFromReader(reader, "buyer");
                    customer.department = DbCommHelper.GetIntNullableFromReader(reader, "department");
                    customer.id_customer_payer = DbCommHelper.GetIntNullableFromReader(reader, "id_customer_payer");
                    // payer_name is the alias given to the joined payer row's name in the SELECT,
                    // not a column of customer itself.
                    customer.customer_payer_name = DbCommHelper.GetStringFromReader(reader, "payer_name");
                    customer.id_status = DbCommHelper.GetIntFromReader(reader, "id_status");

                    return customer;
                }
            }
            // Reached only when the reader returned no row.
            return null;
        }

        /// <summary>
        /// Filter criteria for getCustomer, where a null property means that criterion is left out
        /// of the WHERE clause; a new FilterParameters with nothing set adds no WHERE clause and no
        /// TOP limit.
        /// </summary>
        public class FilterParameters
        {
            /// <summary>
            /// The string-typed fields are sent to SQL Server as string parameters or parsed
            /// (RowCount), so their content is never spliced into the SQL text.
            /// </summary>
            private string customerCode;
            private string customerName;
            private string customerTaxNum;
            private bool? isSupplier;
            private bool? isBuyer;
            private string isDepartment;
            private string rowCount;
            private string searchText;
            private string idStatus;

            public string CustomerCode
            {
                get
                {
                    return this.customerCode;
                }
                set
                {
                    this.customerCode = value;
                }
            }

            public string CustomerName
            {
                get
                {
                    return this.customerName;
                }
                set
                {
                    this.customerName = value;
                }
            }

            public string CustomerTaxNum
            {
                get
                {
                    return this.customerTaxNum;
                }
                set
                {
                    this.customerTaxNum = value;
                }
            }

            public bool? IsSupplier
            {
                get
                {
                    return this.isSupplier;
                }
                set
                {
                    this.isSupplier = value;
                }
            }

            public bool? IsBuyer
            {
                get
                {
                    return this.isBuyer;
                }
                set
                {
                    this.isBuyer = value;
                }
            }
            public string IsDepartment
            {
                get
                {
                    return this.isDepartment;
                }
                set
                {
                    this.isDepartment = value;
                }
            }

            public string RowCount
            {
                get
                {
                    return this.rowCount;
                }
                set
                {
                    this.rowCount = value;
                }
            }

            public string SearchText
            {
                get
                {
                    return this.searchText;
                }
                set
                {
                    this.searchText = value;
                }
            }

            public string IdStatus
            {
                get
                {
                    return this.idStatus;
                }
                set
                {
                    this.idStatus = value;
                }
            }
        }

        /// <summary>
        /// Builds the WHERE clause from whichever filters are set, each paired with its own named
        /// parameter, and joins them with AND. It returns null rather than an empty list when
        /// nothing matches, so callers must check for null.
        /// </summary>
        public List<Customer> getCustomer(SqlCommand command, FilterParameters filterParameters)
        {
            // Stays null until the first row arrives, which is what makes an empty result come
            // back as null.
            List<Customer> customers = null;
            String whereClause = "";

            List<String> whereClauses = new List<String>();
            // -1 means no TOP limit; it stays -1 when filterParameters or RowCount is null, so the
            // query returns every matching row.
            int rowCount = -1;

            // Parameters are added below only for the filters that are set, so anything left from
            // an earlier use of the command must go first.
            command.Parameters.Clear();

            // With null filterParameters no clause is added, and the query selects all customers
            // with no TOP limit.
            if (filterParameters != null)
            {
                if (filterParameters.CustomerCode != null)
                {
                    // Wrapping the value in % makes it a contains match: CustomerCode "AB" becomes
                    // "%AB%" and matches an erp_code of "XABY".
                    whereClauses.Add(" customer.erp_code LIKE @CustomerCode ");
                    command.Parameters.AddWithValue("@CustomerCode", String.Format("%{0}%", filterParameters.CustomerCode));
                }

                if (filterParameters.CustomerName != null)
                {
                    whereClauses.Add(" customer.name LIKE @CustomerName ");
                    command.Parameters.AddWithValue("@CustomerName", String.Format("%{0}%", filterParameters.CustomerName));
                }

                if (filterParameters.CustomerTaxNum != null)
                {
                    whereClauses.Add(" customer.tax_number LIKE @CustomerTaxNum ");
                    command.Parameters.AddWithValue("@CustomerTaxNum", String.Format("%{0}%", filterParameters.CustomerTaxNum));
                }

                // The nullable bool lets callers ask for suppliers (true), non-suppliers (false),
                // or either (null); the value is sent as a boolean parameter and compared with the
                // supplier column.
                if (filterParameters.IsSupplier.HasValue)
                {
                    whereClauses.Add(" customer.supplier = @Supplier ");
                    command.Parameters.AddWithValue("@Supplier", filterParameters.IsSupplier.Value);
                }

                if (filterParameters.IsBuyer.HasValue)
                {
                    whereClauses.Add(" customer.buyer = @Buyer ");
                    command.Parameters.AddWithValue("@Buyer", filterParameters.IsBuyer.Value);
                }

                if (filterParameters.IsDepartment != null)
                {
                    whereClauses.Add(" customer.department = @Department ");
                    command.Parameters.AddWithValue("@Department", filterParameters.IsDepartment);
                }

                if (filterParameters.IdStatus != null)
                {
                    whereClauses.Add(" customer.id_status = @CustomerStatus ");
                    command.Parameters.AddWithValue("@CustomerStatus", filterParameters.IdStatus);
                }

                // Unlike the other text filters this is a prefix match on either column:
                // SearchText "AB" becomes "AB%", matching erp_code "AB12" or a name beginning
                // "AB", but not "XAB".
                if (filterParameters.SearchText != null)
                {
                    whereClauses.Add(" ( customer.erp_code LIKE @SearchText OR customer.Name LIKE @SearchText ) ");
                    command.Parameters.AddWithValue("@SearchText", String.Format("{0}%", filterParameters.SearchText));
                }

                // Any RowCount that does not yield a positive number falls back to 1000: "abc"
                // makes TryParse set rowCount to 0, and "-5" parses to -5, both then raised to
                // 1000, while "50" gives TOP 50.
                if (filterParameters.RowCount != null)
                {
                    try
                    {
                        int.TryParse(filterParameters.RowCount, out rowCount);
                    }
                    catch
                    {
                        rowCount = 1000;
                    }

                    if (rowCount <= 0)
                        rowCount = 1000;
                }
            }

            // Example: with CustomerName and IsSupplier set, this yields " WHERE  customer.name
            // LIKE @CustomerName  AND  customer.supplier = @Supplier ".
            if (whereClauses.Count > 0)
                whereClause = " WHERE " + String.Join(" AND ", whereClauses);


            // Only an int is concatenated into the text for TOP, so nothing from the caller's
            // strings enters the SQL directly. The id and name columns are aliased to customer_id
            // and customer_name, and the reader below must use those aliases.
            command.CommandText = @"SELECT " + (rowCount > 0 ? " TOP " + rowCount.ToString() : "") + @" customer.id customer_id, customer.erp_code, customer.name customer_name, customer.tax_number, 
                                    customer.city, customer.address, customer.country, customer.email, customer.id_customer_payer, customer.id_status, 
                                    customer.supplier, customer.buyer, customer.department, customer.min_serial_due_date_percent, payer.name payer_name, 
                                    customer.postal_code, customer.country_code, customer.contact, customer.phone, customer.region
                                    FROM customer 
                                    LEFT JOIN customer payer ON customer.id_customer_payer = payer.id" + whereClause;

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // The list is created lazily, so it exists only once at least one row has been
                    // read.
                    if (customers == null)
                        customers = new List<Customer>();

                    // Unlike GetCustomer, this mapping also fills min_serial_due_date_percent and
                    // region, which the single-customer query does not select.
                    Customer tmp = new Customer
                    {
                        customer_id = DbCommHelper.GetIntFromReader(reader, "customer_id"),
                        erp_code = DbCommHelper.GetStringFromReader(reader, "erp_code"),
                        name = DbCommHelper.GetStringFromReader(reader, "customer_name"),
                        tax_number = DbCommHelper.GetStringFromReader(reader, "tax_number"),
                        city = DbCommHelper.GetStringFromReader(reader, "city"),
                        address = DbCommHelper.GetStringFromReader(reader, "address"),
                        country = DbCommHelper.GetStringFromReader(reader, "country"),
                        postal_code = DbCommHelper.GetStringFromReader(reader, "postal_code"),
                        country_code = DbCommHelper.GetStringFromReader(reader, "country_code"),
                        contact = DbCommHelper.GetStringFromReader(reader, "contact"),
                        phone = DbCommHelper.GetStringFromReader(reader, "phone"),
                        email = DbCommHelper.GetStringFromReader(reader, "email"),
                        supplier = DbCommHelper.GetIntNullableFromReader(reader, "supplier"),
                        buyer = DbCommHelper.GetIntNullableFromReader(reader, "buyer"),
                        department = DbCommHelper.GetIntNullableFromReader(reader, "department"),
                        id_customer_payer = DbCommHelper.GetIntNullableFromReader(reader, "id_customer_payer"),
                        min_serial_due_date_percent = DbCommHelper.GetIntNullableFromReader(reader, "min_serial_due_date_percent"),
                        customer_payer_name = DbCommHelper.GetStringFromReader(reader, "payer_name"),
                        id_status = DbCommHelper.GetIntFromReader(reader, "id_status"),
                        region = DbCommHelper.GetStringFromReader(reader, "region")
                    };

                    customers.Add(tmp);
                }
            }

            // Null when no row matched the filters, otherwise the rows in the order the server
            // returned them.
            return customers;
        }

        /// <summary>
        /// Upserts each imported customer in turn, matching existing rows on erp_code. A failure on
        /// one record is logged and recorded without stopping the rest, so an empty returned list
        /// means every record went through, and a null customerList also returns an empty list.
        /// </summary>
        public List<string> importCustomerRange(SqlCommand command, int workerId, List<ImportCustomer> customerList)
        {
            List<string> response = new List<string>();

            if (customerList != null)
            {
                foreach (var customer in customerList)
                {
                    // The try sits inside the loop so an exception, such as a constraint violation
                    // on one record, skips only that record.
                    try
                    {
                        // When erp_code is matched, every listed column is overwritten, including
                        // id_status. Rows are never deleted here, and a null erp_code compares as
                        // unknown in ON, so such a record goes to the insert branch.
                        command.CommandText = @"MERGE customer AS target 
                                                USING(VALUES(@erp_code, @name, @address, @city, @country, @email, @tax_number, @supplier, @buyer, @department, 
                                                        @id_status, @postal_code, @country_code, @contact, @phone, @region)) 
                                                AS source (erp_code, name, address, city, country, email, tax_number, supplier, buyer, department, 
                                                        id_status, postal_code, country_code, contact, phone, region) 
                                                ON target.erp_code = source.erp_code
                                                WHEN MATCHED THEN 
                                                UPDATE SET erp_code = source.erp_code, name = source.name, address = source.address, city = source.city, id_status = source.id_status, 
                                                        country = source.country, email = source.email, tax_number = source.tax_number, 
                                                        supplier = source.supplier, buyer = source.buyer, department = source.department, 
                                                        postal_code = source.postal_code, country_code = source.country_code, contact = source.contact, phone = source.phone, region = source.region 
                                                WHEN NOT MATCHED THEN 
                                                INSERT(erp_code, name, address, city, country, email, tax_number, supplier, buyer, department, id_status,
                                                        postal_code, country_code, contact, phone, region) 
                                                VALUES(source.erp_code, source.name, source.address, source.city, source.country, source.email, 
                                                        source.tax_number, source.supplier, source.buyer, source.department,
                                                        source.id_status, source.postal_code, source.country_code, source.contact, source.phone, source.region) 
                                                OUTPUT INSERTED.id; ";

                        // Cleared for each record, because the same command and parameter names
                        // are reused on every pass of the loop.
                        command.Parameters.Clear();

                        command.Parameters.AddWithValue("@erp_code", (object)customer.ErpCode ?? DBNull.Value);
                        command.Parameters.AddWithValue("@name", customer.Name);
                        command.Parameters.AddWithValue("@address", (object)customer.Address ?? DBNull.Value);
                        command.Parameters.AddWithValue("@city", (object)customer.City ?? DBNull.Value);
                        command.Parameters.AddWithValue("@postal_code", (object)customer.PostalCode ?? DBNull.Value);
                        command.Parameters.AddWithValue("@region", (object)customer.Region ?? DBNull.Value);
                        command.Parameters.AddWithValue("@country", (object)customer.Country ?? DBNull.Value);
                        command.Parameters.AddWithValue("@country_code", (object)customer.CountryCode ?? DBNull.Value);
                        command.Parameters.AddWithValue("@contact", (object)customer.Contact ?? DBNull.Value);
                        command.Parameters.AddWithValue("@phone", (object)customer.Phone ?? DBNull.Value);
                        command.Parameters.AddWithValue("@email", (object)customer.Email ?? DBNull.Value);
                        command.Parameters.AddWithValue("@tax_number", (object)customer.TaxNumber ?? DBNull.Value);
                        // Only an exact 1 stores 1, so null, 0 or any other value stores 0; the
                        // same rule applies to buyer and department.
                        command.Parameters.AddWithValue("@supplier", (customer.Supplier == 1) ? 1 : 0);
                        command.Parameters.AddWithValue("@buyer", (customer.Buyer == 1) ? 1 : 0);
                        command.Parameters.AddWithValue("@department", (customer.Department == 1) ? 1 : 0);
                        command.Parameters.AddWithValue("@id_status", customer.IdStatus);

                        command.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // The returned message carries the ERP code and name so the caller can
                        // tell which record failed; the log line also records workerId, which this
                        // method uses only for logging.
                        response.Add("ERP code: " + customer.ErpCode + ", name: " + customer.Name + " - error: " + ex.Message);
                        Serilog.Log.Error(string.Format("importCustomerRange -> ERP code: {0}, name: {1}, User ID: {2}, error: {3}", customer.ErpCode, customer.Name, workerId, ex.Message));
                    }
                }
            }

            // One entry per failed record, in input order.
            return response;
        }

        /// <summary>
        /// Inserts or updates one customer depending on whether a row with customer.customer_id
        /// exists, then copies the id from the OUTPUT clause back onto the same object it returns.
        /// An id of 0 or an unknown id leads to an insert with a new id.
        /// </summary>
        public Customer MergeCustomer(SqlCommand command, Customer customer, int worker_id)
        {
            // This runs on the same command before the MERGE text and parameters are assigned, so
            // whatever it leaves on the command is replaced below.
            long transaction_id = CommonFunctions.GetTransactionId(worker_id, command);

            // The update branch leaves erp_code unchanged, so erp_code is fixed when the row is
            // first inserted. OUTPUT INSERTED.id returns the row's id for both the insert and the
            // update branch.
            command.CommandText = @"MERGE customer AS target 
                                    USING(VALUES(@id, @erp_code, @name, @address, @city, @country, @email, @tax_number, @id_customer_payer, @supplier, @buyer, @department, 
                                            @min_serial_due_date_percent, @id_status, @postal_code, @country_code, @contact, @phone, @region)) 
                                    AS source (id, erp_code, name, address, city, country, email, tax_number, id_customer_payer, supplier, buyer, department, min_serial_due_date_percent, 
                                            id_status, postal_code, country_code, contact, phone, region) 
                                    ON target.id = source.id 
                                    WHEN MATCHED THEN 
                                    UPDATE SET name = source.name, address = source.address, city = source.city, id_status = source.id_status, 
                                            country = source.country, email = source.email, tax_number = source.tax_number, 
                                            id_customer_payer = source.id_customer_payer, supplier = source.supplier, buyer = source.buyer, department = source.department, 
                                            min_serial_due_date_percent = source.min_serial_due_date_percent, 
                                            postal_code = source.postal_code, country_code = source.country_code, contact = source.contact, phone = source.phone, region = source.region 
                                    WHEN NOT MATCHED THEN 
                                    INSERT(erp_code, name, address, city, country, email, tax_number, id_customer_payer, supplier, buyer, department, min_serial_due_date_percent, id_status,
                                            postal_code, country_code, contact, phone, region) 
                                    VALUES(source.erp_code, source.name, source.address, source.city, source.country, source.email, 
                                            source.tax_number, source.id_customer_payer, source.supplier, source.buyer, source.department, source.min_serial_due_date_percent, 
                                            source.id_status, source.postal_code, source.country_code, source.contact, source.phone, source.region) 
                                    OUTPUT INSERTED.id; ";

            command.Parameters.Clear();

            // Used only for matching; the insert branch omits id, so the database assigns the new
            // row's id.
            command.Parameters.AddWithValue("@id", customer.customer_id);
            command.Parameters.AddWithValue("@erp_code", (object)customer.erp_code ?? DBNull.Value);
            command.Parameters.AddWithValue("@name", (object)customer.name ?? DBNull.Value);
            command.Parameters.AddWithValue("@address", (object)customer.address ?? DBNull.Value);
            command.Parameters.AddWithValue("@city", (object)customer.city ?? DBNull.Value);
            command.Parameters.AddWithValue("@country", (object)customer.country ?? DBNull.Value);
            command.Parameters.AddWithValue("@email", (object)customer.email ?? DBNull.Value);
            command.Parameters.AddWithValue("@tax_number", (object)customer.tax_number ?? DBNull.Value);
            command.Parameters.AddWithValue("@id_customer_payer", customer.id_customer_payer ?? (object)DBNull.Value);
            // As in the import, only an exact 1 is stored as 1, and anything else, including null,
            // becomes 0.
            command.Parameters.AddWithValue("@supplier", (customer.supplier == 1) ? 1 : 0);
            command.Parameters.AddWithValue("@buyer", (customer.buyer == 1) ? 1 : 0);
            command.Parameters.AddWithValue("@department", (customer.department == 1) ? 1 : 0);
            command.Parameters.AddWithValue("@min_serial_due_date_percent", customer.min_serial_due_date_percent ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@id_status", customer.id_status);
            command.Parameters.AddWithValue("@postal_code", (object)customer.postal_code ?? DBNull.Value);
            command.Parameters.AddWithValue("@country_code", (object)customer.country_code ?? DBNull.Value);
            command.Parameters.AddWithValue("@contact", (object)customer.contact ?? DBNull.Value);
            command.Parameters.AddWithValue("@phone", (object)customer.phone ?? DBNull.Value);
            command.Parameters.AddWithValue("@region", (object)customer.region ?? DBNull.Value);

            // ExecuteScalar returns the first column of the first output row, which is the id of
            // the row just inserted or updated.
            Object idFromDb = command.ExecuteScalar();

            // If no id comes back, customer_id keeps the value the caller passed in.
            if (idFromDb != null && idFromDb != DBNull.Value)
                customer.customer_id = Convert.ToInt32(idFromDb);

            // The same instance passed in is returned, now carrying the database id after an
            // insert.
            return customer;
        }
    }
}
