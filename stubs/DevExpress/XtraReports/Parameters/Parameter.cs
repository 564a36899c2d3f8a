// Stand-in for DevExpress.XtraReports.Parameters (DevExpress WinForms suite): named values a
// report's expressions read as [Parameters.Name] or ?Name.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraReports.Parameters
{
    public partial class Parameter : Component
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public object Value { get; set; }
        public Type Type { get; set; } = typeof(string);
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
    }

    public partial class ParameterCollection : System.Collections.ObjectModel.Collection<Parameter>
    {
        public void AddRange(Parameter[] parameters) { foreach (var p in parameters) Add(p); }
        public Parameter this[string name] => this.FirstOrDefault(p => p.Name == name);
    }
}
