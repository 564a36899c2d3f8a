/*
 * Keeps report layout files in a local folder in step with a server-side report list, and adds
 * helpers for the designer and the current user's registry. SyncReport reconciles one category in
 * two passes. The first pass deletes files the server marks deleted, uploads local files the
 * server lacks or has an older copy of, and downloads server copies that win. The second pass
 * re-reads both sides and fills in server files missing locally. checkReport does the same check
 * for one layout before use. Every server call goes through BelteTixMain.rClient, and every file
 * lives under BelteTixMain.reportPath.
 */
using DevExpress.XtraReports.UI;
using Microsoft.Win32;
using BelteTix;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace BelteTix
{
    class ReportTool
    {
        /// <summary>
        /// Matching between local files and server entries is by file name only, and equal content
        /// is judged by comparing the local MD5 hex string with the stored hash exactly.
        /// </summary>
        public void SyncReport(int reportKategori)
        {
            //Sunucudaki rapor listesi alanıyor
            List<ReportInfo> pRapor = BelteTixMain.rClient.getReportList(reportKategori);

            //Rapor Klasörü
            DirectoryInfo dirInfo = new DirectoryInfo(BelteTixMain.reportPath);

            //deleted olup olmadığı kontrol ediliyor
            foreach (var rInfo in pRapor.Where(cl => cl.deleted == 1))
            {
                //mevcutsa dosya siliniyor
                string rFullName = GetReportFilePath(dirInfo, rInfo.fileName);

                // A null path means the server name would resolve outside the report folder, so
                // nothing is deleted for that entry.
                if (rFullName != null && File.Exists(rFullName))
                {
                    File.Delete(rFullName);
                }
            }

            // From here on only entries whose deleted flag is exactly 0 take part, so the same
            // list serves both the first pass and the name lookups.
            pRapor = pRapor.Where(cl => cl.deleted == 0).ToList();

            // For category 7 this gives "007", so only files whose names start with "007" are
            // scanned. A category above 999 is not truncated, for example 1234 stays "1234".
            string pF = reportKategori.ToString().PadLeft(3, '0');

            // In-memory snapshot of the local folder, one row per scanned file, rebuilt before
            // each pass.
            DataTable ltoUpdateLog = new DataTable();
            ltoUpdateLog.Columns.Add("ReportName", Type.GetType("System.String"));
            ltoUpdateLog.Columns.Add("FileName", Type.GetType("System.String"));
            ltoUpdateLog.Columns.Add("Hash", Type.GetType("System.String"));
            ltoUpdateLog.Columns.Add("UpdateDate", Type.GetType("System.DateTime"));
            ltoUpdateLog.Columns.Add("FullName", Type.GetType("System.String"));

            // When the folder is missing, only the deletion loop above has run, and nothing is
            // uploaded or downloaded.
            if (!Directory.Exists(BelteTixMain.reportPath))
            {
                MessageBox.Show("Rapor Klasörüne ulaşılamıyor...", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                string rName, rHash;
                foreach (FileInfo file in dirInfo.GetFiles(pF + "*.*"))
                {
                    // ReportName is only stored in the row, while matching below uses the FileName
                    // column.
                    rName = file.Name.Replace(".repx", "").ToString().Trim();
                    rName = rName.Replace(reportKategori.ToString() + "_", "");
                    rHash = GetMD5Hash(file.FullName);
                    // The file name (without its folder) goes into the string column, and that
                    // value is later matched against the server fileName.
                    ltoUpdateLog.Rows.Add(rName, file.Name, rHash, file.LastWriteTime, file.FullName);
                }

                foreach (DataRow oRow in ltoUpdateLog.Rows)
                {
                    // Trimmed names are compared with ordinal, case-sensitive string equality.
                    List<ReportInfo> pRapor1 = pRapor.Where(cl => cl.fileName.Trim() == oRow["FileName"].ToString().Trim()).ToList();
                    // No server entry has this name, so the file is sent as new with no RecId.
                    if (pRapor1.Count == 0)
                    {
                        AgencyReport pAgencyReport = new AgencyReport();
                        pAgencyReport.KategoriName = BelteTixMain.ReportKatgorileri[reportKategori];
                        pAgencyReport.ReportFileName = oRow["FileName"].ToString().Trim();
                        pAgencyReport.ReportHash = oRow["Hash"].ToString().Trim();
                        pAgencyReport.ReportKategori = reportKategori;
                        pAgencyReport.ReportFile = FileToByteArray(oRow["FullName"].ToString().Trim());
                        pAgencyReport.State = State.New;
                        pAgencyReport.Deleted = 0;
                        pAgencyReport.UpdateDate = DateTime.Now;
                        BelteTixMain.rClient.updateReport(pAgencyReport);
                    }
                    else if (oRow["Hash"].ToString().Trim() != pRapor1[0].hash)
                    {
                        // The file's last write time is compared with the server's update date to
                        // pick which side wins.
                        DateTime ldDate = Convert.ToDateTime(oRow["UpdateDate"]);
                        DateTime? ldoDate = pRapor1[0].updateDate;

                        // If ldoDate is null, the lifted comparison is false and the server copy
                        // is downloaded.
                        if (ldDate > ldoDate)
                        {
                            AgencyReport pAgencyReport = new AgencyReport();
                            pAgencyReport.RecId = pRapor1[0].recId;
                            pAgencyReport.KategoriName = BelteTixMain.ReportKatgorileri[reportKategori];
                            pAgencyReport.ReportFileName = oRow["FileName"].ToString().Trim();
                            pAgencyReport.ReportHash = oRow["Hash"].ToString().Trim();
                            pAgencyReport.ReportKategori = reportKategori;
                            pAgencyReport.ReportFile = FileToByteArray(oRow["FullName"].ToString().Trim());
                            pAgencyReport.State = State.Updated;
                            pAgencyReport.Deleted = 0;
                            pAgencyReport.UpdateDate = DateTime.Now;
                            BelteTixMain.rClient.updateReport(pAgencyReport);
                        }
                        else
                        {
                            // The server copy wins here, including when both timestamps are equal.
                            // FileMode.Create truncates the existing local file before the bytes
                            // are written.
                            AgencyReport rData = BelteTixMain.rClient.getReport(pRapor1[0].recId);
                            string fullPath = oRow["FullName"].ToString().Trim();
                            FileStream fileStream = new FileStream(fullPath, FileMode.Create, FileAccess.Write);
                            fileStream.Write(rData.ReportFile, 0, rData.ReportFile.Length);
                            fileStream.Close();
                        }
                    }
                }

                // Clear removes the rows but keeps the columns, so the rescan below reuses the
                // same table.
                ltoUpdateLog.Clear();

                foreach (FileInfo file in dirInfo.GetFiles(pF + "*.*"))
                {
                    rName = file.Name.Replace(".repx", "").ToString().Trim();
                    rName = rName.Replace(reportKategori.ToString() + "_", "");
                    rHash = GetMD5Hash(file.FullName);
                    ltoUpdateLog.Rows.Add(rName, file.Name, rHash, file.LastWriteTime, file.FullName);
                }
                // The list is fetched again so entries added or updated by the first pass are
                // seen.
                pRapor = BelteTixMain.rClient.getReportList(reportKategori).Where(cl => cl.deleted == 0).ToList();

                foreach (ReportInfo rInfo in pRapor)
                {
                    // Single quotes are doubled because the name is embedded in a DataTable filter
                    // expression. For example, O'Brien.repx becomes FileName='O''Brien.repx'.
                    DataRow[] dRow = ltoUpdateLog.Select("FileName='" + rInfo.fileName.Trim().Replace("'", "''") + "'");

                    //Klasorde olmayan ama veritabanında olan dosyaların Localdeki Data ile güncellenmesi
                    if (dRow.Length == 0)
                    {
                        // The server has this layout but the folder does not, so it is written
                        // locally if its name stays inside the folder.
                        string fullPath = GetReportFilePath(dirInfo, rInfo.fileName);
                        if (fullPath != null)
                        {
                            AgencyReport rData = BelteTixMain.rClient.getReport(rInfo.recId);
                            FileStream fileStream = new FileStream(fullPath, FileMode.Create, FileAccess.Write);
                            fileStream.Write(rData.ReportFile, 0, rData.ReportFile.Length);
                            fileStream.Close();
                        }
                    }
                    else if (rInfo.hash.Trim() != dRow[0]["Hash"].ToString().Trim())
                    {
                        DateTime ldDate = Convert.ToDateTime(dRow[0]["UpdateDate"]);
                        DateTime? rDate = rInfo.updateDate;

                        // In this pass the server wins only when its date is strictly newer. A
                        // null server date makes the comparison false, so the local file is
                        // uploaded.
                        if (rDate > ldDate)
                        {
                            string fullPath = GetReportFilePath(dirInfo, rInfo.fileName);
                            if (fullPath != null)
                            {
                                AgencyReport rData = BelteTixMain.rClient.getReport(rInfo.recId);
                                FileStream fileStream = new FileStream(fullPath, FileMode.Create, FileAccess.Write);
                                fileStream.Write(rData.ReportFile, 0, rData.ReportFile.Length);
                                fileStream.Close();
                            }
                        }
                        else
                        {
                            AgencyReport pAgencyReport = new AgencyReport();
                            pAgencyReport.RecId = rInfo.recId;
                            pAgencyReport.KategoriName = BelteTixMain.ReportKatgorileri[reportKategori];
                            pAgencyReport.ReportFileName = dRow[0]["FileName"].ToString().Trim();
                            pAgencyReport.ReportHash = dRow[0]["Hash"].ToString().Trim();
                            pAgencyReport.ReportKategori = reportKategori;
                            pAgencyReport.ReportFile = FileToByteArray(dRow[0]["FullName"].ToString().Trim());
                            pAgencyReport.State = State.Updated;
                            pAgencyReport.Deleted = 0;
                            pAgencyReport.UpdateDate = DateTime.Now;
                            BelteTixMain.rClient.updateReport(pAgencyReport);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Reads the whole file into memory, with the length cast to Int32. On any exception it
        /// writes the error to the console and returns null, so callers may receive a null
        /// ReportFile.
        /// </summary>
        private byte[] FileToByteArray(string _FileName)
        {
            byte[] _Buffer = null;

            try
            {
                // Open file for reading
                System.IO.FileStream _FileStream = new System.IO.FileStream(_FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                // attach filestream to binary reader
                System.IO.BinaryReader _BinaryReader = new System.IO.BinaryReader(_FileStream);

                // get total byte length of the file
                long _TotalBytes = new System.IO.FileInfo(_FileName).Length;

                // read entire file into buffer
                _Buffer = _BinaryReader.ReadBytes((Int32)_TotalBytes);

                // close file reader
                _FileStream.Close();
                _FileStream.Dispose();
                _BinaryReader.Close();
            }
            catch (Exception _Exception)
            {
                // Error
                Console.WriteLine("Exception caught in process: {0}", _Exception.ToString());
            }

            return _Buffer;
        }

        /// <summary>
        /// Resolves a server-supplied name against the report folder and returns null if the result
        /// leaves it. With base C:\Reports\, "..\x.repx" resolves to C:\x.repx and yields null. The
        /// trailing separator stops C:\Reports2\a.repx from passing the prefix test. An absolute
        /// fileName replaces the base in Path.Combine, so it passes only if it points inside the
        /// folder.
        /// </summary>
        private string GetReportFilePath(DirectoryInfo dirInfo, string fileName)
        {
            string basePath = Path.GetFullPath(dirInfo.FullName).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) ? fullPath : null;
        }

        /// <summary>
        /// UnicodeEncoding.GetBytes emits UTF-16 little-endian with no byte order mark, so "abc"
        /// becomes 6 bytes.
        /// </summary>
        private byte[] ConvertStringToByteArray(string data)
        {
            UnicodeEncoding utf_16 = new UnicodeEncoding();
            return utf_16.GetBytes(data);
        }

        /// <summary>
        /// FileShare.ReadWrite lets the file be hashed while another process has it open for
        /// writing.
        /// </summary>
        private FileStream GetFileStream(string pathName)
        {
            return new FileStream(pathName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        }

        /// <summary>
        /// Returns the 20-byte SHA-1 as 40 uppercase hex digits without dashes. On failure it shows
        /// the error and returns an empty string.
        /// </summary>
        private string GetSHA1Hash(string pathName)
        {
            string hash = "";
            string sb = "";
            try
            {
                FileStream fileStream = GetFileStream(pathName);
                SHA1CryptoServiceProvider crypto = new SHA1CryptoServiceProvider();
                byte[] fileHash = crypto.ComputeHash(fileStream);
                fileStream.Close();
                sb = BitConverter.ToString(fileHash);
                sb = sb.Replace("-", "");
                hash = sb.ToString();
            }
            catch (Exception Error)
            {
                MessageBox.Show(Error.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            return hash;
        }

        /// <summary>
        /// Returns the 16-byte MD5 as 32 uppercase hex digits, since BitConverter gives "AB-CD-..."
        /// and the dashes are removed. On failure it shows the error and returns an empty string,
        /// which then differs from any non-empty stored hash.
        /// </summary>
        private string GetMD5Hash(string pathName)
        {
            string hash = "";
            string sb = "";
            try
            {
                FileStream fileStream = GetFileStream(pathName);
                MD5CryptoServiceProvider crypto = new MD5CryptoServiceProvider();
                byte[] fileHash = crypto.ComputeHash(fileStream);
                fileStream.Close();
                sb = BitConverter.ToString(fileHash);
                sb = sb.Replace("-", "");
                hash = sb.ToString();
            }
            catch (Exception Error)
            {
                MessageBox.Show(Error.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            return hash;
        }

        /// <summary>
        /// This makes sure a single layout is present and current before it is used, downloading it
        /// when it is missing or older.
        /// </summary>
        /// <summary>
        /// Loads a stored layout into a report that is opened in the designer. When the layout is
        /// not in the list or its file can't be read, the owner's wait cursor is reset, the design
        /// form is closed, the message is shown and false is returned.
        /// </summary>
        public static bool LoadDesignLayout(Control owner, XtraReport report, ReportInfo layout, Form designForm)
        {
            // The path is the report folder, a backslash, and the trimmed layout file name.
            try
            {
                report.LoadLayout(BelteTixMain.reportPath + "\\" + layout.fileName.Trim());
                return true;
            }
            catch (Exception ex)
            {
                owner.Cursor = Cursors.Default;
                designForm.Dispose();
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>The names of the values under the program's registry key.</summary>
        public static string[] ReadRegNames()
        {
            // The key under HKEY_CURRENT_USER is opened read-only and closed by the using block
            // after the names are read.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\BelteTix"))
            {
                return key.GetValueNames();
            }
        }

        /// <summary>A value under the program's registry key, or null when it is not set.</summary>
        public static object GetRegValue(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\BelteTix"))
            {
                return key.GetValue(name);
            }
        }

        /// <summary>Writes a value under the program's registry key.</summary>
        public static void SetRegValue(string name, object value)
        {
            // The second argument opens the key writable, and SetValue needs that to succeed.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true))
            {
                key.SetValue(name, value);
            }
        }

        /// <summary>
        /// Makes one layout present and current before use. A missing file is downloaded. A file
        /// whose hash differs is replaced by the server copy, unless the local file is newer, in
        /// which case the user is reminded to synchronise and the file is left alone. A matching
        /// hash changes nothing.
        /// </summary>
        public void checkReport(ReportInfo oInfo)
        {


            //Rapor klasörü
            DirectoryInfo dirInfo = new DirectoryInfo(BelteTixMain.reportPath);
            //veri tabanından gelen rapor dosyası kontrol ediliyor
            if (!Directory.Exists(BelteTixMain.reportPath))
            {
                MessageBox.Show("Rapor Klasörüne ulaşılamıyor...", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                //dosya yolu
                string rFullName = GetReportFilePath(dirInfo, oInfo.fileName);
                // A name that would resolve outside the report folder is ignored without a
                // message.
                if (rFullName == null)
                    return;
                if (!File.Exists(rFullName))
                {
                    AgencyReport pReport = BelteTixMain.rClient.getReport(oInfo.recId);
                    string fullPath = rFullName;
                    FileStream fileStream = new FileStream(fullPath, FileMode.Create, FileAccess.Write);
                    fileStream.Write(pReport.ReportFile, 0, pReport.ReportFile.Length);
                    fileStream.Close();
                }
                else
                {
                    // Only a hash mismatch leads to a date comparison, so the file's timestamp
                    // alone never triggers a download.
                    string rHash = GetMD5Hash(rFullName);
                    if (rHash != oInfo.hash)
                    {
                        FileInfo f2 = new FileInfo(rFullName);
                        DateTime rUpdateDate = f2.LastWriteTime;
                        //dosyada yapılan değişikliğin hangisindan daha yeni olduğu kontrol edilmesi gerekyoir.
                        //localdeki dosya daha eskiyse server'dan güncel veri çekilir
                        if (rUpdateDate > oInfo.updateDate)
                            MessageBox.Show("Bilgisayarınızda yeni bir tasarım bulundu.\r\nSenkronizasyon yapmayı unutmayınız...", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                        {
                            // The server copy replaces the local file when the local write time is
                            // not later than the server date.
                            AgencyReport pReport = BelteTixMain.rClient.getReport(oInfo.recId);
                            string fullPath = rFullName;
                            FileStream fileStream = new FileStream(fullPath, FileMode.Create, FileAccess.Write);
                            fileStream.Write(pReport.ReportFile, 0, pReport.ReportFile.Length);
                            fileStream.Close();
                        }
                    }
                }
            }
        }
    }
}
