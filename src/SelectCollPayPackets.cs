using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>The packet filter of the payments and collections list: a hotel code range that the
    /// owner's next listing is narrowed to (PayRecControlList.dopacketfilter, EbHoteCodeBegin and
    /// EbHotelCodeEnd). Opened in the owner's mode (0 payments, 1 collections).</summary>
    public partial class SelectCollPayPackets : XtraForm
    {
        private int payRec;

        public SelectCollPayPackets()
        {
            InitializeComponent();
        }

        public void Show(int payRecIndex)
        {
            payRec = payRecIndex;
            Text = BelteTixMain.kelimeKontrol(Name, payRec == 0 ? "Ödeme Paketleri" : "Tahsilat Paketleri");
            if (Owner is PayRecControlList owner)
            {
                HotelCodeBegintextEdit.Text = owner.EbHoteCodeBegin;
                HotelCodeEndtextEdit.Text = owner.EbHotelCodeEnd;
            }
            Show();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (Owner is PayRecControlList owner)
            {
                owner.EbHoteCodeBegin = HotelCodeBegintextEdit.Text.Trim();
                owner.EbHotelCodeEnd = HotelCodeEndtextEdit.Text.Trim();
                owner.dopacketfilter = owner.EbHoteCodeBegin.Length > 0 || owner.EbHotelCodeEnd.Length > 0;
            }
            Close();
        }

        private void SelectCollPayPackets_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
