using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using BelteTix.Data;

namespace BelteTix
{
    /// <summary>The rows the special-offer workbook is built from (as the contract catalogue export
    /// has them) and the workbook's making: shown, or saved and mailed to an operator.</summary>
    public partial class SpoExcel
    {
        private class excellAcc
        {
            public string accStr { get; set; }
            public string boardName { get; set; }
            public int? currId { get; set; }
            public string hotelName { get; set; }
            public string KonaklamaTipi { get; set; }
            /// <summary>
            /// Starts as null; it must be assigned before periods are added or enumerated.
            /// </summary>
            public List<excelPeriod> periods { get; set; }
            public string roomType { get; set; }
            public string typeandFamily { get; set; }
            public int order { get; set; }
            public string occupany { get; set; }
            public Int16 P_col1 { get; set; }
            public Int16 P_col2 { get; set; }
            public Int16 P_col3 { get; set; }
            public Int16 P_col4 { get; set; }
            public string boardCode { get; set; }
        }
        private class excelPeriod
        {
            public string accStr { get; set; }
            public double? Avg { get; set; }
            public double? BasicRoomPrice { get;set; }
            /// <summary>
            /// Both range dates are non-nullable, unlike on Periods, so they default to
            /// DateTime.MinValue when left unset.
            /// </summary>
            public DateTime beginDate { get; set; }
            public int? day { get; set; }
            public DateTime endDate { get; set; }
            /// <summary>
            /// Not nullable, so a period built without setting this holds 0, and any product using
            /// it gives 0.
            /// </summary>
            public double Multiplayer { get; set; }
            public double? price { get; set; }
            public int? Quata { get; set; }
            public int? Release { get; set; }
            public DateTime SaleDateBegin { get; set; }
            public DateTime SaleDateEnd { get; set; }
            public int spoId { get; set; }
            public string staytype { get; set; }
        }
        private class Konaklamalar
        {
            public string Chd { get; set; }
            public string Tipi { get; set; }
        }
        private class KonaklamaTipi
        {
            public string accStr { get; set; }
            public int? order { get; set; }
        }
        private class OtelBoard
        {
            public string BoardName { get; set; }
            public string OtelName { get; set; }
            public string Board { get; set; }
            public string BoardRemark { get; set; }
            public int OtelID { get; set; }
        }
        private class Remarks
        {
            public string OtelName { get; set; }
            public string Remark { get; set; }
            public string RoomTypeReamrk { get; set; }
        }
        /// <summary>The packets of a special offer mailing and the operators each goes to.</summary>
        private class spoOperator
        {
            public int PacketId { get; set; }
            public int GroupId { get; set; }
            public List<int> PacOpList { get; set; }
        }

        /// <summary>
        /// Builds the special-offer workbook of the rows. Without mail it is shown; with mail it is
        /// saved under the title in the temp folder and sent to the addresses (';' between them) with
        /// the title as subject and the remark and list number as body, through the company's mail
        /// settings.
        /// </summary>
        private void CreateExcel(List<SpoExcelObject> list, bool sendMail, string eMail, string title, string remark, string spoNumber)
        {
            var excel = WebExport(list);
            if (!sendMail)
            {
                excel.Visible = true;
                return;
            }
            string path = Path.Combine(Path.GetTempPath(), string.Concat(title.Split(Path.GetInvalidFileNameChars())) + ".xlsx");
            if (File.Exists(path)) File.Delete(path);
            excel.ActiveWorkbook.SaveAs(path);
            excel.ActiveWorkbook.Close();
            excel.Quit();
            var p = BelteTixMain.RenlatorParamater;
            using (var msg = new MailMessage())
            using (var smtp = new SmtpClient(p.SmtpAdress))
            {
                smtp.Port = p.PortNo.GetValueOrDefault(25);
                smtp.EnableSsl = p.SslUse.GetValueOrDefault() == 1;
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = new System.Net.NetworkCredential(p.MailAddress, p.Password);
                msg.From = new MailAddress(p.MailAddress);
                foreach (var to in eMail.Split(';').Where(a => a.Trim().Length > 0))
                    msg.To.Add(new MailAddress(to.Trim()));
                msg.Subject = title;
                msg.Body = remark + Environment.NewLine + spoNumber;
                msg.Attachments.Add(new Attachment(path));
                smtp.Send(msg);
            }
        }
    }
}
