/*
 * Tests FormReport by filling a data set with two invoices, opening the form on the second one and
 * reading the report viewer's rendered text. The tests check that only that invoice and its
 * customer appear, that the RTF description becomes HTML, and that window bounds are restored.
 */
using System;
using System.Drawing;
using Microsoft.Reporting.WinForms;
using Xunit;

// The forms share one display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Fatture2010.Tests
{
    public class FormReportTests
    {
        /// <summary>
        /// Declares Tahoma as font 0; the expected HTML carries it as the font face.
        /// </summary>
        private static String Rtf(String body)
        {
            return "{\\rtf1\\ansi{\\fonttbl{\\f0 Tahoma;}}\r\n\\viewkind4\\uc1" + body + "\r\n}";
        }

        private static FormReport Open(String description)
        {
            DSInvoices data = new DSInvoices();
            // Invoice 1 and Bianchi Srl are distractors that the first test asserts never appear.
            data.DTInvoices.Rows.Add(2010, 1, "Bianchi Srl", Rtf("\\b Consulenza\\b0\\par"));
            data.DTInvoices.Rows.Add(2010, 2, "Trattoria L'Oca", Rtf(description));
            data.Tables["DTCustomers"].Rows.Add("Bianchi Srl", "Via Roma 1");
            data.Tables["DTCustomers"].Rows.Add("Trattoria L'Oca", "Piazza Garibaldi 5");
            data.Tables["DTPersonalData"].Rows.Add("Mario Rossi", "Via Verdi 10");
            FormReport form = new FormReport();
            form.MainDataSource = data;
            form.Invoice = (DSInvoices.DTInvoicesRow)data.DTInvoices.Rows.Find(new Object[] { 2010, 2 });
            form.Show();
            return form;
        }

        private static String Shown(FormReport form)
        {
            // Expected strings use \n, so platform newlines are normalized; this relies on the
            // viewer being the form's first control and its first child holding the text.
            return ((ReportViewer)form.Controls[0]).Controls[0].Text.Replace(Environment.NewLine, "\n");
        }

        [Fact]
        public void ReportShowsOnlyTheInvoiceItsCustomerAndTheHtmlDescription()
        {
            using (FormReport form = Open("\\i Sito web\\i0\\par"))
            {
                String text = Shown(form);
                Assert.StartsWith("Fattura\n\nDTInvoices\nYear: 2010\nNumber: 2\nCustomerName: Trattoria L'Oca\n", text);
                Assert.Contains("\nDTCustomers\nName: Trattoria L'Oca\nAddress: Piazza Garibaldi 5\n\n\nDTPersonalData\nName: Mario Rossi\nAddress: Via Verdi 10\n", text);
                Assert.DoesNotContain("Number: 1", text);
                Assert.DoesNotContain("Bianchi", text);
                Assert.Contains("\nInvoiceHtmlDesc: <BODY TOPMARGIN=0 LEFTMARGIN=0 MARGINHEIGHT=0 MARGINWIDTH=0>\n<font face=\"Tahoma\" size=\"3\">\n<p align=\"left\">\n<i>Sito web</i>&nbsp;<br/>\n</p>\n</font>\n</BODY>\n", text);
            }
        }

        [Fact]
        public void WindowOpensWhereItWasClosed()
        {
            // A random left edge keeps bounds saved by an earlier run from matching by chance.
            Rectangle bounds = new Rectangle(new Random().Next(10, 200), 30, 500, 400);
            using (FormReport form = Open(""))
            {
                form.Bounds = bounds;
                form.Close();
            }
            using (FormReport form = new FormReport())
            {
                Assert.Equal(bounds, form.Bounds);
            }
        }

        [Fact]
        public void DescriptionRulesGiveTheirHtml()
        {
            // Each line exercises one rule: alignment, escaping of &, <, > and quotes, a bullet
            // item, hex-escaped characters with a run of three spaces, and a trailing indent. The
            // expected output pairs \li360 with four &nbsp; and \li720 with eight.
            String description = String.Join("\r\n",
                @"\pard\qr Fattura\par",
                @"\pard \b Totale\b0 & <IVA> ""22""\par",
                @"{\*\pn\pnlvlblt\pnf1\pnindent0{\pntxtb\'B7}}\li360 \i{\pntext\f1\'B7\tab}Voce\i0\par",
                @"Caff\'e8   e torta\line\'93Dolce\'94 \'80\par",
                @"\pard\li720");
            using (FormReport form = Open(description))
            {
                Assert.Contains("\n<p align=\"left\">\n"
                    + "</p><p align=\"right\"> Fattura&nbsp;<br/>\n"
                    + "</p><b>Totale</b> &amp; &lt;IVA&gt; &quot;22&quot;&nbsp;<br/>\n"
                    + "<pre>&nbsp;&nbsp;&nbsp;&nbsp;</pre> &nbsp;&ordm;&nbsp;<i>Voce</i>&nbsp;<br/>\n"
                    + "Caff\u00e8<pre>&nbsp;&nbsp;&nbsp;</pre>e torta&nbsp;<br/>\u201cDolce\u201d \u20ac&nbsp;<br/>\n"
                    + "<pre>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</pre>\n"
                    + "</p>\n</font>\n", Shown(form));
            }
        }
    }
}
