using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>Opens a record editor of the program for a list screen: the operator, hotel, contract,
    /// group card and integration user cards and the promotion screens. Each is a screen of its own
    /// that refreshes the list which opened it, so the editors can build only once their lists exist;
    /// the lists therefore find their editor by its class name. The editor is created, given the
    /// settings the list hands it, and shown by its own Show(action, recId, ...), modal or not as its
    /// code says.</summary>
    static class RecordEditors
    {
        /// <summary>Opens the editor; false (after telling the user) when the program has no such screen.</summary>
        public static bool Open(Form list, string editorName, Action<Form> prepare, params object[] showArgs)
        {
            var type = typeof(RecordEditors).Assembly.GetType("BelteTix." + editorName);
            var show = type?.GetMethods().FirstOrDefault(m => m.Name == "Show" && Fits(m, showArgs));
            if (show == null)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(list.Name, "Bu ekran açılamadı") + ": " + editorName, BelteTixMain.kelimeKontrol(list.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            var editor = (Form)Activator.CreateInstance(type);
            prepare?.Invoke(editor);
            var parameters = show.GetParameters();
            var args = parameters.Select((p, i) => i < showArgs.Length ? Convert(showArgs[i], p.ParameterType) : p.DefaultValue).ToArray();
            show.Invoke(editor, args);
            return true;
        }

        /// <summary>Sets a property of the editor (ProductType, acanForm, ...) that it declares.</summary>
        public static void Set(Form editor, string name, object value)
        {
            var property = editor.GetType().GetProperty(name);
            if (property != null) { property.SetValue(editor, Convert(value, property.PropertyType)); return; }
            editor.GetType().GetField(name)?.SetValue(editor, value);
        }

        static bool Fits(System.Reflection.MethodInfo m, object[] args)
        {
            var parameters = m.GetParameters();
            return parameters.Length >= args.Length && parameters.Skip(args.Length).All(p => p.IsOptional);
        }

        static object Convert(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value;
            var target = Nullable.GetUnderlyingType(type) ?? type;
            return target.IsEnum ? Enum.ToObject(target, value) : System.Convert.ChangeType(value, target);
        }
    }
}
