/*
 * Two helpers, UpdateGrid and UpdateLabel, filter the shared BelteTixMain.codeCaptionList by table
 * name and write the chosen captions straight onto the grid columns or labels passed in. Two more,
 * checkPanelRight and checklayoutRight, read the rights of BelteTixMain.bizimUser and show or hide
 * tagged controls. UseGroupRight decides whether rights come from the user's own list or from
 * UserGroup1's list. No method returns a value; each changes the passed controls in place.
 */
using System.Linq;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>
    /// Renames configurable code fields (CodeName such as "Code1") on grids and labels using the
    /// per-table captions in BelteTixMain.codeCaptionList, and applies the current user's panel
    /// rights to dock panels and layout items.
    /// </summary>
    class CodeCaptioner
    {
        /// <summary>
        /// Each caption row for the table renames one column. The column key is the CodeName with a
        /// prefix that depends on formName, so every CodeName in the list must match a column under
        /// that prefix.
        /// </summary>
        public void UpdateGrid(GridView oGrid, string sTableName, string formName = "")
        {

            // If the table has no caption rows, the list is empty and the grid is left unchanged.
            var liste = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == sTableName).ToList();
            if (liste.Count > 0)
            {
                foreach (var oCodeCaption in liste)
                {
                    // These four forms use columns reached through a related object. For example,
                    // TourCalcControl2 with CodeName "Code1" renames column "Ticket.Code1", and
                    // SupplierCalcControl renames "TicketCharge.Ticket.Code1".
                    if (formName == "TourCalcControl2" ||
                        formName == "SupplierCalcControl" ||
                        formName == "TourCommissionControl" ||
                        formName == "TicketOwnerEdit")
                    {
                        if (formName == "TourCalcControl2")
                        {
                            oGrid.Columns["Ticket." + oCodeCaption.CodeName].Caption = oCodeCaption.Caption;
                        }

                        if (formName == "SupplierCalcControl")
                        {
                            oGrid.Columns["TicketCharge.Ticket." + oCodeCaption.CodeName].Caption = oCodeCaption.Caption;
                        }
                        if (formName == "TourCommissionControl")
                        {
                            oGrid.Columns["Ticket." + oCodeCaption.CodeName].Caption = oCodeCaption.Caption;
                        }
                        if (formName == "TicketOwnerEdit")
                        {
                            // Unlike the other forms, this one uses a lowercase "ticket." prefix.
                            oGrid.Columns["ticket." + oCodeCaption.CodeName].Caption = oCodeCaption.Caption;
                        }
                    }
                    else
                    {
                        // Any other form, including the default empty formName, uses the bare
                        // CodeName as the column key.
                        oGrid.Columns[oCodeCaption.CodeName].Caption = oCodeCaption.Caption;
                    }
                }
            }
        }
        /// <summary>
        /// Only labels whose text is exactly "Kod 1:" through "Kod 6:" get a new caption, taken
        /// from Code1 through Code6 of the table. Every other label keeps its text.
        /// </summary>
        public void UpdateLabel(System.Collections.Generic.List<DevExpress.XtraEditors.LabelControl> oLabel, string sTableName)
        {

            foreach (var label in oLabel)
            {
                string s = label.Text;
                if (label.Text == "Kod 1:")
                {
                    // A matching label needs a caption row for its table and code. Otherwise
                    // FirstOrDefault returns null and reading Caption throws
                    // NullReferenceException.
                    s = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == sTableName && cl.CodeName == "Code1").Select(cl => new { Caption = cl.Caption }).FirstOrDefault().Caption;

                }
                if (label.Text == "Kod 2:")
                {
                    s = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == sTableName && cl.CodeName == "Code2").Select(cl => new { Caption = cl.Caption }).FirstOrDefault().Caption;
                }
                if (label.Text == "Kod 3:")
                {
                    s = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == sTableName && cl.CodeName == "Code3").Select(cl => new { Caption = cl.Caption }).FirstOrDefault().Caption;
                }
                if (label.Text == "Kod 4:")
                {
                    s = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == sTableName && cl.CodeName == "Code4").Select(cl => new { Caption = cl.Caption }).FirstOrDefault().Caption;
                }
                if (label.Text == "Kod 5:")
                {
                    s = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == sTableName && cl.CodeName == "Code5").Select(cl => new { Caption = cl.Caption }).FirstOrDefault().Caption;
                }
                if (label.Text == "Kod 6:")
                {
                    s = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == sTableName && cl.CodeName == "Code6").Select(cl => new { Caption = cl.Caption }).FirstOrDefault().Caption;
                }

                // The trimmed texts are compared, so a caption that differs only in spaces does
                // not trigger the resize below.
                if (s.Trim() != label.Text.Trim())
                {
                    var lb = label;
                    // The width is read before the text and auto-size mode change, so it can be
                    // compared with the width the new text needs.
                    var oldWidth = lb.ClientSize.Width;
                    lb.Appearance.Options.UseTextOptions = true;
                    // Far alignment together with horizontal auto-size keeps the text against the
                    // right edge, next to the control it labels.
                    lb.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    lb.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
                    label.Text = s;

                    var g = lb.CreateGraphics();
                    // This measures how wide the new caption is in pixels, using the label's font
                    // and string format.
                    var stSize = g.MeasureString(s, lb.Appearance.Font, lb.ClientRectangle.Location, lb.Appearance.TextOptions.GetStringFormat()).Width;
                    g.Dispose();
                    // Convert.ToInt32 rounds the float width to the nearest integer.
                    var fTemp = System.Convert.ToInt32(stSize);
                    var fDif = fTemp - oldWidth;
                    // The label only grows, never shrinks. When it grows, it moves left by the
                    // same amount so its right edge stays put. For example, old width 40 and new
                    // width 58 set Width to 58 and move X left by 18.
                    if (fTemp > oldWidth)
                    {
                        lb.Width = fTemp;
                        System.Drawing.Point p = new System.Drawing.Point();
                        p.X = lb.Location.X - fDif;
                        p.Y = lb.Location.Y;
                        lb.Location = p;
                    }
                }
            }
        }

        /// <summary>
        /// Each dock panel with a non-blank Tag is shown only when the rights row for that Tag and
        /// formName has Allowed equal to 1. If there is no row, FirstOrDefault returns the default
        /// value, which is not 1, so the panel is hidden. Panels with no Tag keep their current
        /// visibility.
        /// </summary>
        public void checkPanelRight(string formName, DevExpress.XtraBars.Docking.DockManager oManager)
        {
            for (int i = 0; i < oManager.Panels.Count; i++)
            {
                if (oManager.Panels[i].Tag != null)
                {
                    if (oManager.Panels[i].Tag.ToString().Trim() != "")
                    {
                        // When UseGroupRight is 0, the user's own UserPanelRights apply. Any other
                        // value uses GroupPanelRights from UserGroup1.
                        if (BelteTixMain.bizimUser.UseGroupRight == 0)
                        {
                            // The blank check above trims the Tag, but this lookup compares the
                            // untrimmed Tag text with PanelName.
                            var l = BelteTixMain.bizimUser.UserPanelRights.Where(cl => cl.PanelName == oManager.Panels[i].Tag.ToString() && cl.FormName == formName).Select(cl => cl.Allowed).FirstOrDefault();
                            if (l != 1)
                            {
                                oManager.Panels[i].Visible = false;
                            }
                            else
                            {
                                oManager.Panels[i].Visible = true;
                            }
                        }
                        else
                        {
                            var l = BelteTixMain.bizimUser.UserGroup1.GroupPanelRights.Where(cl => cl.PanelName == oManager.Panels[i].Tag.ToString() && cl.FormName == formName).Select(cl => cl.Allowed).FirstOrDefault();
                            if (l != 1)
                            {
                                oManager.Panels[i].Visible = false;
                            }
                            else
                            {
                                oManager.Panels[i].Visible = true;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Applies the same rights rule as checkPanelRight to layout items, using the same
        /// PanelName field. An item with Allowed equal to 1 gets Always; a missing row or any other
        /// value gives Never. Items with a null or blank Tag keep their visibility.
        /// </summary>
        public void checklayoutRight(string formName, DevExpress.XtraLayout.LayoutControl oManager)
        {
            for (int i = 0; i < oManager.Items.Count; i++)
            {
                if (oManager.Items[i].Tag != null)
                {
                    if (oManager.Items[i].Tag.ToString().Trim() != "")
                    {
                        if (BelteTixMain.bizimUser.UseGroupRight == 0)
                        {
                            var l = BelteTixMain.bizimUser.UserPanelRights.Where(cl => cl.PanelName == oManager.Items[i].Tag.ToString() && cl.FormName == formName).Select(cl => cl.Allowed).FirstOrDefault();
                            if (l != 1)
                            {
                                oManager.Items[i].Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            }
                            else
                            {
                                oManager.Items[i].Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            }
                        }
                        else
                        {
                            var l = BelteTixMain.bizimUser.UserGroup1.GroupPanelRights.Where(cl => cl.PanelName == oManager.Items[i].Tag.ToString() && cl.FormName == formName).Select(cl => cl.Allowed).FirstOrDefault();
                            if (l != 1)
                            {
                                oManager.Items[i].Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            }
                            else
                            {
                                oManager.Items[i].Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            }
                        }

                    }
                }
            }
        }
    }
}
