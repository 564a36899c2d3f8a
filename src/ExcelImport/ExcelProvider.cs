namespace BelteTix.ExcelImport
{
    using System;
    public class ExcelProvider
    {
        public static ExcelBase Create(ExcelCustomerFormat format)
        {
            // The enum member name must match a class named "{name}Excel" in this namespace, e.g.
            // PridavoTour resolves to BelteTix.ExcelImport.PridavoTourExcel.
            string str = string.Format("BelteTix.ExcelImport.{0}Excel", format.ToString());
            // Without an assembly-qualified name, Type.GetType searches only the calling assembly
            // and mscorlib.
            Type type = Type.GetType(str);
            if (type == null)
            {
                throw new Exception("Not Found Excel Format");
            }
            // Needs a public parameterless constructor; the cast fails if the class does not
            // derive from ExcelBase.
            return (ExcelBase)Activator.CreateInstance(type);
        }
 
        public enum ExcelCustomerFormat
        {
            Summer,
            Neva,
            Catt,
            Biblo,
            Itm,
            PridavoTour,
            Golf,
            BraviNia
        }
    }
}
