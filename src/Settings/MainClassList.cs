using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Settings
{
    /// <summary>The cabin classes of flights: the main classes (Ana Sınıf) or, opened as SubClassList,
    /// the sub classes (Alt Sınıf); ClassType tells which the screen lists and creates.</summary>
    public class MainClassList : CodeListForm<MainClass>
    {
        public ClassType ClassType { get; set; }

        public MainClassList() : base("MainClassList", "Sınıf", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Name", "Adı", true))
        {
            Load += (s, e) => Text = ClassType == ClassType.Main ? "Ana Sınıf" : "Alt Sınıf";
        }

        protected override List<MainClass> LoadRows() => BelteTixMain.rClient.GetMainClasses(new MainClassFilter { ClassType = (int)ClassType })
            .FindAll(c => c.ClassType == (int)ClassType);

        protected override returnMessage SaveRow(MainClass row)
        {
            row.ClassType = (int)ClassType;
            return BelteTixMain.rClient.UpdateMainClass(row);
        }

        protected override returnMessage DeleteRow(MainClass row) => BelteTixMain.rClient.DeleteMainClass(row.RecId);
    }
}
