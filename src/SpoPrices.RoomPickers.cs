/*
 * Builds the display text for two popup container editors from the checked rows of oRoom and
 * oRoom2, closes the first popup from a button, and releases the form's components on disposal.
 */
using System;
using System.Data;
using System.Linq;

using System.Windows.Forms;

using DevExpress.XtraEditors;

using BelteTix.Framework;

namespace BelteTix
{
    public partial class SpoPrices : DevExpress.XtraEditors.XtraForm
    {
        private void popupContainerEdit2_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            var ii = this.oRoom2.Where(r => r.Check).Select(r => r.Remark).ToList();

            string stt = string.Empty;

            // Each checked Remark gets a trailing comma and TrimEnd removes the last one, so
            // checked "A" and "B" give "A,B", and no checked rows give an empty string.
            foreach(string s in ii)
            {
                stt = stt + s + ",";
            }
            e.Value = stt.TrimEnd(',');
        }

        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            // Closing the popup accepts it, which raises popupContainerEdit1_QueryResultValue to
            // refresh the editor text.
            this.popupContainerEdit1.ClosePopup();
        }

        private void popupContainerEdit1_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            // Same joining as for oRoom2, but reading oRoom for popupContainerEdit1.
            var ii = this.oRoom.Where(r => r.Check).Select(r => r.Remark).ToList();

            string stt = string.Empty;

            foreach (string s in ii)
            {
                stt = stt + s + ",";
            }
            e.Value = stt.TrimEnd(',');
        }

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose call and only if it
            // was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
