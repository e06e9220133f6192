/*
 * Loads an XML file of invoices, looks up the invoice given by year and number on the command
 * line, and shows it in a FormReport. When no such invoice exists, it returns 1 without opening a
 * window.
 */
using System;
using System.Windows.Forms;

namespace Fatture2010
{
    static class Program
    {
        /// <summary>
        /// Shows the report of one invoice: Fatture2010 file.xml year number
        /// </summary>
        [STAThread]
        static Int32 Main(String[] args)
        {
            DSInvoices data = new DSInvoices();
            data.ReadXml(args[0]);
            // args[1] is the year and args[2] the number, matching the key order; missing or
            // non-numeric arguments throw before the lookup.
            DSInvoices.DTInvoicesRow invoice = (DSInvoices.DTInvoicesRow)data.DTInvoices.Rows.Find(new Object[] { Int32.Parse(args[1]), Int32.Parse(args[2]) });
            if (invoice == null)
            {
                Console.Error.WriteLine("Fattura " + args[2] + "/" + args[1] + " non trovata in " + args[0]);
                return 1;
            }
            Application.EnableVisualStyles();
            FormReport form = new FormReport();
            form.MainDataSource = data;
            form.Invoice = invoice;
            Application.Run(form);
            return 0;
        }
    }
}
