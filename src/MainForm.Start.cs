using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace BelteTix
{
    /// <summary>The start's steps that MainForm_Load calls.</summary>
    public partial class MainForm
    {
        /// <summary>Lists the plug-in modules beside the program (Dll_Modul_*.dll) under the Modules menu;
        /// the Modules page shows only when there is one.</summary>
        void LoadModules()
        {
            var modules = Directory.GetFiles(Application.StartupPath, "Dll_Modul_*.dll").OrderBy(p => p).ToList();
            foreach (var path in modules)
            {
                var name = Path.GetFileNameWithoutExtension(path).Substring("Dll_Modul_".Length);
                var item = new BarButtonItem { Caption = name, Name = "module" + name, Tag = path };
                ribbonControl.Items.Add(item);
                barSubItem8.AddItems(new BarItem[] { item });
            }
            rbModule.Visible = modules.Count > 0;
        }

        /// <summary>Run once the service answered: a program older than the data version it is to work
        /// with (BelteTixMain.DataVersion) tells the user to install the new version.</summary>
        void VersionCheck()
        {
            var program = typeof(MainForm).Assembly.GetName().Version;
            if (program < BelteTixMain.DataVersion)
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Programın yeni sürümünü yükleyiniz") + ": " + BelteTixMain.DataVersion,
                    BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
