// Stand-in for Microsoft.Reporting.WinForms (Report Viewer): the local report, its data sources,
// parameters and subreport event. The report definition (.rdlc) is read for its parameters, data
// sets with their fields and subreports, and for the text of its fields outside tables; no layout is
// rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>Параметр отчёта: имя и значения.</summary>
    public class ReportParameter
    {
        private readonly string _name;
        private readonly List<string> _values = new List<string>();
        private readonly bool _visible = true;

        public ReportParameter(string name, string value)
        {
            _name = name;
            _values.Add(value);
        }

        public ReportParameter(string name, string[] values)
        {
            _name = name;
            _values.AddRange(values);
        }

        public ReportParameter(string name, string value, bool visible) : this(name, value)
        {
            _visible = visible;
        }

        public string Name { get { return _name; } }
        public List<string> Values { get { return _values; } }
        public bool Visible { get { return _visible; } }
    }

    /// <summary>Данные для набора данных отчёта с тем же именем.</summary>
    public class ReportDataSource
    {
        private readonly string _name;
        private readonly object _value;

        public ReportDataSource(string name, object value)
        {
            _name = name;
            _value = value;
        }

        public string Name { get { return _name; } }

        /// <summary>Строки: список, BindingSource или один объект.</summary>
        public object Value { get { return _value; } }
    }

    /// <summary>Источники данных отчёта.</summary>
    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    /// <summary>Вложенному отчёту нужны данные: обработчик добавляет их в DataSources.</summary>
    public class SubreportProcessingEventArgs : EventArgs
    {
        private readonly string _reportPath;
        private readonly IList<string> _dataSourceNames;
        private readonly ReportDataSourceCollection _dataSources = new ReportDataSourceCollection();

        public SubreportProcessingEventArgs(string reportPath, IList<string> dataSourceNames)
        {
            _reportPath = reportPath;
            _dataSourceNames = dataSourceNames;
        }

        /// <summary>Имя вложенного отчёта.</summary>
        public string ReportPath { get { return _reportPath; } }

        /// <summary>Наборы данных вложенного отчёта.</summary>
        public IList<string> DataSourceNames { get { return _dataSourceNames; } }

        public ReportDataSourceCollection DataSources { get { return _dataSources; } }
    }

    /// <summary>Ошибка обработки локального отчёта.</summary>
    public class LocalProcessingException : Exception
    {
        public LocalProcessingException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>Отчёт с параметрами.</summary>
    public abstract class Report
    {
        private readonly Dictionary<string, ReportParameter> _parameters = new Dictionary<string, ReportParameter>();

        /// <summary>Задаёт параметры; параметр с тем же именем заменяется.</summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter parameter in parameters) _parameters[parameter.Name] = parameter;
        }

        /// <summary>Значение параметра через запятую или null, если он не задан.</summary>
        internal string GetParameterValue(string name)
        {
            ReportParameter parameter;
            // An unset parameter, or one whose values are all null, gives null here; Report Viewer
            // instead falls back to the parameter's default value in the report definition.
            if (!_parameters.TryGetValue(name, out parameter) || parameter.Values.All(v => v == null)) return null;
            return string.Join(", ", parameter.Values);
        }
    }

    /// <summary>Содержимое отчёта: заголовок, колонки и строки.</summary>
    internal class ReportSection
    {
        public string Title;
        public string[] Columns;
        public List<object[]> Rows = new List<object[]>();
    }

    /// <summary>
    /// Отчёт, обрабатываемый на клиенте: определение из файла (ReportPath) или ресурса сборки
    /// (ReportEmbeddedResource), данные — из DataSources и события SubreportProcessing.
    /// </summary>
    public class LocalReport : Report
    {
        private readonly ReportDataSourceCollection _dataSources = new ReportDataSourceCollection();

        /// <summary>Вложенному отчёту нужны данные.</summary>
        public event SubreportProcessingEventHandler SubreportProcessing;

        /// <summary>Отчёт нужно обработать заново.</summary>
        internal event EventHandler Refreshed;

        public string ReportPath { get; set; }

        /// <summary>Имя ресурса сборки с определением отчёта.</summary>
        public string ReportEmbeddedResource { get; set; }

        public ReportDataSourceCollection DataSources { get { return _dataSources; } }

        /// <summary>Обрабатывает отчёт заново.</summary>
        public void Refresh()
        {
            if (Refreshed != null) Refreshed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Отчёт в виде текста (формат любой): разделы с заголовком, колонками и строками,
        /// значения через табуляцию.
        /// </summary>
        public byte[] Render(string format)
        {
            // The format argument is ignored, so every format yields the same tab-separated UTF-8
            // text. Report Viewer returns PDF, Excel, Word or image bytes for the named format.
            StringBuilder text = new StringBuilder();
            foreach (ReportSection section in Process())
            {
                text.AppendLine(section.Title);
                text.AppendLine(string.Join("\t", section.Columns));
                foreach (object[] row in section.Rows) text.AppendLine(string.Join("\t", row.Select(v => v == null ? "" : v.ToString())));
                text.AppendLine();
            }
            return Encoding.UTF8.GetBytes(text.ToString());
        }

        /// <summary>
        /// Обрабатывает отчёт: параметры, затем каждый набор данных и наборы вложенных отчётов.
        /// Без определения или без данных для набора — LocalProcessingException.
        /// </summary>
        internal List<ReportSection> Process()
        {
            XDocument definition = LoadDefinition();
            List<ReportSection> sections = new List<ReportSection>();
            ReportSection parameters = new ReportSection { Title = "Параметры", Columns = new[] { "Параметр", "Значение" } };
            foreach (XElement parameter in Elements(definition, "ReportParameter").Where(p => !Elements(p, "Hidden").Any(h => h.Value == "true")))
            {
                string name = (string)parameter.Attribute("Name");
                string prompt = Elements(parameter, "Prompt").Select(p => p.Value).FirstOrDefault();
                parameters.Rows.Add(new object[] { string.IsNullOrEmpty(prompt) ? name : prompt, GetParameterValue(name) });
            }
            if (parameters.Rows.Count > 0) sections.Add(parameters);
            AddDataSets(sections, definition, _dataSources, "");
            // Поля вне таблиц: их текст, где значение - текст или First(Fields!Поле.Value, "Набор").
            ReportSection texts = new ReportSection { Title = "Текст", Columns = new[] { "Текст" } };
            foreach (XElement box in Elements(definition, "Textbox").Where(b => !b.Ancestors().Any(a => a.Name.LocalName == "Tablix")))
            {
                // Only literal text and First(Fields!Field.Value, "DataSet") are evaluated, and
                // any other expression drops the whole text box. Report Viewer evaluates every
                // expression.
                List<string> runs = Elements(box, "Value").Select(v => TextValue(v.Value, _dataSources)).ToList();
                if (runs.All(r => r != null)) texts.Rows.Add(new object[] { string.Concat(runs) });
            }
            if (texts.Rows.Count > 0) sections.Add(texts);
            // SubreportProcessing fires once per distinct subreport name and carries no subreport
            // parameters. Report Viewer raises it for each subreport instance it renders and
            // passes that instance's parameter values.
            foreach (string name in Elements(definition, "Subreport").Select(s => Elements(s, "ReportName").First().Value).Distinct())
            {
                // Subreports are read only as .rdlc files from ReportPath's directory. When the
                // main report comes from ReportEmbeddedResource, Report Viewer takes the subreport
                // from the embedded resources instead.
                XDocument subDefinition = LoadFile(Path.Combine(Path.GetDirectoryName(ReportPath ?? "") ?? "", name + ".rdlc"));
                SubreportProcessingEventArgs args = new SubreportProcessingEventArgs(name,
                    Elements(subDefinition, "DataSet").Select(d => (string)d.Attribute("Name")).ToList());
                if (SubreportProcessing != null) SubreportProcessing(this, args);
                AddDataSets(sections, subDefinition, args.DataSources, name + ": ");
            }
            return sections;
        }

        private static void AddDataSets(List<ReportSection> sections, XDocument definition, ReportDataSourceCollection dataSources, string prefix)
        {
            foreach (XElement dataSet in Elements(definition, "DataSet"))
            {
                string name = (string)dataSet.Attribute("Name");
                ReportDataSource source = dataSources.FirstOrDefault(s => s.Name == name);
                if (source == null)
                    throw new LocalProcessingException("Не предоставлен источник данных для набора данных «" + name + "».", null);
                List<XElement> fields = Elements(dataSet, "Field").ToList();
                ReportSection section = new ReportSection
                {
                    Title = prefix + name,
                    Columns = fields.Select(f => (string)f.Attribute("Name")).ToArray()
                };
                foreach (object row in Rows(source.Value))
                {
                    section.Rows.Add(fields.Select(f => FieldValue(row, Elements(f, "DataField").Select(d => d.Value).FirstOrDefault())).ToArray());
                }
                sections.Add(section);
            }
        }

        /// <summary>Текст поля: сам текст или поле первой строки набора; иное выражение - null.</summary>
        private static string TextValue(string value, ReportDataSourceCollection dataSources)
        {
            if (!value.StartsWith("=")) return value;
            Match first = Regex.Match(value, @"^=First\(Fields!(\w+)\.Value, ""(\w+)""\)$");
            ReportDataSource source = first.Success ? dataSources.FirstOrDefault(s => s.Name == first.Groups[2].Value) : null;
            if (source == null) return null;
            return Convert.ToString(FieldValue(Rows(source.Value).Cast<object>().FirstOrDefault(), first.Groups[1].Value));
        }

        private static IEnumerable Rows(object value)
        {
            if (value == null) return new object[0];
            return ListBindingHelper.GetList(value) as IEnumerable ?? new[] { value };
        }

        private static object FieldValue(object row, string dataField)
        {
            if (row == null || dataField == null) return null;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[dataField];
            return property == null ? null : property.GetValue(row);
        }

        private static IEnumerable<XElement> Elements(XContainer container, string localName)
        {
            return container.Descendants().Where(e => e.Name.LocalName == localName);
        }

        private XDocument LoadDefinition()
        {
            if (!string.IsNullOrEmpty(ReportEmbeddedResource))
            {
                // Every loaded non-dynamic assembly is searched for the resource name, whereas
                // Report Viewer looks only in the assembly that set ReportEmbeddedResource.
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
                {
                    using (Stream stream = assembly.GetManifestResourceStream(ReportEmbeddedResource))
                    {
                        if (stream != null) return XDocument.Load(stream);
                    }
                }
                throw new LocalProcessingException("Не найден ресурс с определением отчета «" + ReportEmbeddedResource + "».", null);
            }
            if (string.IsNullOrEmpty(ReportPath))
                throw new LocalProcessingException("Не задано определение отчета.", null);
            return LoadFile(ReportPath);
        }

        private static XDocument LoadFile(string path)
        {
            try
            {
                using (Stream stream = File.OpenRead(path))
                {
                    return XDocument.Load(stream);
                }
            }
            catch (Exception ex)
            {
                throw new LocalProcessingException("Не удалось загрузить определение отчета «" + path + "».", ex);
            }
        }
    }
}
