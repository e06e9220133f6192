/*
 * Builds an in-memory data set with three tables: invoices keyed by year and number, customers,
 * and the issuer's own data. Customers and issuer data hold plain Name and Address columns. The
 * invoice table creates its rows as DTInvoicesRow through NewRowFromBuilder, so rows added to it
 * or found in it can be cast to that type and read through typed getters.
 */
using System;
using System.Data;

namespace Fatture2010
{
    /// <summary>
    /// Typed data set of the invoices, their customers and the issuer's own data
    /// </summary>
    public class DSInvoices : DataSet
    {
        public DSInvoices()
        {
            DataSetName = "DSInvoices";
            Tables.Add(new DTInvoicesDataTable());
            // No type is given, so these columns hold strings. These two tables have no key, so
            // duplicate names are allowed.
            Tables.Add("DTCustomers").Columns.AddRange(new[] { new DataColumn("Name"), new DataColumn("Address") });
            Tables.Add("DTPersonalData").Columns.AddRange(new[] { new DataColumn("Name"), new DataColumn("Address") });
        }

        public DTInvoicesDataTable DTInvoices
        {
            get { return (DTInvoicesDataTable)Tables["DTInvoices"]; }
        }

        public class DTInvoicesDataTable : DataTable
        {
            public DTInvoicesDataTable() : base("DTInvoices")
            {
                Columns.Add("Year", typeof(Int32));
                Columns.Add("Number", typeof(Int32));
                Columns.Add("CustomerName");
                Columns.Add("Description");
                // Year and Number together form the key, so Rows.Find takes both in that order,
                // and adding a second row with the same pair throws a ConstraintException.
                PrimaryKey = new[] { Columns["Year"], Columns["Number"] };
            }

            /// <summary>
            /// Without this override the table would create plain DataRow objects, and the casts to
            /// DTInvoicesRow elsewhere would fail.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DTInvoicesRow(builder);
            }
        }

        public class DTInvoicesRow : DataRow
        {
            internal DTInvoicesRow(DataRowBuilder builder) : base(builder)
            {
            }

            public Int32 Year
            {
                // These getters cast the raw value directly, so a DBNull in the column throws
                // InvalidCastException.
                get { return (Int32)this["Year"]; }
            }

            public Int32 Number
            {
                get { return (Int32)this["Number"]; }
            }

            public String CustomerName
            {
                get { return (String)this["CustomerName"]; }
            }

            public String Description
            {
                get { return (String)this["Description"]; }
            }
        }
    }
}
