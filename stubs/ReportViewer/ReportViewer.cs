// Stand-in for Microsoft's Report Viewer control, a renderer that is not to be had here. It lays
// out, pages and prints nothing: RefreshReport shows the report's data and parameters as plain
// read-only text, and the other settings only hold their values.
using System;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode { Normal, PrintLayout }

    public enum PageCountMode { Estimate, Actual }

    public enum ZoomMode { FullPage, PageWidth, Percent }

    public class ReportViewer : UserControl
    {
        private readonly TextBox Output = new TextBox();

        public ReportViewer()
        {
            Output.Multiline = true;
            Output.ReadOnly = true;
            Output.TabStop = false;
            Output.ScrollBars = ScrollBars.Both;
            Output.Dock = DockStyle.Fill;
            Controls.Add(Output);
        }

        public LocalReport LocalReport { get; } = new LocalReport();
        public DisplayMode DisplayMode { get; private set; }
        public PageCountMode PageCountMode { get; set; }
        public ZoomMode ZoomMode { get; set; }
        public Boolean ShowBackButton { get; set; }
        public Boolean ShowFindControls { get; set; }
        public Boolean ShowPageNavigationControls { get; set; }
        public Boolean ShowStopButton { get; set; }
        public Int32 WaitControlDisplayAfter { get; set; }

        public void SetDisplayMode(DisplayMode mode)
        {
            DisplayMode = mode;
        }

        public void RefreshReport()
        {
            Output.Text = LocalReport.Render();
        }
    }

    public class ReportDataSource
    {
        public ReportDataSource(String name, Object value)
        {
            Name = name;
            Value = value;
        }

        public String Name { get; }
        public Object Value { get; }
    }

    public class ReportParameter
    {
        public ReportParameter(String name, String value)
        {
            Name = name;
            Value = value;
        }

        public String Name { get; }
        public String Value { get; }
    }
}
