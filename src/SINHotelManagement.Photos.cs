/*
 * Uploads hotel-level and room-type photos to a remote service, removes them again, and previews
 * them in two grids. Each selected file becomes a SINPhoto added to the hotel or room-type entity,
 * plus an ImageObject added to ImageObjectList or ImageObjectListRoom, which back gridControl1 and
 * gridControl2. For every size whose Remark contains "Large", the user resizes the file in
 * ResizeImageForm; that result and every smaller size derived from it are uploaded one after
 * another. Each upload's returned message is appended to a semicolon-separated Path string. The
 * shared Ids counter hands out photo ids, and delete uses those ids to find both the entity row
 * and the grid row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using BelteTix.Data;
using BelteTix.Framework;
using System.IO;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing.Drawing2D;
namespace BelteTix
{
    public partial class SINHotelManagement : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Uploads one or more hotel pictures with no room type. A failing upload shows the service
        /// message and returns at once: the current file is not added and no later file is
        /// processed. The grid rebind at the end is skipped on that path.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            // Two filter entries (jpg, png); FilterIndex 1 opens on the jpg entry, and Multiselect
            // makes SafeFileNames hold every chosen file.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Resim Dosyası |*.jpg| Resim Dosyası|*.png";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.CheckFileExists = false;
            openFileDialog1.Title = "Resim Dosyası Seçiniz..";
            openFileDialog1.Multiselect = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Fetched once per click, not per file. allPhotoSizes keeps this full list,
                // because photosizeList is reassigned to a filtered copy for each file.
                List<PhotoSize> photosizeList = BelteTixMain.rClient.GetPhotoSize(0).Where(c => c.Type == 0).ToList();
                List<PhotoSize> allPhotoSizes = photosizeList;
                int i = 0;

                foreach (var s in openFileDialog1.SafeFileNames)
                {
                    // Builds each file's full path from the first file's path. Example: FileName
                    // "C:\pics\a.jpg", SafeFileName "a.jpg", s "b.jpg" gives "C:\pics\b.jpg".
                    string opFileName = openFileDialog1.FileName.Replace(openFileDialog1.SafeFileName, s);

                    i = 0;
                    SINPhoto SINPhotoes = new SINPhoto();
                    SINPhotoes.Path = "";
                    // Ids is a form-wide counter: this photo takes its current value and the
                    // counter advances, even if the photo is later discarded for having no
                    // uploads.
                    SINPhotoes.Id = Ids;
                    Ids++;
                    SINPhotoes.HotelId = SInHotel[0].RecId;
                    SINPhotoes.RoomTypeId = null;
                    SINPhotoes.Authority = getauthority("SINPhoto");
                    SINPhotoes.State = State.creaded;
                    bool Vertical = false;
                    // The image is opened only to compare dimensions and is disposed before the
                    // resize dialog reads the same file. The question is asked only when height
                    // exceeds width, so square and landscape pictures always count as horizontal.
                    using (Image img = Image.FromFile(opFileName))
                    {
                        if (img.Height > img.Width)
                        {

                            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Dikey Resim mi Yüklüyorsunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat!"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                Vertical = true;
                            }
                        }
                    }
                    // ob.Path starts as the bare file name, so after uploads its first segment is
                    // that name and the returned messages follow it.
                    string currentPath = s;

                    // One ImageObject is reused for every upload of this file: SizeName, with,
                    // height, Resim and SetTinySize are overwritten before each UploadImage call,
                    // so each call sends whatever those fields hold at that moment.
                    ImageObject ob = new ImageObject();
                    ob.Id = SINPhotoes.Id;
                    ob.Path = currentPath;
                    ob.HotelRoomTypeId = 0;
                    ob.HotelId = SInHotel[0].RecId;
                    ob.IsB2C = false;
                    ob.category = "SinHotelPictures";
                    ob.SetTinySize = false;
               
                    // Picks the size set by orientation. Example: remarks "Large", "Small",
                    // "VerticalLarge", "VerticalSmall" give Large and Small for a horizontal
                    // picture, and VerticalLarge and VerticalSmall for a vertical one.
                    if (Vertical == false)
                    {
                        photosizeList = allPhotoSizes.Where(c => c.Remark.Contains("Vertical") == false).ToList();

                    }
                    else
                    {
                        photosizeList = allPhotoSizes.Where(c => c.Remark.Contains("Vertical") == true).ToList();

                    }

                    // The outer loop handles only "Large" sizes. The smaller sizes are produced
                    // inside it from the Large result.
                    foreach (var ps in photosizeList)
                    {
                        if (ps.Remark.Contains("Large") == false)
                            continue;
                        // i counts the Large sizes reached for this file and is reset per file. It
                        // gates the single tiny-size upload below.
                        i++;
                        Guid g = Guid.NewGuid();
                        string path = System.IO.Path.GetTempPath();
                        // Replacing the whole FileName leaves only the replacement, so the name is
                        // temp folder + new GUID + Remark + "[Remark].jpg". Example: remark
                        // "Large" gives "<temp><guid>Large[Large].jpg". The GUID keeps each size
                        // and each run in its own file.
                        string NewFileName = path + openFileDialog1.FileName.Replace(openFileDialog1.FileName, g.ToString() + ps.Remark + "[" + ps.Remark + "].jpg");
                        ob.SizeName = ps.Remark;
                        ob.with = ps.WithSize;
                        ob.height = ps.HeightSize;

                        if (!String.IsNullOrEmpty(ob.Path))
                        {
                            // Modal dialog working on the original file, with the target size and
                            // output path set before ShowDialog.
                            ResizeImageForm ImageForm = new ResizeImageForm();
                            ImageForm.Owner = this;
                            ImageForm.filename = opFileName;
                            ImageForm.NewFileName = NewFileName;
                            ImageForm.with = Convert.ToDecimal(ps.WithSize);
                            ImageForm.height = Convert.ToDecimal(ps.HeightSize);
                            ImageForm.ShowDialog();

                            // Only when a file exists at NewFileName after the dialog closes is it
                            // read back and JPEG-encoded into ob.Resim. Otherwise this Large size
                            // and its smaller sizes are skipped without any upload.
                            if (System.IO.File.Exists(NewFileName))
                            {
                                using (Image img2 = Image.FromFile(NewFileName))
                                    ob.Resim = imageToByteArray(img2);
                            }
                            else
                                continue;


                        }

                        // Runs only when i is 1. It sends the same Large bytes once more with
                        // SetTinySize true, and i is bumped so later Large sizes of this file skip
                        // this block. This message becomes the second Path segment, the one the
                        // preview handlers load.
                        if (i == 1)
                        {
                            i++;
                            ob.SetTinySize = true;

                            returnMessage rm = BelteTixMain.rClient.UploadImage(ob, BelteTixMain.tblSetings);
                            if (rm.ErrorType != 0)
                            {
                                XtraMessageBox.Show(rm.Message);
                                return;
                            }
                            SINPhotoes.Path = SINPhotoes.Path + rm.Message + ";";
                            ob.Path = ob.Path + rm.Message + ";";
                            if (SINPhotoes.State != State.creaded)
                            {
                                SINPhotoes.State = State.modified;
                            }
                            ob.SetTinySize = false;
                        }

                        // The regular upload of the Large size, with SetTinySize back to false.
                        returnMessage rm1 = BelteTixMain.rClient.UploadImage(ob, BelteTixMain.tblSetings);
                        if (rm1.ErrorType != 0)
                        {
                            XtraMessageBox.Show(rm1.Message);
                            return;
                        }
                        // Both Path strings grow by the returned message plus ";". Example:
                        // SINPhotoes.Path "" then "m1;" then "m1;m2;", while ob.Path goes
                        // "b.jpg;m1;m2;".
                        SINPhotoes.Path = SINPhotoes.Path + rm1.Message + ";";
                        ob.Path = ob.Path + rm1.Message + ";";
                        // The smaller sizes are scaled from the resized Large file, not from the
                        // original, so they follow whatever the dialog produced. The loop runs
                        // once per Large size, so with two Large entries each smaller size is
                        // uploaded twice.
                        using (Image imgForMix = Image.FromFile(NewFileName))
                        foreach (var item in photosizeList.Where(c => c.Remark.Contains("Large") == false).AsEnumerable())
                        {
                            // Each scaled bitmap is encoded to JPEG bytes and disposed before the
                            // upload, so only the byte array travels with ob.
                            Bitmap img = ResizeImage(imgForMix, Convert.ToInt32(item.WithSize), Convert.ToInt32(item.HeightSize));
                            ob.SizeName = item.Remark;
                            ob.with = item.WithSize;
                            ob.height = item.HeightSize;

                            ob.Resim = imageToByteArray(img);
                            img.Dispose();
                            returnMessage rm2 = BelteTixMain.rClient.UploadImage(ob, BelteTixMain.tblSetings);
                            if (rm2.ErrorType != 0)
                            {
                                XtraMessageBox.Show(rm2.Message);
                                return;
                            }

                            SINPhotoes.Path = SINPhotoes.Path + rm2.Message + ";";
                            ob.Path = ob.Path + rm2.Message + ";";

                        }
                        if (SINPhotoes.State != State.creaded)
                        {
                            SINPhotoes.State = State.modified;
                        }
                        ob.SetTinySize = false;
                    }
                    // An empty Path means no upload succeeded for this file, for example when no
                    // size has "Large" in its Remark. Such a photo is added to neither list,
                    // though it has already used an Id.
                    if (!String.IsNullOrEmpty(SINPhotoes.Path))
                    {
                        // Drops the trailing separator, e.g. "m1;m2;" becomes "m1;m2".
                        SINPhotoes.Path = SINPhotoes.Path.TrimEnd(new char[] { ';' });
                        ob.Path = ob.Path.TrimEnd(new char[] { ';' });
                        // The grid row and the entity row share the same Id, which the delete
                        // handlers rely on to match them.
                        ImageObjectList.Add(ob);

                        SInHotel[0].SINPhotoes.Add(SINPhotoes);
                    }
                    
                }
                // Rebinding and refreshing make the grid show rows appended to the same list
                // instance.
                gridControl1.DataSource = ImageObjectList;
                gridControl1.RefreshDataSource();
            }

        }
         /// <summary>
         /// Always encodes as JPEG whatever the source format, so PNG input is uploaded as JPEG
         /// bytes.
         /// </summary>
         public static byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            return ms.ToArray();
        }
         private void winExplorerView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
         {
         }
        /// <summary>
        /// Deletes the focused hotel picture from the entity and from the grid list after a yes/no
        /// prompt.
        /// </summary>
        private void simpleButton7_Click(object sender, EventArgs e)
        {
            ImageObject ob = (ImageObject)winExplorerView1.GetFocusedRow();

            if (ob != null)
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Resim silinecektir?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Matches on the shared Id. FindLastIndex picks the last match if ids repeat.
                    int index = SInHotel[0].SINPhotoes.FindLastIndex(c => c.Id == ob.Id);
                    if (index >= 0)
                    {
                        // A photo with a positive Id stays in the collection marked State.deleted,
                        // so the change can travel with the entity. Any other Id is removed from
                        // the collection outright.
                        if (SInHotel[0].SINPhotoes[index].Id > 0)
                        {
                            SInHotel[0].SINPhotoes[index].State = State.deleted;
                        }
                        else
                        {
                            SInHotel[0].SINPhotoes.RemoveAt(index);
                        }
                        // The grid row is removed only when an entity row was found; otherwise the
                        // grid list is left as it is.
                        int index2 = ImageObjectList.FindIndex(c => c.Id == ob.Id);
                        if (index2 >= 0)
                        {
                            ImageObjectList.RemoveAt(index2);

                        }
                    }
                    gridControl1.DataSource = ImageObjectList;
                    gridControl1.RefreshDataSource();
                }
            }

        }

        /// <summary>
        /// Uploads room-type pictures. It runs the same pipeline as the hotel upload but ties each
        /// photo to the room type chosen in searchLookUpEdit2.
        /// </summary>
        private void simpleButton8_Click(object sender, EventArgs e)
        {
            // An empty or zero selection stops here before any dialog is shown.
            if (string.IsNullOrEmpty(Convert.ToString(searchLookUpEdit2.EditValue)))
            {
                XtraMessageBox.Show("Oda Seçiniz");
                return;
            }
            else
            {
                if (Convert.ToInt32(searchLookUpEdit2.EditValue) == 0)
                {
                    XtraMessageBox.Show("Oda Seçiniz");
                    return;
                }
            }
            // The room type whose MainRoomTypeId equals the selection must have a positive Id;
            // otherwise the user is told and nothing is uploaded.
            if (SInHotel[0].SINRoomTypes.FirstOrDefault(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).Id <= 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Resim Yüklemeden Önce Odayı Kayıt Ediniz"));
                return;
            }


            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Resim Dosyası |*.jpg| Resim Dosyası|*.png";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.CheckFileExists = false;
            openFileDialog1.Title = "Resim Dosyası Seçiniz..";
            openFileDialog1.Multiselect = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // As in the hotel upload, allPhotoSizes keeps the full list while photosizeList is
                // refiltered per file.
                List<PhotoSize> photosizeList = BelteTixMain.rClient.GetPhotoSize(0).Where(c => c.Type == 0).ToList();
                List<PhotoSize> allPhotoSizes = photosizeList;
                int i = 0;

                foreach (var s in openFileDialog1.SafeFileNames)
                {


                    // Same path rebuild as the hotel upload, with the first file's folder plus
                    // each selected name.
                    string opFileName = openFileDialog1.FileName.Replace(openFileDialog1.SafeFileName, s);
                    bool Vertical = false;
                    using (Image img = Image.FromFile(opFileName))
                    {
                        if (img.Height > img.Width)
                        {

                            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Dikey Resim mi Yüklüyorsunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat!"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                Vertical = true;
                            }
                        }
                    }
                    if (Vertical == false)
                    {
                        photosizeList = allPhotoSizes.Where(c => c.Remark.Contains("Vertical") == false).ToList();

                    }
                    else
                    {
                        photosizeList = allPhotoSizes.Where(c => c.Remark.Contains("Vertical") == true).ToList();

                    }
                    i = 0;
                    SINPhoto SINPhotoes = new SINPhoto();
                    SINPhotoes.Path = "";
                    SINPhotoes.Id = Ids;
                    Ids++;
                    SINPhotoes.HotelId = SInHotel[0].RecId;
                    // RoomTypeId stores the matched SINRoomType's own Id, while ob.HotelRoomTypeId
                    // below stores the lookup value, which is the MainRoomTypeId.
                    SINPhotoes.RoomTypeId = SInHotel[0].SINRoomTypes.FirstOrDefault(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).Id;
                    SINPhotoes.Authority = getauthority("SINPhoto");
                    SINPhotoes.State = State.creaded;


                    string currentPath = s;

                    ImageObject ob = new ImageObject();
                    ob.Id = SINPhotoes.Id;
                    ob.Path = currentPath;
                    ob.HotelRoomTypeId = Convert.ToInt32(searchLookUpEdit2.EditValue);
                    ob.HotelId = SInHotel[0].RecId;
                    ob.IsB2C = false;
                    // A different category from the hotel upload's "SinHotelPictures" separates
                    // room pictures on the service side of UploadImage.
                    ob.category = "SinHotelRoomTypePictures";
                    ob.SetTinySize = false;

                    // The size loop matches the hotel upload: Large sizes go through the resize
                    // dialog, a tiny-size upload happens only when i is 1, and smaller sizes are
                    // scaled from the Large temp file.
                    foreach (var ps in photosizeList)
                    {
                        if (ps.Remark.Contains("Large") == false)
                            continue;
                        i++;
                        Guid g = Guid.NewGuid();
                        string path = System.IO.Path.GetTempPath();
                        string NewFileName = path + openFileDialog1.FileName.Replace(openFileDialog1.FileName, g.ToString() + ps.Remark + "[" + ps.Remark.ToString() + "].jpg");
                        ob.SizeName = ps.Remark;
                       
                        ob.with = ps.WithSize;
                        ob.height = ps.HeightSize;
                        if (!String.IsNullOrEmpty(ob.Path))
                        {
                            ResizeImageForm ImageForm = new ResizeImageForm();
                            ImageForm.Owner = this;
                            ImageForm.filename = opFileName;
                            ImageForm.NewFileName = NewFileName;
                            ImageForm.with = Convert.ToDecimal(ps.WithSize);
                            ImageForm.height = Convert.ToDecimal(ps.HeightSize);
                            ImageForm.ShowDialog();

                            if (System.IO.File.Exists(NewFileName))
                            {
                                using (Image img2 = Image.FromFile(NewFileName))
                                    ob.Resim = imageToByteArray(img2);
                            }
                            else
                                continue;


                        }

                        // This message lands at Path segment one of ob.Path, which
                        // winExplorerView2_FocusedRowChanged loads for preview.
                        if (i == 1)
                        {
                            i++;
                            ob.SetTinySize = true;

                            returnMessage rm = BelteTixMain.rClient.UploadImage(ob, BelteTixMain.tblSetings);
                            if (rm.ErrorType != 0)
                            {
                                XtraMessageBox.Show(rm.Message);
                                return;
                            }
                            SINPhotoes.Path = SINPhotoes.Path + rm.Message + ";";
                            ob.Path = ob.Path + rm.Message + ";";
                            if (SINPhotoes.State != State.creaded)
                            {
                                SINPhotoes.State = State.modified;
                            }
                            ob.SetTinySize = false;
                        }

                        returnMessage rm1 = BelteTixMain.rClient.UploadImage(ob, BelteTixMain.tblSetings);
                        if (rm1.ErrorType != 0)
                        {
                            XtraMessageBox.Show(rm1.Message);
                            return;
                        }
                        SINPhotoes.Path = SINPhotoes.Path + rm1.Message + ";";
                        ob.Path = ob.Path + rm1.Message + ";";
                        // Smaller sizes are scaled from the resized Large file; an upload error
                        // returns from the whole handler.
                        using (Image imgForMix = Image.FromFile(NewFileName))
                        foreach (var item in photosizeList.Where(c => c.Remark.Contains("Large") == false).AsEnumerable())
                        {
                            Bitmap img = ResizeImage(imgForMix, Convert.ToInt32(item.WithSize), Convert.ToInt32(item.HeightSize));

                            ob.SizeName = item.Remark;
                            ob.with = item.WithSize;
                            ob.height = item.HeightSize;
                            ob.Resim = imageToByteArray(img);
                            img.Dispose();

                            returnMessage rm2 = BelteTixMain.rClient.UploadImage(ob, BelteTixMain.tblSetings);
                            if (rm2.ErrorType != 0)
                            {
                                XtraMessageBox.Show(rm2.Message);
                                return;
                            }

                            SINPhotoes.Path = SINPhotoes.Path + rm2.Message + ";";
                            ob.Path = ob.Path + rm2.Message + ";";


                        }
                        if (SINPhotoes.State != State.creaded)
                        {
                            SINPhotoes.State = State.modified;
                        }
                        ob.SetTinySize = false;
                    }
                    // As in the hotel upload, only photos with at least one successful upload are
                    // kept.
                    if (!String.IsNullOrEmpty(SINPhotoes.Path))
                    {
                        SINPhotoes.Path = SINPhotoes.Path.TrimEnd(new char[] { ';' });
                        ob.Path = ob.Path.TrimEnd(new char[] { ';' });
                        ImageObjectListRoom.Add(ob);

                        // The photo joins the selected room type's own SINPhotoes, not the
                        // hotel-level collection.
                        SInHotel[0].SINRoomTypes.FirstOrDefault(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).SINPhotoes.Add(SINPhotoes);
                    }
                    
                }
                // gridControl2 shows ImageObjectListRoom, which mixes rows added for every room
                // type during this form's life.
                gridControl2.DataSource = ImageObjectListRoom;
                gridControl2.RefreshDataSource();
            }
        }

        /// <summary>
        /// Deletes the focused room picture. It needs a room selection, and that room type's
        /// SINPhotoes is the collection searched.
        /// </summary>
        private void simpleButton9_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Convert.ToString(searchLookUpEdit2.EditValue)))
            {
                XtraMessageBox.Show("Oda Seçiniz");
                return;
            }
            else
            {
                if (Convert.ToInt32(searchLookUpEdit2.EditValue) == 0)
                {
                    XtraMessageBox.Show("Oda Seçiniz");
                    return;
                }
            }

            // The focused row's Id is looked up only within the currently selected room type, so a
            // row added under another room type finds no index and stays.
            ImageObject ob = (ImageObject)winExplorerView2.GetFocusedRow();

            if (ob != null)
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Resim silinecektir?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    int index = SInHotel[0].SINRoomTypes.FirstOrDefault(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).SINPhotoes.FindLastIndex(c => c.Id == ob.Id);
                    if (index >= 0)
                    {
                        // Same rule as the hotel delete: positive Id means mark as State.deleted,
                        // any other Id means remove from the list.
                        if (SInHotel[0].SINRoomTypes.FirstOrDefault(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).SINPhotoes[index].Id > 0)
                        {
                            SInHotel[0].SINRoomTypes.FirstOrDefault(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).SINPhotoes[index].State = State.deleted;

                        }
                        else
                        {
                            SInHotel[0].SINRoomTypes.FirstOrDefault(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).SINPhotoes.RemoveAt(index);
                        }
                        // The grid row goes only after an entity row was found.
                        int index2 = ImageObjectListRoom.FindIndex(c => c.Id == ob.Id);
                        if (index2 >= 0)
                        {
                            ImageObjectListRoom.RemoveAt(index2);

                        }
                    }
                }
            }
            // Rebinds even when nothing was focused or the prompt was declined.
            gridControl2.DataSource = ImageObjectListRoom;
            gridControl2.RefreshDataSource();
        }

        private void SINHotelManagement_Shown(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Turns each room type into a summary row with its name and the counts of photos, features
        /// and translations.
        /// </summary>
        List<odalar> odatipiListesi(List<SINRoomType> SINRoomTypes)
        {
            return SINRoomTypes.Select(cl => new odalar { Oda = cl.Name, Resimler = cl.SINPhotoes.Count(), Ozellikler = cl.SINRoomTypeFeatures.Count(), GenelBilgiler = cl.SINRoomTypeTranslations.Count() }).ToList();
        }

        private void mapControl1_DoubleClick(object sender, EventArgs e)
        {
        }

        private void mapControl1_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Saves both grid layouts and the layout control under the form's Name when the form
        /// closes.
        /// </summary>
        private void SINHotelManagement_FormClosing(object sender, FormClosingEventArgs e)
        {
            BelteTixMain.saveGrid(this.Name, gridControl1);
            BelteTixMain.saveGrid(this.Name, gridControl2);
            BelteTixMain.savelayout(this.Name, layoutControl1hotelMax21);
        }

        private void winExplorerView1_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the focused room picture. Any pending async load is cancelled and the image
        /// cleared first, so an earlier load cannot land after the new selection.
        /// </summary>
        private void winExplorerView2_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            pictureEdit2.CancelLoadAsync();
            pictureEdit2.Image = null;
            ImageObject ob = (ImageObject)winExplorerView2.GetFocusedRow();

            if (ob != null)
            {
                // Element 0 of ob.Path is the local file name and element 1 is the first message
                // appended after it, the tiny-size upload result when that upload ran. It is
                // passed to LoadAsync as the image location.
                pictureEdit2.LoadAsync(ob.Path.Split(new char[] { ';' })[1]);
            }
        }

        /// <summary>
        /// Same preview rule as the room grid, for the hotel pictures in pictureEdit1.
        /// </summary>
        private void winExplorerView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            pictureEdit1.CancelLoadAsync();
            pictureEdit1.Image = null;
            ImageObject ob = (ImageObject)winExplorerView1.GetFocusedRow();

            if (ob != null)
            {
                // Any exception thrown while starting the load is swallowed, which leaves the
                // picture empty.
                try
                {
                    pictureEdit1.LoadAsync(ob.Path.Split(new char[] { ';' })[1]);
                }
                catch (Exception)
                {

                }
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
        }
        /// <summary>
        /// Summary row for one room type, as built by odatipiListesi.
        /// </summary>
        public class odalar
        {
            public string Oda { get; set; }
            public int Resimler { get; set; }
            public int Ozellikler { get; set; }
            public int GenelBilgiler { get; set; }
            /// <summary>
            /// Computed on read from the three counts, e.g. 3 photos + 5 features + 2 translations
            /// gives 10.
            /// </summary>
            public int GetTotalDeger { get { return Resimler + Ozellikler + GenelBilgiler; } }

        }
    }
}
