// BelteTix.Data.Company: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    /// <summary>
    /// Company header record: titles, code, name, logo bytes, three phone, fax and e-mail slots, a
    /// tax office and number, and address lines.
    /// </summary>
    public class Company
    {
        public string Title2 { get; set; }
        public string CompanyTitle { get; set; }
        public string CompanyCode { get; set; }
        public string Name { get; set; }
        public int RecId { get; set; }
        /// <summary>
        /// The record holds two ids, RecId and _Id, and nothing here relates them.
        /// </summary>
        public int _Id { get; set; }
        public byte[] CompanyLogo { get; set; }
        public string Title1 { get; set; }
        /// <summary>
        /// Adress is a single field kept next to the three numbered address lines. Code that fills
        /// or prints an address must pick which to use.
        /// </summary>
        public string Adress { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Tel1 { get; set; }
        public string Tel2 { get; set; }
        public string Tel3 { get; set; }
        public string Fax1 { get; set; }
        public string Fax2 { get; set; }
        public string Fax3 { get; set; }
        public string Email1 { get; set; }
        public string Email2 { get; set; }
        public string Email3 { get; set; }
        public string TaxOffice { get; set; }
        public string TaxNo { get; set; }
    }
}
