using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace Fatture2010
{
    public partial class FormReport : Form
    {
        public DSInvoices MainDataSource;
        public DSInvoices.DTInvoicesRow Invoice;

        public FormReport()
        {
            InitializeComponent();
            // If nothing has been saved yet, the window is centered on the primary screen at its
            // designer size. The saved values are written back when the form closes.
            SetBounds(
                (int)Application.UserAppDataRegistry.GetValue("ReportBoundsLeft", (Screen.PrimaryScreen.Bounds.Width - Width) / 2),
                (int)Application.UserAppDataRegistry.GetValue("ReportBoundsTop", (Screen.PrimaryScreen.Bounds.Height - Height) / 2),
                (int)Application.UserAppDataRegistry.GetValue("ReportBoundsWidth", Width),
			    (int)Application.UserAppDataRegistry.GetValue("ReportBoundsHeight", Height));
        }

        private void FormReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A minimized window has no place of its own on screen, so its normal bounds are saved.
            System.Drawing.Rectangle bounds = WindowState == FormWindowState.Minimized ? RestoreBounds : Bounds;
            Application.UserAppDataRegistry.SetValue("ReportBoundsLeft", bounds.Left);
            Application.UserAppDataRegistry.SetValue("ReportBoundsTop", bounds.Top);
            Application.UserAppDataRegistry.SetValue("ReportBoundsWidth", bounds.Width);
            Application.UserAppDataRegistry.SetValue("ReportBoundsHeight", bounds.Height);
        }

        private void FormReport_Load(object sender, EventArgs e)
        {
            dTInvoicesBindingSource.DataSource = MainDataSource;
            dTCustomersBindingSource.DataSource = MainDataSource;
            dTPersonalDataBindingSource.DataSource = MainDataSource;
            // The filter keeps only the row for this year and number. The customer name has its
            // single quotes doubled so it fits inside the quoted filter literal.
            dTInvoicesBindingSource.Filter = "Year=" + Invoice.Year.ToString() + " AND Number=" + Invoice.Number.ToString();
            dTCustomersBindingSource.Filter = "Name='" + Invoice.CustomerName.Replace("'", "''") + "'";

            // set report data
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("DTInvoices", dTInvoicesBindingSource));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("DTCustomers", dTCustomersBindingSource));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("DTPersonalData", dTPersonalDataBindingSource));

            // set local parameters
            reportViewer.LocalReport.SetParameters(new ReportParameter("AppPath", Application.StartupPath));
            // The report gets the description as HTML, with rich formatting turned into basic
            // tags.
            reportViewer.LocalReport.SetParameters(new ReportParameter("InvoiceHtmlDesc", Rtf2Html(Invoice.Description)));

            // do fit on screen
            reportViewer.SetDisplayMode(DisplayMode.PrintLayout);
            // RefreshReport must come after the data sources and parameters are set, because the
            // report renders with whatever is in place at that moment.
            reportViewer.RefreshReport();
        }

        private String Rtf2Html(String Rtf)
        {
            // Sample rtf: 
            // {\rtf1\ansi\ansicpg1252\deff0\deflang1040{\fonttbl{\f0\fswiss\fprq2\fcharset0 Tahoma;}{\f1\fnil\fcharset2 Symbol;}}
            // {\colortbl ;\red0\green0\blue255;}
            // {\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\qr\f0\fs24 Numero Fattura: 1'2F2007 del 31/03/2006\par
            // {\pn\pnlvlblt\pnf1\pnindent0{\pntxtb\'B7}}\fi-360\li360\tx360\b{\pntext\f1\'B7\tab}Environmental\tab  :\tab      402,26\pard
            // \li360\tx360\par
            // \i{\pntext\f1\'B7\tab}Editorial Promotion\tab  :\tab      402,26\par
            // \pard\par
            // Company X\par
            // First Strasse\par
            // 12345\par
            // Germany\par
            // }

            String[] sep = { "\r\n" };
            String[] RtfParts;
            StringBuilder Html = new StringBuilder();
            Int32 i = Rtf.IndexOf("\\viewkind4\\uc1");
            String s, left, indent, character;

            Rtf = Rtf.Substring(i + 14);
            // The split is only on CRLF, so each line of the RTF becomes one HTML line, and a line
            // holding just "}" is skipped below.
            RtfParts = Rtf.Split(sep, StringSplitOptions.None);

            // intestazione html
            Html.AppendLine("<BODY TOPMARGIN=0 LEFTMARGIN=0 MARGINHEIGHT=0 MARGINWIDTH=0>");
            Html.AppendLine("<font face=\"Tahoma\" size=\"3\">");
            Html.AppendLine("<p align=\"left\">");

            foreach (String RtfPart in RtfParts)
            {
                s = RtfPart;
                if (s != "}")
                {
                    // The HTML escapes run before any tags are written, so the markup added below
                    // is never escaped. The ampersand goes first so the entities made next are not
                    // escaped twice.
                    s = s.Replace("&", "&amp;");
                    s = s.Replace("<", "&lt;");
                    s = s.Replace(">", "&gt;");
                    s = s.Replace("\"", "&quot;");

                    // The order matters: "\pard\qr" and "\pard " must be replaced before the bare
                    // "\pard", and "\b{\pntext...", "\i{\pntext..." and "\tab" must be replaced
                    // before the plain "\b", "\i" and "\tab" rules, and "\line" before the "\li" indent
                    // rule. Otherwise the shorter keyword would eat part of the longer one.
                    s = s.Replace("\\pard\\qr", "</p><p align=\"right\">");
                    s = s.Replace("\\pard ", "</p>");
                    s = s.Replace("\\pard", "");
                    s = s.Replace("\\f0\\fs24", "");
                    s = s.Replace("\\par", "&nbsp;<br/>");
                    s = s.Replace("\\line", "&nbsp;<br/>");
                    s = s.Replace("{\\*\\pn\\pnlvlblt\\pnf1\\pnindent0{\\pntxtb\\'B7}}", "");
                    s = s.Replace("\\b{\\pntext\\f1\\'B7\\tab}", "&nbsp;&ordm;&nbsp;<b>");
                    s = s.Replace("\\i{\\pntext\\f1\\'B7\\tab}", "&nbsp;&ordm;&nbsp;<i>");
                    s = s.Replace("{\\pntext\\f1\\'B7\\tab}", "&nbsp;&ordm;&nbsp;");
                    s = s.Replace("\\tab", "<pre>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</pre>");

                    // For "\li720" the number runs to the next space or backslash, and the loop
                    // adds one 4-space indent per started 360 twips, so 720 gives 2 steps and 361
                    // also gives 2. If no separator follows, the number runs to the end of the line.
                    i = s.IndexOf("\\li");
                    if (i > -1)
                    {
                        Char[] separators = { ' ', '\\' };
                        Int32 numberEnd, twips;

                        numberEnd = s.IndexOfAny(separators, i + 3);
                        if (numberEnd < 0)
                        {
                            numberEnd = s.Length;
                        }
                        twips = Int32.Parse(s.Substring(i + 3, numberEnd - i - 3));
                        indent = "";
                        for (; twips > 0; twips -= 360)
                        {
                            indent += "&nbsp;&nbsp;&nbsp;&nbsp;";
                        }

                        left = "";
                        if (i > 0)
                        {
                            left = s.Substring(0, i);
                        }
                        s = "<pre>" + indent + "</pre>" + left + s.Substring(numberEnd);
                    }

                    // "\b0" and "\i0" are matched before "\b" and "\i" so that a closing tag is
                    // not read as an opening tag followed by "0".
                    s = s.Replace("\\b0", "</b>");
                    s = s.Replace("\\b ", "<b>");
                    s = s.Replace("\\b", "<b>");
                    s = s.Replace("\\i0", "</i>");
                    s = s.Replace("\\i ", "<i>");
                    s = s.Replace("\\i", "<i>");

                    // Each "\'hh" escape is a byte of code page 1252 (the "\ansicpg1252" of the
                    // header), so "\'B7" becomes U+00B7 and "\'80" the euro sign. This must run
                    // before the final backslash rule below, which would otherwise break the escape.
                    while ((i = s.IndexOf("\\'")) > -1)
                    {
                        character = Encoding.GetEncoding(1252).GetString(new Byte[] { Convert.ToByte(s.Substring(i + 2, 2), 16) });
                        s = s.Substring(0, i) + character + s.Substring(i + 4);
                    }

                    // The longest runs of spaces are replaced first. If the two-space rule came
                    // first, a run of seven spaces would be cut into pairs.
                    s = s.Replace("       ", "<pre>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</pre>");
                    s = s.Replace("      ", "<pre>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</pre>");
                    s = s.Replace("     ", "<pre>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</pre>");
                    s = s.Replace("    ", "<pre>&nbsp;&nbsp;&nbsp;&nbsp;</pre>");
                    s = s.Replace("   ", "<pre>&nbsp;&nbsp;&nbsp;</pre>");
                    s = s.Replace("  ", "<pre>&nbsp;&nbsp;</pre>");
                    // Any backslash still left, such as an unknown keyword, is written as an
                    // apostrophe entity.
                    s = s.Replace("\\", "&apos;");

                    Html.AppendLine(s);
                }
            }

            Html.AppendLine("</p>");
            Html.AppendLine("</font>");
            Html.AppendLine("</BODY>");

            return Html.ToString();
        }
    }
}
