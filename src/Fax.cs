/*
 * Sends a local file as a fax through a SOAP web service and turns the service's numeric reply
 * into a returnMessage. SendFile_InterFax checks the configured address and credentials on
 * RenlatorParamater, reads the whole file, embeds it as Base64 in a Sendfax envelope and posts it.
 * A positive SendfaxResult counts as success, and zero or a negative code is mapped to text by
 * GetError. Every failure, whether from settings, file reading, the network or reply parsing, is
 * reported through ErrorType 1 and Message rather than thrown.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using BelteTix.Framework;
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;
using static BelteTix.BelteTixMain;

namespace BelteTix
{
    /// <summary>
    /// Stateless helper: both methods are static and read their settings from RenlatorParamater on
    /// each call.
    /// </summary>
    class Fax
    {
        /// <summary>
        /// FileType is placed in the envelope without escaping, and FaxNumber, user and password
        /// are escaped with SecurityElement.Escape.
        /// </summary>
        public static returnMessage SendFile_InterFax(string FaxNumber, string FileName, string FileType)
        {
            // ErrorType 0 means success and 1 means failure. The message starts empty and is
            // filled on every path below.
            returnMessage sonuc = new returnMessage() { ErrorType = 0, Message = "", RecId = 0 };

            // The ?? "" turns a null setting into an empty string, so a missing value and a blank
            // one are both rejected here, before any file is read or request is made.
            if ((RenlatorParamater.InterFaxWebAdress ?? "") == "" || (RenlatorParamater.InterFaxUser ?? "") == "" || (RenlatorParamater.InterFaxPassword ?? "") == "")
            {
                sonuc.Message = kelimeKontrol("Fax", "Fax Parametreleri Tanımlanmamış", false);
                sonuc.ErrorType = 1;
                return sonuc;
            }

            try
            {
                byte[] binaryContent = null;

                // The file is loaded fully into memory. A missing or unreadable file throws and
                // ends in the catch block with the exception text appended.
                binaryContent = System.IO.File.ReadAllBytes(FileName);

                XmlDocument doc = new XmlDocument();
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(RenlatorParamater.InterFaxWebAdress);

                // The Base64 file data needs no escaping, because Base64 output contains no XML
                // special characters.
                string xmlstring = @"<?xml version=""1.0"" encoding=""utf-8""?>
                  <soap:Envelope xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">
                  <soap:Body>
                  <Sendfax  xmlns=""http://www.interfax.cc"">
                  <Username>" + SecurityElement.Escape(RenlatorParamater.InterFaxUser) + "</Username><Password>" + SecurityElement.Escape(RenlatorParamater.InterFaxPassword) + "</Password><FaxNumber>" + SecurityElement.Escape(FaxNumber) + "</FaxNumber><FileData>" + Convert.ToBase64String(binaryContent) + "</FileData><FileType>" + FileType + "</FileType></Sendfax></soap:Body></soap:Envelope>";

                req.Method = "POST";
                req.Credentials = CredentialCache.DefaultCredentials;
                req.ContentType = "text/xml; charset=utf-8";
                // The length is counted in UTF-8 bytes, not characters. This matches what the
                // StreamWriter below sends, because its default encoding is UTF-8 without a
                // byte-order mark.
                req.ContentLength = Encoding.UTF8.GetByteCount(xmlstring);

                // The writer must be closed before GetResponse. Closing it flushes the body and
                // completes the request stream.
                StreamWriter stOut = new StreamWriter(req.GetRequestStream());
                stOut.Write(xmlstring);
                stOut.Close();

                HttpWebResponse res = (HttpWebResponse)req.GetResponse();

                Stream ReceiveStream = (Stream)res.GetResponseStream();

                StreamReader sr = new StreamReader(ReceiveStream);

                string nortUsa = sr.ReadToEnd();

                // A reply that is not well-formed XML throws here and is reported through the
                // catch block.
                doc.LoadXml(nortUsa);
                sr.Close();
                ReceiveStream.Close();
                res.Close();

                // Each indexer returns null when the element is missing, so a reply without this
                // exact path throws NullReferenceException and is caught below.
                string bizcard = Convert.ToString(doc["soap:Envelope"]["soap:Body"]["SendfaxResponse"]["SendfaxResult"].InnerText);

                // InnerText must parse as an integer, or Convert.ToInt32 throws FormatException,
                // which is caught. For example, "12345" counts as success.
                if (Convert.ToInt32(bizcard) > 0)
                {
                    sonuc.Message = kelimeKontrol("Fax", "Fax Gönderimi Başarılı", false);
                    sonuc.ErrorType = 0;
                }
                // This covers the code 0 and all negative codes. For -1003, GetError yields
                // "Authentication error". For -9999, GetError returns "", so the generic message
                // below is used.
                if (Convert.ToInt32(bizcard) == 0 || Convert.ToInt32(bizcard) < 0)
                {
                    sonuc.Message = GetError(Convert.ToInt32(bizcard));
                    if (string.IsNullOrEmpty(sonuc.Message))
                    {
                        sonuc.Message = kelimeKontrol("Fax", "Fax Gönderilemedi", false);
                    }
                    sonuc.ErrorType = 1;
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended after the line break, so the caller sees the
                // localized prefix followed by the underlying cause.
                sonuc.Message = kelimeKontrol("Fax", "Fax Gönderilemedi\r\n", false);
                sonuc.Message += ex.Message;
                sonuc.ErrorType = 1;
            }

            return sonuc;
        }

        /// <summary>
        /// Translates a service result code into English text through independent equality checks,
        /// and returns an empty string for any code not listed, including 0. The codes are
        /// distinct, so at most one assignment runs. Two codes, -546 and -2012, share the same
        /// text. Callers treat the empty result as "unknown code" and substitute their own message.
        /// </summary>
        private static string GetError(int ID)
        {
            string mesaj = "";
            if (ID == -1)
                mesaj = "Transaction ID not found";
            if (ID == -22)
                mesaj = "Invalid Country";
            if (ID == -111)
                mesaj = "Developers can send to designated fax number only";
            if (ID == -112)
                mesaj = "Invalid recipient";
            if (ID == -123)
                mesaj = "Invalid content (data)";
            if (ID == -150)
                mesaj = "System error";
            if (ID == -151)
                mesaj = "Invalid hash key";
            if (ID == -170)
                mesaj = "Invalid email address";
            if (ID == -297)
                mesaj = "Non-existing Label name to the specific user";
            if (ID == -298)
                mesaj = "Invalid or non-existing transacion ID";
            if (ID == -305)
                mesaj = "Lebel was not deleted from table";
            if (ID == -306)
                mesaj = "Value was not inserted to the table";
            if (ID == -307)
                mesaj = "Label name already exist in table";
            if (ID == -310)
                mesaj = "This operation is available to Primary users only/Primary user required";
            if (ID == -448)
                mesaj = "CDR data file does not exist";
            if (ID == -520)
                mesaj = "There is no dealer associated with specified DealerID";
            if (ID == -545)
                mesaj = "Password should match the requirements of Authentication strength";
            if (ID == -546)
                mesaj = "Time Zone name is not valid";
            if (ID == -547)
                mesaj = "Invalod language or culture";
            if (ID == -548)
                mesaj = "This password was used already before";
            if (ID == -700)
                mesaj = "Illegal data in QueryForm.TransactionID";
            if (ID == -701)
                mesaj = "Illegal data in QueryForm.ParentTransactionID";
            if (ID == -702)
                mesaj = "Illegal string length in QueryForm.UserID";
            if (ID == -703)
                mesaj = "Illegal data in QueryForm.UserID";
            if (ID == -704)
                mesaj = "Illegal data in QueryForm.FaxNumber";
            if (ID == -705)
                mesaj = "Illegal data in QueryForm.ReplyAddress";
            if (ID == -706)
                mesaj = "Illegal data in QueryForm.Status";
            if (ID == -707)
                mesaj = "A request was made for records past the search limit of 2000; A search will be limited when the field QueryForm.UserID will be left empty and one or more of the following: QueryForm.Subject is empty OR QueryForm.Status is empty";
            if (ID == -709)
                mesaj = "PP card does not exist";
            if (ID == -710)
                mesaj = "At least one of the two parameter QueryControl.ReturnItems,QueryControl.ReturnStats should be set to true";
            if (ID == -1002)
                mesaj = "Mismatch between number of document types and number of document sizes";
            if (ID == -1003)
                mesaj = "Authentication error";
            if (ID == -1004)
                mesaj = "Invalid file type";
            if (ID == -1005)
                mesaj = "Transaction not found or under another user";
            if (ID == -1007)
                mesaj = "Invalid data size parameter";
            if (ID == -1008)
                mesaj = "Total sizes does not match filesdata length";
            if (ID == -1009)
                mesaj = "Fax Image not available";
            if (ID == -1010)
                mesaj = "Ambiguous Append switch";
            if (ID == -1011)
                mesaj = "Too many / frequent queries";
            if (ID == -1030)
                mesaj = "Invalid verb value";
            if (ID == -1061)
                mesaj = "Missing chunk data";
            if (ID == -1062)
                mesaj = "Invalid uploaded document";
            if (ID == -1063)
                mesaj = "Uploaded file size exceeds limits";
            if (ID == -1064)
                mesaj = "Uploaded file is temporary unavailable";
            if (ID == -1077)
                mesaj = "Invalid options XML";
            if (ID == -1876)
                mesaj = "Too many login attempts, user is blocked for 1 hour";
            if (ID == -2011)
                mesaj = "Password should be 4 to 16 characters long, containing 0-9, a-z and A-Z only";
            if (ID == -2012)
                mesaj = "Time Zone name is not valid";
            if (ID == -2014)
                mesaj = "Invalid or non-existing user name";
            if (ID == -2028)
                mesaj = "Country ISO 3166 code is invalid";
            if (ID == -3003)
                mesaj = "Image does not exist";
            if (ID == -3016)
                mesaj = "Suspended account";
            if (ID == -3058)
                mesaj = "Invalid IP address";
            return mesaj;
        }
    }

}
