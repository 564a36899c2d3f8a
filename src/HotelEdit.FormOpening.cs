/*
 * Sets up the hotel edit form and opens it. The form can serve as a hotel, product or activity
 * card and runs in new, edit or read-only mode. The constructor binds lookups from the shared
 * `BelteTixMain` lists and builds fixed option lists. `Show` then creates or loads the `otel`
 * record, marks the checkbox rows that match it and switches tabs and columns by `ProductType`
 * before binding `otel`. Property changes on `otel` set its state to Modified.
 * `rClient_UpdateHotelCompleted` handles the save result: it refreshes an open `HotelList`, resets
 * the state and closes the form.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Samo.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Deployment.Internal;
using System.Diagnostics;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class HotelEdit : XtraForm
    {
        /// <summary>
        /// Must be set before `Show` is called, because `Show` reads it to choose the room-type
        /// filter, the visible tabs and the `IsProduct` value of a new record.
        /// </summary>
        public ProductType ProductType { get ; set; }
        private string formName = "Hotels";
        private CodeCaptioner oTool = new CodeCaptioner();
        /// <summary>
        /// Holds the hotel code as loaded in edit mode and stays empty for a new record.
        /// </summary>
        private string oldCode = "";
        /// <summary>
        /// Authority entries for `formName`, assigned in the constructor; the first one becomes the
        /// default authority of a new record.
        /// </summary>
        private List<Authority> yetki = new List<Authority>();
        private List<Feature> oFeature = new List<Feature>();
        public List<SamoLiteHotel> SamoHotellist = new List<SamoLiteHotel>();
        private List<TransferChouseInfo> Hotels = new List<TransferChouseInfo>();
        private List<TransferChouseInfo> Tours = new List<TransferChouseInfo>();
        private List<ContractRemarkId> calcTypes = new List<ContractRemarkId>();
        private List<BuyContractInfo> oClist = new List<BuyContractInfo>();
        /// <summary>
        /// Sixteen day options built in the constructor and bound to `ChargeDaySource`.
        /// </summary>
        private List<ContractRemarkId> ChargeDays = new List<ContractRemarkId>();
        private List<OperatorView> marketView = new List<OperatorView>();
        /// <summary>
        /// Only the operators that are checked after an existing record loads; it stays empty for a
        /// new record.
        /// </summary>
        private List<OperatorView> usedOperator = new List<OperatorView>();
        /// <summary>
        /// One row per operator in `BelteTixMain.operatorList`. `Show` sets `Check` on the rows the
        /// loaded hotel authorizes.
        /// </summary>
        private List<OperatorView> oView = new List<OperatorView>();
        public bool HotelCodeChange = false;
        private List<HotelFeatureInfo> oFeatureInfo = new List<HotelFeatureInfo>();
        /// <summary>
        /// Checkbox rows for every company. `Show` appends to this list, and each row's `Check`
        /// shows whether the hotel is linked to that company.
        /// </summary>
        private List<HotelCompanyInfo> oCompanyInfo = new List<HotelCompanyInfo>();
        /// <summary>
        /// One row per integration service config across all integration users, checked when the
        /// hotel already uses that service.
        /// </summary>
        private List<HotelOperatorConnectionInfo> oConnectionInfo = new List<HotelOperatorConnectionInfo>();
        private List<HotelRoomType> HotelRooms = new List<HotelRoomType>();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Completion handler for the hotel update. The splash wait form is closed first, so it is
        /// dismissed on both success and error.
        /// </summary>
        private void rClient_UpdateHotelCompleted(returnMessage e)
        {
            
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

            // On any result other than Success, the translated message is shown and the form stays
            // open with its edits intact.
            if (e.ErrorType != ErrorType.Success)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", e.Message));
                return;
            }
            else
            {
                #region Listeyi Tazele
                
                // Only the first open `HotelList` is refreshed; the loop stops after it.
                foreach (Form oOpenForm in System.Windows.Forms.Application.OpenForms)
                {
                    if (oOpenForm.GetType() == typeof(HotelList))
                    {
                        HotelList oForm = (HotelList)oOpenForm;
                        oForm.datayenile();
                        break;
                    }
                }
                #endregion
                // Resets the Modified state that `otel_PropertyChanged` sets, so the record
                // reports no pending edits before the form closes.
                otel.State = State.Unchanged;
                this.Close();

            }
        }


        #region ilk Form Açılışları
        public HotelEdit()
        {
            this.InitializeComponent();
            this.regionBindingSource.DataSource = BelteTixMain.regionList;
            this.hotelCategoryBindingSource.DataSource = BelteTixMain.HotelCategoryList;
            this.countryBindingSource.DataSource = BelteTixMain.CountryList;
            this.routePlanningBindingSource.DataSource = BelteTixMain.RoutePlanningList;
            this.RoutebindingSource2.DataSource = BelteTixMain.RoutePlanningList;
            // This lookup's data comes from a service call for the "Otel" form group rather than
            // from a cached `BelteTixMain` list.
            this.lookUpEdit5.Properties.DataSource = BelteTixMain.rClient.GetFormGroupList("Otel");
            this.boardBindingSource.DataSource = BelteTixMain.BoardList;
            this.opTypeBindingSource.DataSource = BelteTixMain.OperasyonTipi;
            this.operatorBindingSource.DataSource = BelteTixMain.operatorList;
            this.serviceBindingSource1.DataSource = BelteTixMain.ServiceList;
            // The assignment both binds the authority source and stores the list in `yetki` for
            // later use by `Show`.
            this.authorityBindingSource.DataSource = yetki = BelteTixMain.yetki(formName);
            this.supplierBindingSource.DataSource = BelteTixMain.supplierList;
            this.currencyBindingSource.DataSource = BelteTixMain.currencyList;
            this.subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            this.tourBindingSource.DataSource = BelteTixMain.tourList;
            this.marketBindingSource.DataSource = BelteTixMain.MarketList;
            List<LabelControl> l = new List<LabelControl>();
            l.Add(this.labelControl4);
            l.Add(this.labelControl5);
            l.Add(this.labelControl6);
            // Replaces the three label captions with the configured code captions for the "Hotels"
            // table. `Show` repeats this using `formName`, which holds the same value.
            this.oTool.UpdateLabel(l, "Hotels");

            // This hotel list leaves out records whose `IsProduct` is 1.
            this.bindingSource2.DataSource = BelteTixMain.hotelList.Where(r => r.IsProduct != 1).ToList();
            this.hotelGroupBindingSource.DataSource = BelteTixMain.HotelGroupList;
            this.HotelConfirmeSource.DataSource = BelteTixMain.Confirmation;
            this.OpConfirmeSource.DataSource = BelteTixMain.Confirmation;

            // Builds sixteen entries in which `RecId` is zero-based and the label is one-based.
            // For example, i = 0 gives `RecId` 0 with "1.Gün", and i = 15 gives `RecId` 15 with
            // "16.Gün".
            for (int i = 0; i < 16; i++)
            {
                var r = new ContractRemarkId();
                r.RecId = i;
                r.Remark = string.Format("{0}.Gün", i + 1);
                ChargeDays.Add(r);
            }

            this.ChargeDaySource.DataSource = ChargeDays;

            // `RecId` 1 stands for the hotel option and 2 for the tour option; only the display
            // text is translated.
            calcTypes.Add(new ContractRemarkId { RecId = 1, Remark = BelteTixMain.kelimeKontrol("HotelEdit", "Otel") });
            calcTypes.Add(new ContractRemarkId { RecId = 2, Remark = BelteTixMain.kelimeKontrol("HotelEdit", "Tur") });
            this.CalcTypeSource.DataSource = calcTypes;

            // Unlike `bindingSource2`, these projections take every hotel without the `IsProduct`
            // filter, along with every tour.
            BelteTixMain.hotelList.ForEach(r => Hotels.Add(new TransferChouseInfo { RecId = r.RecId, Code = r.HotelCode, Name = r.HotelName }));
            BelteTixMain.tourList.ForEach(r => Tours.Add(new TransferChouseInfo { RecId = r.RecId, Code = r.TourCode, Name = r.TourName }));

            this.IntegrationUserBindingSource.DataSource = BelteTixMain.IntegrationUsers;

            productPlanTemplateBindingSource.DataSource = BelteTixMain.rClient.GetProductTemplateList();

            // Only child markets are listed. A null `ParentId` becomes 0 through
            // `GetValueOrDefault` and so fails the `> 0` test.
            BelteTixMain.MarketList.Where(g => g.ParentId.GetValueOrDefault() > 0).ToList().ForEach(r => marketView.Add(new OperatorView { Check = false, Code = r.Code, MarketId = r.RecId, RecId = r.RecId, ParentId = r.ParentId }));
            this.MarketViewSource.DataSource = marketView;
            foreach (Operator ozet in BelteTixMain.operatorList)
            {
                // Null market, group and country ids are stored as 0 in the view row.
                oView.Add(new OperatorView { Check = false, Code = ozet.OperatorCode, RecId = ozet.RecId, MarketId = ozet.MarketId.GetValueOrDefault(), GroupId = ozet.OperatorGroupId.GetValueOrDefault(), Nationality = ozet.CountryId.GetValueOrDefault() });

            }
            this.operatorViewBindingSource.DataSource = oView;

        }
        /// <summary>
        /// Shows the form for a record. `recId` is used only outside new mode, and `ii` is not read
        /// here. Overview controls are bound only after `otel` is fully prepared.
        /// </summary>
        public void Show(islemTipi iIslem, int recId, int ii = 0)
        {
            this.islem = iIslem;
            // Company rows are added to whatever `oCompanyInfo` already holds, so the list grows
            // with each call.
            BelteTixMain.companyList.ForEach(r => oCompanyInfo.Add(new HotelCompanyInfo { Check = false, Code = r.CompanyCode, RecId = r.RecId, Remark = r.Name }));
            foreach (IntegrationUser user in BelteTixMain.IntegrationUsers)
            {
                foreach (IntegrationServiceConfig cp in user.IntegrationServiceConfigs)
                {
                    oConnectionInfo.Add(new HotelOperatorConnectionInfo { Check = false, IntegrationId = user.RecId, OperatorId = cp.OperatorId.GetValueOrDefault(), Name = cp.Description, RecId = cp.RecId });

                }
            }
            // New mode builds an empty record. Its child collections are initialized so the grids
            // bound at the end of `Show` have lists to bind to.
            if (this.islem == islemTipi.Yeni)
            {
                otel = new Hotel();
                otel.HotelRoomTypes = new List<HotelRoomType>();
                otel.HotelChildAges = new List<HotelChildAge>();
                otel.HotelFeatures = new List<HotelFeature>();
                otel.HotelCompanies = new List<HotelCompany>();
                otel.ProductDailyPlans = new List<ProductDailyPlan>();
                otel.QuotaType = 1;
                otel.WebPublished = 0;
                otel.OperatorConfirme = 0;
                // The enum value is cast directly to the byte stored in `IsProduct`.
                otel.IsProduct = (byte)this.ProductType;
                if (ProductType == ProductType.Activity)
                {
                   // An activity gets the first hotel category as its default; with no categories,
                   // `HotelCategoryId` is left unset.
                   var col= BelteTixMain.HotelCategoryList.FirstOrDefault();
                    if (col!=null)
                    {
                        otel.HotelCategoryId = col.RecId;
                    }
                       
                }
                if (yetki.Count > 0)
                    otel.Authority = yetki[0].RecId;
                // A new record is linked by default to the first company in `companyList`.
                if (oCompanyInfo.Any())
                    oCompanyInfo[0].Check = true;


            }
            else
            {

                // Edit and view modes load the record from the service. Each checkbox list is then
                // marked from the record's own links by id.
                otel = BelteTixMain.rClient.GetHotel(recId);
                this.RecId = recId;
                oCompanyInfo.Where(r => otel.HotelCompanies.Select(rs => rs.CompanyId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
                oConnectionInfo.Where(r => otel.HotelOperatorServices.Select(rs => rs.ServiceId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
                foreach (var item in otel.HotelAuthorizedOperatorLists)
                {
                    // Each authorized operator's row in `oView` is checked by matching `RecId` to
                    // `OperatorId`.
                    oView.Where(p => p.RecId == item.OperatorId).FirstOrDefault().Check = true;
                }
                usedOperator = oView.Where(p => p.Check).ToList();
                this.usedOperatorBindingSource.DataSource = usedOperator;
                oldCode = otel.HotelCode;
                var Guides = BelteTixMain.rClient.GetGuideHotelInfoListByToday(otel.RecId);

            }
            // The handler is attached after the new-mode defaults, so any change events those
            // setters raise never reach it. The Product and Activity defaults below are set after
            // this line.
            otel.PropertyChanged += otel_PropertyChanged;
            if (ProductType == ProductType.Hotel)
            {
                // Hotels list every room type except those with `StdFam` 5. Activities list only
                // `StdFam` 5, and products list them all.
                this.roomTypeBindingSource.DataSource = BelteTixMain.RoomTypeList.Where(r => r.StdFam.GetValueOrDefault() != 5).ToList();
            }
            if (ProductType == ProductType.Product)
            {
                this.roomTypeBindingSource.DataSource = BelteTixMain.RoomTypeList;
                checkEdit3.Visible = true;
                this.Text = "Ürün Kartı: " + otel.HotelCode;
                this.tabDailyPlain.PageVisible = true;
                this.tabHotel.Text = "Ürün";
                gridColumn17.Caption = "Ürün";
                this.tabConnection.PageVisible = false;
                this.tabCompany.PageVisible = false;
                this.tabHotelFeature.PageVisible = false;
                this.tabContract.PageVisible = true;
                this.tabTourPrice.PageVisible = true;
                grpRoute.Visible = false;
                grpComination.Visible = false;
                labelControl40.Visible = false;
                lblArrivalOrderNo.Visible = false;
                lblDepartureOrderNo.Visible = false;
                crossHotelSpinEdit.Visible = false;
                txtDepartureOrderNo.Visible = false;
                txtArrivalOrderNo.Visible = false;
                this.lookUpEdit1.Visible = true;
                lblCategory.Visible = true;
                this.rdContract.Visible = false;
                // `RecId` 0 marks a record that has not been saved yet, so confirmation flags and
                // the category are only defaulted for new products.
                if (otel.RecId == 0)
                {
                    otel.Confirme = 1;
                    otel.OperatorConfirme = 1;
                    var col = BelteTixMain.HotelCategoryList.FirstOrDefault();
                    if (col!=null)
                    {
                        otel.HotelCategoryId = col.RecId;
                    }
                }
            }
            if (ProductType == ProductType.Activity)
            {
                this.roomTypeBindingSource.DataSource = BelteTixMain.RoomTypeList.Where(r => r.StdFam.GetValueOrDefault() == 5).ToList();
                // `checkEdit3` is made visible here and hidden again further down in this same
                // branch, so an activity ends with it hidden.
                checkEdit3.Visible = true;
                this.Text = "Saha : " + otel.HotelCode;
               
                tabRoom.Text = "Oyun Tipi";
                gridColumn17.Caption = "Saha";
                labelControl34.Visible = false;
                textEdit34.Visible = false;
                this.tabDailyPlain.PageVisible = false;
                this.tabHotel.Text = "Saha";
                this.tabChild.PageVisible = false;
                this.tabConnection.PageVisible = false;
                this.tabCompany.PageVisible = false;
                this.tabHotelFeature.PageVisible = false;
                this.tabContract.PageVisible = true;
                this.tabTourPrice.PageVisible = false;
                lookUpEdit5.Visible = false;
                grpRoute.Visible = false;
                labelControl36.Visible = false;
                checkEdit2.Visible = false;
                labelControl40.Visible = false;
                lblArrivalOrderNo.Visible = false;
                lblDepartureOrderNo.Visible = false;
                crossHotelSpinEdit.Visible = false;
                txtDepartureOrderNo.Visible = false;
                txtArrivalOrderNo.Visible = false;
                this.lookUpEdit1.Visible = false;
                lblCategory.Visible = false;
                checkEdit3.Visible = false;
                colRoomTypeId.Caption = "Oyun Tipi";
                colMinChild.Visible = false;
                colMinAdult.Visible = false;
                colMinPaidAdult.Visible = false;
                colMaxGuest.Visible = false;
                colMaxChildren.Visible = false;
                colMaxAdult.Visible = false;
                // Same defaults as for a new product: both confirmation flags are set to 1, and
                // the first hotel category is used when one exists.
                if (otel.RecId == 0)
                {
                    otel.Confirme = 1;
                    otel.OperatorConfirme = 1;
                    var col = BelteTixMain.HotelCategoryList.FirstOrDefault();
                    if (col != null)
                    {
                        otel.HotelCategoryId = col.RecId;
                    }
                }
            }
            CompanySource.DataSource = oCompanyInfo;

            this.operatorServiceSource.DataSource = oConnectionInfo;
            // Binding happens only after every default and mode change above, so the controls
            // first show the final values.
            this.hotelBindingSource.DataSource = otel;
            this.hotelRoomTypesBindingSource.DataSource = otel.HotelRoomTypes;
            this.hotelChildAgesBindingSource.DataSource = otel.HotelChildAges;
            // View mode makes the controls read-only and disables the button that runs
            // `SaveChanges`.
            if (iIslem == islemTipi.Izleme)
            {
                this.readOnlyYap();
                barButtonItem1.Enabled = false;
            }
            // Each of Code1 to Code3 is shown either as a lookup of preset defaults or as free
            // text. Clearing the hidden editor's bindings keeps it from also writing to `otel`.
            CodeCaption code1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == "Hotels").FirstOrDefault();
            CodeCaption code2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == "Hotels").FirstOrDefault();
            CodeCaption code3 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == "Hotels").FirstOrDefault();
            if (code1.CodeDefaults.Count > 0)
            {
                code1TextEdit.DataBindings.Clear();
                this.code1TextEdit.Visible = false;
                codeDefaultsBindingSource.DataSource = code1.CodeDefaults;
            }
            else
            {
                this.code1LookUpEdit.DataBindings.Clear();
                this.code1LookUpEdit.Visible = false;
            }
            if (code2.CodeDefaults.Count > 0)
            {
                code2TextEdit.DataBindings.Clear();
                this.code2TextEdit.Visible = false;
                codeDefaultsBindingSource1.DataSource = code2.CodeDefaults;
            }
            else
            {
                this.code2LookUpEdit.DataBindings.Clear();
                this.code2LookUpEdit.Visible = false;
            }
            if (code3.CodeDefaults.Count > 0)
            {
                code3TextEdit.DataBindings.Clear();
                this.code3TextEdit.Visible = false;
                codeDefaultsBindingSource2.DataSource = code3.CodeDefaults;
            }
            else
            {
                this.code3LookUpEdit.DataBindings.Clear();
                this.code3LookUpEdit.Visible = false;

            }
            List<LabelControl> l = new List<LabelControl>();
            l.Add(this.labelControl4);
            l.Add(this.labelControl5);
            l.Add(this.labelControl6);
            this.oTool.UpdateLabel(l, this.formName);
            // This parameterless call runs the base `Form.Show` that displays the window, not this
            // overload.
            this.Show();
        }
      
        #endregion

        /// <summary>
        /// Any property change on the record sets it to Modified, whichever property changed and
        /// whether or not the value is new.
        /// </summary>
        void otel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            otel.State = State.Modified;
        }

        /// <summary>
        /// The save button goes through `SaveChanges`, and its result is handled in
        /// `rClient_UpdateHotelCompleted`.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveChanges();
        }

    }
}
