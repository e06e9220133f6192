// Stand-in for the Report Viewer's local report (see ReportViewer.cs): it reads the report
// definition and lists its data and parameters as text instead of rendering them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        private String EmbeddedResource;
        private Assembly ResourceAssembly;
        private XmlDocument Document;
        private readonly Dictionary<String, String> ParameterValues = new Dictionary<String, String>();

        public String DisplayName { get; set; }
        /// <summary>
        /// Only stored here and read by nothing, whereas in the Report Viewer this setting decides
        /// whether the report may load external images.
        /// </summary>
        public Boolean EnableExternalImages { get; set; }
        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        public String ReportEmbeddedResource
        {
            get { return EmbeddedResource; }
            // The definition is read from the assembly of the code that names it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                EmbeddedResource = value;
                ResourceAssembly = Assembly.GetCallingAssembly();
                Document = null;
            }
        }

        public void SetParameters(ReportParameter parameter)
        {
            if (!Definition().GetElementsByTagName("ReportParameter").Cast<XmlElement>().Any(p => p.GetAttribute("Name") == parameter.Name))
            {
                throw new ArgumentException("The report does not declare the parameter " + parameter.Name + ".");
            }
            ParameterValues[parameter.Name] = parameter.Value;
        }

        // The definition is read once, when it is first needed.
        private XmlDocument Definition()
        {
            if (Document == null)
            {
                Document = new XmlDocument();
                using (Stream stream = ResourceAssembly.GetManifestResourceStream(EmbeddedResource))
                {
                    Document.Load(stream);
                }
            }
            return Document;
        }

        // The display name, then each data set's rows with the definition's fields, then each
        // parameter with its value.
        internal String Render()
        {
            XmlDocument doc = Definition();
            StringBuilder text = new StringBuilder();
            text.AppendLine(DisplayName);
            foreach (XmlElement set in doc.GetElementsByTagName("DataSet"))
            {
                String name = set.GetAttribute("Name");
                ReportDataSource source = DataSources.FirstOrDefault(d => d.Name == name);
                if (source == null)
                {
                    throw new InvalidOperationException("No data source was supplied for the data set " + name + ".");
                }
                text.AppendLine().AppendLine(name);
                // Only values that enumerate as DataRowView, such as a DataView, work here; a
                // DataTable or a list of objects, which the Report Viewer accepts, fails this
                // cast.
                foreach (DataRowView row in (IEnumerable)source.Value)
                {
                    foreach (XmlElement field in set.GetElementsByTagName("Field"))
                    {
                        text.AppendLine(field.GetAttribute("Name") + ": " + row[field["DataField"].InnerText]);
                    }
                    text.AppendLine();
                }
            }
            foreach (XmlElement parameter in doc.GetElementsByTagName("ReportParameter"))
            {
                String value;
                ParameterValues.TryGetValue(parameter.GetAttribute("Name"), out value);
                text.AppendLine(parameter.GetAttribute("Name") + ": " + value);
            }
            return text.ToString();
        }
    }
}
