using System;
using System.Linq;

namespace BelteTix
{
    partial class PivodGridReportShop
    {
        private void magazapivot_CustomUnboundFieldData(object sender, DevExpress.XtraPivotGrid.CustomFieldDataEventArgs e)
        {
            if (e.Field == this.magaza)
            {
                var qty = Convert.ToInt32(e.GetListSourceColumnValue("ShopId"));
                if (qty > 0)
                    e.Value = BelteTixMain.ShopList.Where(c => c.RecId == qty).FirstOrDefault().ShopName;
            }
            if (e.Field == this.magazabolge)
            {
                var qty = Convert.ToInt32(e.GetListSourceColumnValue("TsSubregion"));
                if (qty > 0)
                    e.Value = BelteTixMain.SubregionList.Where(c => c.RecId == qty).FirstOrDefault().Remark;
            }
            if (e.Field == this.satbol)
            {
                var qty = Convert.ToInt32(e.GetListSourceColumnValue("TransferRegionId"));
                if (qty > 0)
                    e.Value = BelteTixMain.SubregionList.Where(c => c.RecId == qty).FirstOrDefault().Remark;
            }

            if (e.Field == this.tdsub)
            {
                var qty = Convert.ToInt32(e.GetListSourceColumnValue("TdSubregion"));
                if (qty > 0)
                    e.Value = BelteTixMain.SubregionList.Where(c => c.RecId == qty).FirstOrDefault().Remark;
            }

            if (e.Field == this.fieldTsTur)
            {
                var qty = Convert.ToInt32(e.GetListSourceColumnValue("TsTourId"));
                if (qty > 0)
                    e.Value = BelteTixMain.tourList.Where(c => c.RecId == qty).FirstOrDefault().TourName;
            }

            if (e.Field == this.tdtur)
            {
                var qty = Convert.ToInt32(e.GetListSourceColumnValue("TdTourId"));
                if (qty > 0)
                    e.Value = BelteTixMain.tourList.Where(c => c.RecId == qty).FirstOrDefault().TourName;
            }


            if (e.Field == this.urun)
            {
                int? qty = Convert.ToInt32(e.GetListSourceColumnValue("ProductId"));
                if (qty > 0)
                    e.Value = BelteTixMain.ProductList.Where(c => c.RecId == qty).FirstOrDefault().Remark;
            }
            if (e.Field == this.fieldulke)
            {
                int? qty = Convert.ToInt32(e.GetListSourceColumnValue("Country"));
                if (qty > 0)
                    e.Value = BelteTixMain.CountryList.Where(c => c.RecId == qty).FirstOrDefault().CountryName;
            }
            if (e.Field == this.fieldCG)
            {
                int? qty = Convert.ToInt32(e.GetListSourceColumnValue("ChiefGuide"));
                if (qty > 0)
                    e.Value = BelteTixMain.guideList.Where(c => c.RecId == qty).FirstOrDefault().GuideName;
            }
            if (e.Field == this.fieldrehber)
            {
                int? qty = Convert.ToInt32(e.GetListSourceColumnValue("Guide"));
                if (qty > 0)
                    e.Value = BelteTixMain.guideList.Where(c => c.RecId == qty).FirstOrDefault().GuideName;
            }

            if (e.Field == this.turrehber)
            {
                int? qty = Convert.ToInt32(e.GetListSourceColumnValue("TourGuideId"));
                if (qty > 0)
                    e.Value = BelteTixMain.guideList.Where(c => c.RecId == qty).FirstOrDefault().GuideName;
            }

            if (e.Field == this.toprehber)
            {
                int? qty = Convert.ToInt32(e.GetListSourceColumnValue("TDGuideId"));
                if (qty > 0)
                    e.Value = BelteTixMain.guideList.Where(c => c.RecId == qty).FirstOrDefault().GuideName;
            }

            if (e.Field == this.opr)
            {
                int? qty = Convert.ToInt32(e.GetListSourceColumnValue("operatorId"));
                if (qty > 0)
                    e.Value = BelteTixMain.operatorList.Where(c => c.RecId == qty).FirstOrDefault().OperatorName;
            }
            if (e.Field == this.tdoviz)
            {
                int? qty = Convert.ToInt32(e.GetListSourceColumnValue("TCurrency"));
                if (qty > 0)
                    e.Value = BelteTixMain.currencyList.Where(c => c.RecId == qty).FirstOrDefault().CurencyCode;
            }
            if (e.Field == this.ayakdoviz)
            {
                int? qty = Convert.ToInt32(e.GetListSourceColumnValue("TscCurrencyId"));
                if (qty > 0)
                    e.Value = BelteTixMain.currencyList.Where(c => c.RecId == qty).FirstOrDefault().CurencyCode;
            }
            if (e.Field == this.urundoviz)
            {
                int? qty = Convert.ToInt32(e.GetListSourceColumnValue("CsCurrencyId"));
                if (qty > 0)
                    e.Value = BelteTixMain.currencyList.Where(c => c.RecId == qty).FirstOrDefault().CurencyCode;
            }

            if (e.Field == this.sattip)
            {
                int? qty = Convert.ToInt32(e.GetListSourceColumnValue("SellType"));
                if (qty > 0)
                    e.Value = BelteTixMain.SellTypeList.Where(c => c.Id == qty).FirstOrDefault().Value;
            }
            if (e.Field == this.musadi)
            {
                var title = Convert.ToString(e.GetListSourceColumnValue("Titler"));
                var firstname = Convert.ToString(e.GetListSourceColumnValue("FirstName"));
                var lastname = Convert.ToString(e.GetListSourceColumnValue("LastName"));
                e.Value = (string.IsNullOrEmpty(title) ? "Mr" : title) + " " + firstname + " " + lastname;
            }
            if (e.Field == this.TourType)
            {
                var typeid = 0;
                var qty = Convert.ToInt32(e.GetListSourceColumnValue("TdTourId"));
                if (qty > 0)
                    typeid = BelteTixMain.tourList.Where(c => c.RecId == qty).FirstOrDefault().TourType;

                e.Value = tourTypes
                    .Where(p => p.RecId == typeid)
                    .Select(s => s.TourTypeCde)
                    .FirstOrDefault();
            }

        }

        private void TipilookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                for (int count = 0; count < this.TipilookUpEdit1.Properties.Items.Count; count++)
                    this.TipilookUpEdit1.Properties.Items[count].CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
        }

        private void PivodGridReportShop_Shown(object sender, EventArgs e)
        {
            this.localize(false, this.Name);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch { }
        }
    }
}
