using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace BelteTix
{
    /// <summary>The part of the tour ticket list: its constructor, the rights and state
    /// its handlers read, the tour dates of the filter (datayenile), the tickets of the focused tour date, the price
    /// that comes back for the focused ticket and the change mail.</summary>
    public partial class TicketList
    {
        private CodeCaptioner oTool = new CodeCaptioner();
        /// <summary>The Duzeltme, Yeni and Iptal rights of the "Genel" authority of Tickets (set when shown).</summary>
        private bool duzeltYetkili, yeniYetkli, iptalYetkili;
        /// <summary>Whether leaving a changed ticket row saves it; false while the code rebinds the ticket list.</summary>
        private bool kayitsor = true;
        /// <summary>Today's change log of the saved ticket, mailed by mailgonder.</summary>
        private List<AgencyLog> olog = new List<AgencyLog>();
        /// <summary>A card sale needs its slip number and amount (the TicketSlipNoForced parameter).</summary>
        private bool checkSlipNo = false;
        /// <summary>A collected ticket may still be edited (the IsCollectAllowEdit parameter).</summary>
        public bool AllowEdit = BelteTixMain.RenlatorParamater.IsCollectAllowEdit.GetValueOrDefault();
        /// <summary>The search kind of the ticket search box: 0 (or -1 before any choice) by ticket number, 1 by record id.</summary>
        private int lastselectedindex = -1;
        /// <summary>The ticket and tour date rows focused again after datayenile.</summary>
        private int soucheIndex, soucheIndexTourDate;
        /// <summary>The tickets the custom footer summaries count, by record id.</summary>
        private Dictionary<int, Ticket> sumObject = new Dictionary<int, Ticket>();
        /// <summary>The listed tickets that are already placed on a tour vehicle.</summary>
        private List<int?> TicketId = new List<int?>();
        private GridHitInfo downHitInfo = null;

        public TicketList()
        {
            InitializeComponent();
            oTool.UpdateGrid(bandedGridView1, "Tickets", Name);
            tourBindingSource.DataSource = BelteTixMain.tourList.Where(p => !p.Passive.GetValueOrDefault()).ToList();
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            regionBindingSource.DataSource = BelteTixMain.regionList;
            hotelBindingSource.DataSource = "";
            hotelBindingSource1.DataSource = BelteTixMain.hotelList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            titleBindingSource.DataSource = BelteTixMain.TitleList;
            commissionBindingSource.DataSource = BelteTixMain.commissionList.Where(p => p.State != State.Delete).ToList();
            serviceBindingSource.DataSource = BelteTixMain.ServiceList;
            supplierBindingSource.DataSource = BelteTixMain.supplierList;
            tourPacketBindingSource1.DataSource = BelteTixMain.rClient.getTourPacketListAll().Where(p => p.Passive.GetValueOrDefault() == 0).ToList();
            opTypeBindingSource.DataSource = BelteTixMain.OperasyonTipi;
            shopBindingSource.DataSource = BelteTixMain.ShopList;
            meetingPlaceBindingSource.DataSource = BelteTixMain.MeetingPlaceList;
            hotelBuyComp.DataSource = new List<ContractRemarkId>
            {
                new ContractRemarkId { RecId = 0, Remark = BelteTixMain.kelimeKontrol(Name, "Nakit", false) },
                new ContractRemarkId { RecId = 1, Remark = BelteTixMain.kelimeKontrol(Name, "K.Kartı", false) },
            };
            BoardbindingSource.DataSource = BelteTixMain.BoardList;
            checkSlipNo = BelteTixMain.RenlatorParamater.TicketSlipNoForced;
        }

        /// <summary>Lists the tour dates of the filter (days, sub-region, region, tour, tour group) with the tickets of
        /// the focused one; the rows focused before (soucheIndexTourDate, soucheIndex) are focused again.</summary>
        public void datayenile()
        {
            int subRegionId = subRegionLookUpEdit.EditValue == null ? 0 : Convert.ToInt32(subRegionLookUpEdit.EditValue);
            int regionId = searchLookUpEdit4.EditValue == null ? 0 : Convert.ToInt32(searchLookUpEdit4.EditValue);
            int tourId = ToursearchLookUpEdit.EditValue == null ? 0 : Convert.ToInt32(ToursearchLookUpEdit.EditValue);
            int tourGroupId = TourGroupsearchLookUpEdit.EditValue == null ? 0 : Convert.ToInt32(TourGroupsearchLookUpEdit.EditValue);
            tourDateList = BelteTixMain.rClient.getTourDateList(beginDateEdit.DateTime, endDateEdit.DateTime, subRegionId, regionId, tourId, tourGroupId);
            tourDatesBindingSource.DataSource = tourDateList;
            if (soucheIndexTourDate > 0 && soucheIndexTourDate < tourDateList.Count)
                bandedGridView2.FocusedRowHandle = soucheIndexTourDate;
            listTickets();
            if (soucheIndex > 0 && ticketList != null && soucheIndex < ticketList.Count)
                bandedGridView1.FocusedRowHandle = soucheIndex;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            datayenile();
        }

        /// <summary>The focused tour date's tickets are listed.</summary>
        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            listTickets();
        }

        private void listTickets()
        {
            CurrentTourDate = (TourDate)bandedGridView2.GetFocusedRow();
            kayitsor = false;
            ticketList = CurrentTourDate == null ? new List<Ticket>() : BelteTixMain.rClient.GetTicketlist(CurrentTourDate.RecId);
            ticketBindingSource.DataSource = ticketList;
            kayitsor = true;
            TicketId = ticketList.Count > 0 ? BelteTixMain.rClient.isVehicleAddedTicketId(ticketList.Select(p => (int?)p.RecId).ToList()) : new List<int?>();
        }

        /// <summary>The tour price the service worked out for the ticket focused when it was asked
        /// (lnFocusedRowHandle); its net price follows as a changed price cell sets it.</summary>
        private void rClient_getTicketPriceCompleted(decimal price)
        {
            Ticket oTicket = bandedGridView1.GetRow(lnFocusedRowHandle) as Ticket;
            if (oTicket == null)
                return;
            oTicket.TourPrice = Convert.ToDouble(price);
            oTicket.NetPrice = oTicket.TourPrice - oTicket.Discount + oTicket.DiscountPlus + oTicket.ExtraPrice.GetValueOrDefault();
            bandedGridView1.RefreshRow(lnFocusedRowHandle);
        }

        /// <summary>Mails today's change log of the saved ticket to the company's addresses; a failure to send is left.</summary>
        void mailgonder()
        {
            if (olog == null || olog.Count == 0)
                return;
            string body = "";
            foreach (AgencyLog row in olog)
            {
                body += "\n BİLET \n";
                body += "\n Kayıt No  :" + row.MasterId;
                body += "\n Kullanıcı :" + row.UserCode;
                body += "\n Tarih     :" + row.ActionDate;
                body += "\n Alan Adı  :" + row.FieldName;
                body += "\n Alan Adı 2:" + row.LongName + " \n";
                body += "\r\n Yeni Değer:" + row.NewValue + " \r\n";
                body += "\r\n Eski Değer:" + row.OldValue + " \r\n";
                body += "\r\n Bilgisayar:" + row.PcName + " \r\n";
                body += "\n**************************************************************************\n";
            }
            var p = BelteTixMain.RenlatorParamater;
            try
            {
                BelteTixMain.MailSent(p.SmtpAdress, Convert.ToInt32(p.PortNo), Convert.ToInt32(p.PortUse ?? 0) == 1, Convert.ToInt32(p.SslUse ?? 0) == 1, p.MailAddress, p.Password, "Bilet Değiştirildi " + BelteTixMain.bizimUser.UserCode, body, p.Clients);
            }
            catch { }
        }
    }
}
