/*
 * Builds the invoice report window: a report viewer filling the form shows an embedded report
 * definition, fed by three binding sources that each expose one table of an invoice data set. All
 * of these are set up between BeginInit and EndInit with layout suspended. The form's load and
 * close handlers are attached here.
 */
namespace Fatture2010
{
    partial class FormReport
    {
        /// <summary>
        /// Free resources when disposing
        /// </summary>
        /// <param name="disposing">Is disposing</param>
        protected override void Dispose(bool disposing)
        {
            // The check skips managed cleanup on the finalizer path (disposing false) and when
            // InitializeComponent never ran, leaving components null.
            if (disposing && (components != null))
            {
                // Frees the three binding sources, which were created with this container.
                components.Dispose();
            }
            // Runs on both paths, after the owned components are released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the components
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReport));
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.dsInvoices = new Fatture2010.DSInvoices();
            this.dTInvoicesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dTCustomersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dTPersonalDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dsInvoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTInvoicesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTCustomersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTPersonalDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.LocalReport.DisplayName = "Fattura";
            this.reportViewer.LocalReport.EnableExternalImages = true;
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Fatture2010.ReportInvoice.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.PageCountMode = Microsoft.Reporting.WinForms.PageCountMode.Estimate;
            this.reportViewer.ShowBackButton = false;
            this.reportViewer.ShowFindControls = false;
            this.reportViewer.ShowPageNavigationControls = false;
            this.reportViewer.ShowStopButton = false;
            this.reportViewer.Size = new System.Drawing.Size(672, 612);
            this.reportViewer.TabIndex = 0;
            this.reportViewer.WaitControlDisplayAfter = 500;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            // 
            // dsInvoices
            // 
            this.dsInvoices.DataSetName = "DSInvoices";
            this.dsInvoices.Prefix = "DSI";
            this.dsInvoices.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dTInvoicesBindingSource
            // 
            this.dTInvoicesBindingSource.AllowNew = false;
            this.dTInvoicesBindingSource.DataMember = "DTInvoices";
            this.dTInvoicesBindingSource.DataSource = this.dsInvoices;
            // 
            // dTCustomersBindingSource
            // 
            this.dTCustomersBindingSource.AllowNew = false;
            this.dTCustomersBindingSource.DataMember = "DTCustomers";
            this.dTCustomersBindingSource.DataSource = this.dsInvoices;
            // 
            // dTPersonalDataBindingSource
            // 
            this.dTPersonalDataBindingSource.AllowNew = false;
            this.dTPersonalDataBindingSource.DataMember = "DTPersonalData";
            this.dTPersonalDataBindingSource.DataSource = this.dsInvoices;
            // 
            // FormReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 612);
            this.Controls.Add(this.reportViewer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormReport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Fattura";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormReport_FormClosed);
            this.Load += new System.EventHandler(this.FormReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsInvoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTInvoicesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTCustomersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTPersonalDataBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container for components
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Report viewer control
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        /// <summary>
        /// Data source component
        /// </summary>
        private DSInvoices dsInvoices;
        /// <summary>
        /// Table as BindingSource component
        /// </summary>
        private System.Windows.Forms.BindingSource dTInvoicesBindingSource;
        /// <summary>
        /// Table as BindingSource component
        /// </summary>
        private System.Windows.Forms.BindingSource dTCustomersBindingSource;
        /// <summary>
        /// Table as BindingSource component
        /// </summary>
        private System.Windows.Forms.BindingSource dTPersonalDataBindingSource;
    }
}
