/*
 * Handles the operator edit form's save, close, image and grid events. Saving commits pending grid
 * and binding edits, asks for confirmation and checks required fields and forced codes from
 * codeCaptionList. It then reconciles the operator's airport, service address and email child
 * lists by setting each entry's State, and sends oOperator through UpdateOperatorAsync. The grids'
 * row events keep those State flags in step as rows are added, edited or deleted, and
 * oOperator.State decides whether closing asks for confirmation. The airport popup converts
 * between the checked AirportInfo rows and a comma-joined code string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using BelteTix.Framework;
using BelteTix.Data;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.XtraEditors.Controls;
using System.IO;
using System.ServiceModel;

namespace BelteTix
{
    public partial class OperatorEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Save handler. The steps run in this order, and each failed check returns before anything
        /// is sent.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Moving focus to a button makes the focused editor post its value. EndEdit and
            // CloseEditor then push pending binding and grid edits into oOperator before any value
            // below is read.
            this.simpleButton1.Focus();
            this.operatorBindingSource.EndEdit();
            this.gridView11.CloseEditor();
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kaydı Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Convert.ToString turns a null lookup value into an empty string. A non-empty
                // result from EmptyControl is shown as a message and stops the save.
                string cntrl = BelteTixMain.EmptyControl(this.textEdit1.Text, this.textEdit2.Text, Convert.ToString(this.yetkiKoduLookUpEdit.EditValue));
                if (cntrl.Length > 0)
                {
                    DialogResult _result = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, cntrl), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    // Only captions for the Operators table with Forced == 1 are checked. Each
                    // value is taken from the lookup when it is visible and from the text box
                    // otherwise. The first empty one stops the save, with its caption in the
                    // message. A CodeName other than Code1, Code2 or Code3 matches no branch and
                    // is not checked.
                    List<BelteTix.Data.CodeCaption> list = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == "Operators" && cl.Forced == 1).ToList();
                    string mesage = "";
                    foreach (var it in list)
                    {
                        string codeName = it.CodeName;
                        mesage = it.Caption;
                        if (codeName == "Code1")
                            if (string.IsNullOrEmpty(Convert.ToString(this.code1LookUpEdit.Visible ? this.code1LookUpEdit.EditValue : this.code1TextEdit.EditValue)))
                            {
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen " + mesage + " Seçiniz..."));
                                return;
                            }
                        if (codeName == "Code2")
                            if (string.IsNullOrEmpty(Convert.ToString(this.code2LookUpEdit.Visible ? this.code2LookUpEdit.EditValue : this.code2TextEdit.EditValue)))
                            {
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen " + mesage + " Seçiniz..."));
                                return;
                            }
                        if (codeName == "Code3")
                            if (string.IsNullOrEmpty(Convert.ToString(this.code3LookUpEdit.Visible ? this.code3LookUpEdit.EditValue : this.code3TextEdit.EditValue)))
                            {
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen " + mesage + " Seçiniz..."));
                                return;
                            }

                    }
                    // Detached before State and the child lists change, so those changes do not
                    // reach oOperator_PropertyChanged. It is not attached again in this method.
                    this.oOperator.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(oOperator_PropertyChanged);
                    // When islem is islemTipi.Yeni, the operator is flagged Added. Otherwise its
                    // State stays as the edits left it.
                    if (this.islem == islemTipi.Yeni)
                    {
                        this.oOperator.State = State.Added;
                    }

                    // Collects the RecIds of checked AirportInfo rows. For example, stored entries
                    // for airports 5 and 7 and checked rows 7 and 9 give: 5 flagged Deleted, 7
                    // left as is, and a new Added entry for 9.
                    List<int> OperatorAirPorts = new List<int>();
                    StringBuilder sbAirport = new StringBuilder();
                    List<TransferRegionInfo> temp = this.AirportInfo.Where(r => r.Check == true).ToList();
                    foreach (TransferRegionInfo rn in temp)
                    {
                        if (rn != null)
                        {
                            OperatorAirPorts.Add(rn.RecId);
                            sbAirport.Append(rn.Code);
                            sbAirport.Append(",");
                        }
                    }
                    // Any existing entry whose AirPortId is not among the checked RecIds is
                    // flagged Deleted.
                    foreach (OperatorAirPort deleteAirPort in oOperator.OperatorAirPorts)
                    {
                        if (!OperatorAirPorts.Contains(Convert.ToInt32(deleteAirPort.AirPortId)))
                        {
                            deleteAirPort.State = State.Deleted;
                        }
                    }
                    // Iterates over a copy because entries are removed inside the loop. A Deleted
                    // entry with RecId 0 is dropped from the list rather than sent.
                    foreach (OperatorAirPort deleteAirPort in oOperator.OperatorAirPorts.ToList())
                    {
                        if (deleteAirPort.State == State.Deleted && deleteAirPort.RecId == 0)
                        {
                            oOperator.OperatorAirPorts.Remove(deleteAirPort);
                        }
                    }
                    // Adds an entry only for a checked airport that has none yet, matching on
                    // AirPortId. The new entry takes the operator's current RecId.
                    foreach (int opId in OperatorAirPorts)
                    {

                        OperatorAirPort dbOp = (from op in this.oOperator.OperatorAirPorts
                                                where op.AirPortId == opId
                                                select op).FirstOrDefault();

                        if (dbOp == null)
                        {
                            OperatorAirPort oService = new OperatorAirPort();
                            oService.AirPortId = opId;
                            oService.OperatorId = this.oOperator.RecId;
                            oService.State = State.Added;
                            oOperator.OperatorAirPorts.Add(oService);
                        }

                    }
                    // Each ServiceAddress item whose RecId matches no entry in
                    // OperatorServiceAddresses is appended to that list with State Deleted, so the
                    // update carries it.
                    foreach (var item in ServiceAddress)
                    {
                        OperatorServiceAddress dbOp = (from op in this.oOperator.OperatorServiceAddresses
                                                       where op.RecId ==item.RecId
                                                       select op).FirstOrDefault();
                        if (dbOp == null)
                        {
                            item.State = State.Deleted;
                            this.oOperator.OperatorServiceAddresses.Add(item);
                        }
                    }

                    // Rebuilds Email from every non-deleted row, joined by semicolons. For
                    // example, rows A and B give "A;B;", which TrimEnd turns into "A;B". Any
                    // exception here is swallowed and the save continues.
                    try
                    { 
                        // Runs first so that rows existing only in the grid's filtered copy are
                        // included in the joined string.
                        SyncEmailRows();
                        if (oOperator.OperatorEmails != null)
                        {
                            oOperator.Email = "";
                            oOperator.OperatorEmails.Where(c => c.State != State.Deleted).ToList().ForEach(p =>
                            {
                                oOperator.Email = oOperator.Email + p.Email + ";";
                            });
                            oOperator.Email = oOperator.Email.TrimEnd(';');
                        }
                    }
                    catch
                    { }


                    // The call returns before the update finishes, and the result is handled in
                    // oClient_UpdateOperatorCompleted. The wait form is shown only if it is not
                    // already visible.
                    BelteTixMain.rClient.UpdateOperatorAsync(oOperator, oClient_UpdateOperatorCompleted);
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.ShowWaitForm();
                }
            }
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// EndEdit first applies pending binding edits to oOperator. The prompt appears only when
        /// State is Modified. Answering No sets e.Cancel and keeps the form open.
        /// </summary>
        private void UserEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.operatorBindingSource.EndEdit();
            if (this.oOperator.State == State.Modified)
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Değişiklik Yaptınız.Çıkışı Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Escape calls Close, the same path the close button takes.
        /// </summary>
        private void UserEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Only the Close-kind button clears the value, setting it to an empty string. The cast
        /// requires the sender to be a GridLookUpEdit.
        /// </summary>
        private void code1LookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Close)
                ((DevExpress.XtraEditors.GridLookUpEdit)sender).EditValue = "";
        }

        /// <summary>
        /// Items are added before EditValue is set from oOperator.TuiOperators, so the stored value
        /// can be matched against them. GetTuiOperators is called synchronously and blocks until
        /// the service answers.
        /// </summary>
        private void OperatorEdit_Load(object sender, EventArgs e)
        {
            this.localize(false, this.Name);

            ExportExcelTool.ChangeControlDefaults(lookUpEdit4);
            ExportExcelTool.ChangeControlDefaults(lookUpEdit5);
            // The language lookup shows LanguageCode and stores RecId.
            lookUpEdit4.Properties.DisplayMember = "LanguageCode";
            lookUpEdit4.Properties.ValueMember = "RecId";
            lookUpEdit4.Properties.DataSource = BelteTixMain.languageList;
            List<string> operators = BelteTixMain.rClient.GetTuiOperators();
            foreach (var op in operators)
            {
                // Each operator name serves as both the item's value and its display text.
                this.checkedComboBoxEdit1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(op, op)});
            }
            this.checkedComboBoxEdit1.EditValue = oOperator.TuiOperators;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                // Builds the file filter from the installed image encoders. For a codec name like
                // "Built-in JPEG Codec", Substring(8) drops "Built-in", Replace gives " JPEG
                // Files" and Trim removes the space. The entry becomes "JPEG Files (ext)|ext" with
                // the encoder's extension list, and entries after the first are joined with "|".
                string imageFilter = "";
                foreach (ImageCodecInfo c in ImageCodecInfo.GetImageEncoders())
                {
                    string codecName = c.CodecName.Substring(8).Replace("Codec", "Files").Trim();
                    imageFilter = String.Format("{0}{1}{2} ({3})|{3}", imageFilter, imageFilter == "" ? "" : "|", codecName, c.FilenameExtension);
                }
                openFileDialog.Filter = imageFilter;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Size limit example: 512000 bytes is 500.0 KB and passes, while 512001 bytes
                    // is about 500.001 KB and is rejected.
                    long fileLength = new FileInfo(openFileDialog.FileName).Length;
                    double fileSizeKb = fileLength / 1024f;
                    if (fileSizeKb <= 500d)
                    {
                        // The file is copied into a new Bitmap and the loaded image disposed,
                        // because Image.FromFile keeps the file locked while the image lives. The
                        // previous image is disposed only after the control shows the new one.
                        Image oldImage = this.pictureEdit1.Image;
                        using (Image loaded = Image.FromFile(openFileDialog.FileName))
                            this.pictureEdit1.Image = new Bitmap(loaded);
                        if (oldImage != null) oldImage.Dispose();
                        // picture holds the file's raw bytes, read again from disk, not the
                        // displayed bitmap.
                        this.picture = FileToByteArray(openFileDialog.FileName);
                    }
                    else
                    {
                        XtraMessageBox.Show("Resim boyutu 500 Kb dan fazla olamaz");
                    }
                }
            }
        }

        /// <summary>
        /// Adds to OperatorEmails the rows the grid holds but the list lacks. After a delete the
        /// grid is bound to a filtered copy, so rows added later land only in that copy.
        /// </summary>
        private void SyncEmailRows()
        {
            if (this.oOperator.OperatorEmails == null) return;
            foreach (BelteTix.Data.OperatorEmail row in this.operatorEmailsBindingSource.List.OfType<BelteTix.Data.OperatorEmail>().ToList())
                if (row.State != State.Deleted && !this.oOperator.OperatorEmails.Contains(row))
                    this.oOperator.OperatorEmails.Add(row);
        }

        /// <summary>
        /// Reads the whole file into a byte array, with the length cast to Int32. On any exception
        /// it writes the exception to the console and returns null.
        /// </summary>
        private byte[] FileToByteArray(string _FileName)
        {
            byte[] _Buffer = null;

            try
            {
                FileStream _FileStream = new FileStream(_FileName, FileMode.Open, FileAccess.Read);
                BinaryReader _BinaryReader = new BinaryReader(_FileStream);

                long _TotalBytes = new FileInfo(_FileName).Length;
                _Buffer = _BinaryReader.ReadBytes((Int32)_TotalBytes);
                _FileStream.Close();
                _FileStream.Dispose();
                _BinaryReader.Close();
            }
            catch (Exception _Exception)
            {
                Console.WriteLine("Exception caught in process: {0}",
                                      _Exception.ToString());
            }

            return _Buffer;
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {

            // On Yes, detaches the image from the control before disposing it, then clears
            // picture.
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Resim silinecektir?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Image oldImage = this.pictureEdit1.Image;
                this.pictureEdit1.Image = null;
                if (oldImage != null) oldImage.Dispose();
                this.picture = null;
            }
        }

        private void searchLookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Same as the code lookup clear button, but for a SearchLookUpEdit sender.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Close)
                ((DevExpress.XtraEditors.SearchLookUpEdit)sender).EditValue = "";
        }
        private void popupContainerEdit1_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            // Builds the popup's display value from checked AirportInfo rows in list order.
            // Checked codes A and B give "A,B,", trimmed to "A,B". With none checked, the result
            // is an empty string.
            List<string> temp = this.AirportInfo.Where(r => r.Check == true).Select(r => r.Code).ToList();
            StringBuilder sbAirport = new StringBuilder();
            foreach (string rn in temp)
            {
                sbAirport.Append(rn);
                sbAirport.Append(",");
            }
            e.Value = sbAirport.ToString().TrimEnd(',');
        }
        private void popupContainerEdit1_QueryPopUp(object sender, CancelEventArgs e)
        {
            // Reverses QueryResultValue: before the popup opens, the check marks are rebuilt from
            // the edit's comma-separated value. CloseEditor first commits an open check-box edit
            // so it is not applied after the reset.
            if ((sender as PopupContainerEdit).EditValue != null)
            {
                this.gridView6.CloseEditor();
                string[] outAirports = (sender as PopupContainerEdit).EditValue.ToString().Split(',');
                // Split returns at least one element, so every check is cleared first. Each code
                // that matches a row's Code is then checked, and codes with no match are skipped.
                // "A,B" checks exactly rows A and B.
                if (outAirports.Length > 0)
                    this.AirportInfo.ForEach(r => r.Check = false);
                this.gridControl3.RefreshDataSource();
                foreach (string conMar in outAirports)
                {
                    int airPortIndex = this.AirportInfo.FindIndex(r => r.Code == conMar);
                    if (airPortIndex > -1)
                        this.AirportInfo[airPortIndex].Check = true;
                }
            }
            else
            {
                // A null value clears every check.
                this.AirportInfo.ForEach(r => r.Check = false);
                this.gridControl3.RefreshDataSource();
            }
        }
        private void simpleButton18_Click(object sender, EventArgs e)
        {
            this.popupContainerEdit1.ClosePopup();
        }

        private void repositoryItemCheckEdit1_CheckStateChanged(object sender, EventArgs e)
        {
            // Commits the check-box value as soon as it changes, so AirportInfo reflects the click
            // without leaving the cell.
            this.gridView6.CloseEditor();
        }

        private void gridView9_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Rows already flagged Added keep that flag. Any other edited row, and the operator
            // itself, become Modified, which also brings up the prompt on closing.
            BelteTix.Data.OperatorEmail selectedRow = (BelteTix.Data.OperatorEmail)this.gridView9.GetFocusedRow();
            if (selectedRow != null)
            {
                if (selectedRow.State != State.Added)
                {
                    this.oOperator.State = State.Modified;
                    selectedRow.State = State.Modified;
                }

            }
        }

        private void gridView9_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // A new email row starts Added, with RecId 0, and is linked to the operator's RecId.
            // The operator is flagged Modified.
            BelteTix.Data.OperatorEmail selectedRow = (BelteTix.Data.OperatorEmail)this.gridView9.GetFocusedRow();
            if (selectedRow != null)
            {
                this.oOperator.State = State.Modified;
                selectedRow.State = State.Added;
                selectedRow.RecId = 0;
                selectedRow.OperatorId = this.oOperator.RecId;

            }
        }

        private void gridView9_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // An empty email puts the error on the column and sets e.Valid to false, which raises
            // InvalidRowException.
            e.ErrorText = "";
            gridView9.ClearColumnErrors();
            object oAddress = gridView9.GetRowCellValue(e.RowHandle, colEmail);
            if (string.IsNullOrEmpty(Convert.ToString(oAddress)))
            {
                e.ErrorText += "Email Boş Geçilemez...\r\n";
                gridView9.SetColumnError(colEmail, e.ErrorText);
                e.Valid = false;
            }
        }

        private void gridView9_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            // NoAction suppresses the grid's own error dialog and keeps the row focused. The text
            // set in ValidateRow is shown instead.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, e.ErrorText), BelteTixMain.kelimeKontrol(this.Name, "Kayıt Hata"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        private void repositoryItemButtonEdit1_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Email Silinecek Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Kayıt Hata"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            else
            {
                // The deleted row stays in OperatorEmails with State Deleted so the save sends it.
                BelteTix.Data.OperatorEmail selectedRow = (BelteTix.Data.OperatorEmail)this.gridView9.GetFocusedRow();
                if (selectedRow != null)
                {

                    this.oOperator.State = State.Modified;
                    selectedRow.State = State.Deleted;
                    // Runs before rebinding so rows held only in the current bound copy reach
                    // OperatorEmails. The grid is then bound to a fresh list without deleted rows.
                    SyncEmailRows();
                    this.operatorEmailsBindingSource.DataSource = this.oOperator.OperatorEmails.Where(p => p.State != State.Deleted).ToList();

                }
            }
        }

        private void simpleButton6_Click(object sender, EventArgs e)
        {
            if (this.gridView11.RowCount > 0)
            {
                // Negative handles, such as the new-item row, are skipped, so only a real focused
                // row is deleted.
                if (this.gridView11.FocusedRowHandle >= 0)
                {
                    this.gridView11.DeleteRow(this.gridView11.FocusedRowHandle);
                }
            }
        }

        private void gridView11_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (this.gridView11.RowCount > 0)
            {
                // Uses the same state rule as the email grid, but the operator's own State is not
                // set to Modified here.
                OperatorServiceAddress selectedRow = (OperatorServiceAddress)this.gridView11.GetFocusedRow();
                if (selectedRow != null)
                {
                    if (selectedRow.State != State.Added)
                    {
                       
                        selectedRow.State = State.Modified;
                    }
                }
            }
        }

        private void gridView11_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // A new service address row is flagged Added and linked to the operator's RecId.
            OperatorServiceAddress selectedRow = (OperatorServiceAddress)this.gridView11.GetFocusedRow();
            if (selectedRow != null)
            {
                selectedRow.State = State.Added;
                selectedRow.OperatorId = oOperator.RecId;
            }
        }

        private void paymentDayLookup_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Clears to null, where the other clear buttons set an empty string.
            if (e.Button.Kind == ButtonPredefines.Close)
                this.paymentDayLookup.EditValue = null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when disposing is true. The base class then
            // releases the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
