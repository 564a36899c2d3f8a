/*
 * Loads a transfer price into the editing form and works out which operators it applies to. Show
 * fills the radio groups, then starts a blank TransferPrice, builds a new one from an existing
 * record, or fetches a record for editing. When it loads a record, it picks the departure and
 * arrival pick lists from whichever link lists that record holds, and checks the rows named in its
 * comma-separated remark strings. It then binds oTransfer to TransferSource and opens the form
 * modally. ContractEdit_Shown reads the same oTransfer to check market, operator, group and
 * excluded rows, and RefreshOperatorList turns those checks, through ReturnOperatorList, into the
 * usedOperator grid.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraRichEdit;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
   public partial class TransferPriceEdit : XtraForm
   {
      #region Transfer
      /// <summary>
      /// Entry point of the form: iIslem chooses between creating and editing, and recId means a
      /// copy source when creating (only if above 0) but the record itself when editing; the call
      /// returns only after the dialog closes, because it ends in ShowDialog.
      /// </summary>
      public void Show(islemTipi iIslem, int recId, byte buySale)
      {
         // The mode is kept in the form's field so that later handlers of this form can tell
         // creation from editing.
         islem = iIslem;

         //alış mı satış mı
         radioGroup3.Properties.Items.Clear();
         // Item values are boxed bytes, so any comparison against this group's EditValue must also
         // use a byte; a boxed int 0 does not equal a boxed byte 0.
         radioGroup3.Properties.Items.Add(new RadioGroupItem((byte)0, BelteTixMain.kelimeKontrol(Name, "Alış", false)));
         radioGroup3.Properties.Items.Add(new RadioGroupItem((byte)1, BelteTixMain.kelimeKontrol(Name, "Satış", false)));
         //çıkış
         radioGroup1.Properties.Items.Clear();
         // Three byte values, 0 to 2, each with a label passed through kelimeKontrol with the
         // form's Name.
         radioGroup1.Properties.Items.Add(new RadioGroupItem((byte)0, BelteTixMain.kelimeKontrol(Name, "Kişi", false)));
         radioGroup1.Properties.Items.Add(new RadioGroupItem((byte)1, BelteTixMain.kelimeKontrol(Name, "Araç", false)));
         radioGroup1.Properties.Items.Add(new RadioGroupItem((byte)2, BelteTixMain.kelimeKontrol(Name, "Operasyon", false)));
         //cıkıs alan tipi
         radioGroup2.Properties.Items.Clear();
         // These values start at 1, so SelectedIndex 0 means value 1, index 1 means value 2 and
         // index 2 means value 3; the branches below set SelectedIndex, not the value.
         radioGroup2.Properties.Items.Add(new RadioGroupItem((byte)1, BelteTixMain.kelimeKontrol(Name, "Bölge", false)));
         radioGroup2.Properties.Items.Add(new RadioGroupItem((byte)2, BelteTixMain.kelimeKontrol(Name, "Transfer Bölge", false)));
         radioGroup2.Properties.Items.Add(new RadioGroupItem((byte)3, BelteTixMain.kelimeKontrol(Name, "Otel", false)));
         //nereden        
         radioFrom.Properties.Items.Clear();
         // radioFrom gets the same three values and is set together with the arrival list bound to
         // gridControl3, while radioGroup2 goes with the departure list on gridControl1.
         radioFrom.Properties.Items.Add(new RadioGroupItem((byte)1, BelteTixMain.kelimeKontrol(Name, "Bölge", false)));
         radioFrom.Properties.Items.Add(new RadioGroupItem((byte)2, BelteTixMain.kelimeKontrol(Name, "Transfer Bölge", false)));
         radioFrom.Properties.Items.Add(new RadioGroupItem((byte)3, BelteTixMain.kelimeKontrol(Name, "Otel", false)));

         // Creation mode, either blank or copied from recId; everything else falls to the edit
         // branch that loads recId directly.
         if (islem == islemTipi.Yeni)
         {
            // Index 0 matches filling both pick lists from SubregionList just below.
            radioFrom.SelectedIndex = 0;
            radioGroup2.SelectedIndex = 0;

            // Both lists are cleared first, so a repeated Show does not pile up rows from an
            // earlier call.
            arrivalTrasnferInfo.Clear();
            departureTrasnferInfo.Clear();
            // Each subregion gets two separate TransferRegionInfo objects, so checking a row on
            // one side leaves the same row on the other side unchecked.
            foreach (var region in BelteTixMain.SubregionList)
            {
               arrivalTrasnferInfo.Add(new TransferRegionInfo()
               {
                  Code = region.Code,
                  Name = region.Remark,
                  RecId = region.RecId
               });
               departureTrasnferInfo.Add(new TransferRegionInfo()
               {
                  Code = region.Code,
                  Name = region.Remark,
                  RecId = region.RecId
               });
            }
            gridControl3.DataSource = arrivalTrasnferInfo;
            gridControl1.DataSource = departureTrasnferInfo;

            // A positive recId builds a new price from an existing one; zero or a negative id
            // gives a blank price.
            if (recId > 0)
            {
               // The fetched record stays in oOrjTransfer and decides the pick-list kinds below,
               // while all edits go to oTransfer.
               oOrjTransfer = BelteTixMain.rClient.GetTransferPrice(recId);
               oTransfer = BelteTixMain.DataContractSerialization<TransferPrice>(oOrjTransfer);
               // The copy gets RecId 0 and State New, and every child list is replaced with an
               // empty one. Only operators, markets, operator groups and price details are rebuilt
               // below, so operator lists, TransferPriceOperatorDifs and all region, subregion and
               // hotel links start empty.
               oTransfer.RecId = 0;
               oTransfer.State = State.New;
               oTransfer.BuySale = buySale;
               oTransfer.TransferPriceOperatorLists = new List<TransferPriceOperatorList>();
               oTransfer.TransferPriceOperators = new List<TransferPriceOperator>();
               oTransfer.TransferPriceMarkets = new List<TransferPriceMarket>();
               oTransfer.TransferPriceOperatorDifs = new List<TransferPriceOperatorDif>();
               oTransfer.TransferPriceOperatorGroups = new List<TransferPriceOperatorGroup>();
               oTransfer.TransferPriceDetails = new List<TransferPriceDetail>();
               oTransfer.TransferArrivalRegions = new List<TransferArrivalRegion>();
               oTransfer.TransferArrivalSubRegions = new List<TransferArrivalSubRegion>();
               oTransfer.TransferDepartureRegions = new List<TransferDepartureRegion>();
               oTransfer.TransferDepartureSubRegions = new List<TransferDepartureSubRegion>();
               oTransfer.TransferArrivalRegionLists = new List<TransferArrivalRegionList>();
               oTransfer.TransferDepartureRegionLists = new List<TransferDepartureRegionList>();
               oTransfer.TransferArrivalHotels = new List<TransferArrivalHotel>();
               oTransfer.TransferDepartureHotels = new List<TransferDepartureHotel>();
               // The validity range is not taken from the source; it is reset to the fixed wide
               // range in the code.
               oTransfer.ValidBegin = new DateTime(1900, 1, 1);
               oTransfer.ValidEnd = new DateTime(2099, 12, 31);

               // Each child is rebuilt with only its id, RecId 0 and State New; TransferPriceID
               // takes oTransfer.RecId, which is 0 at this point.
               foreach (var fiyatOperator in oOrjTransfer.TransferPriceOperators)
               {
                  TransferPriceOperator newFiyatOperator = new TransferPriceOperator();
                  newFiyatOperator.OperatorId = fiyatOperator.OperatorId;
                  newFiyatOperator.RecId = 0;
                  newFiyatOperator.State = State.New;
                  newFiyatOperator.TransferPriceID = oTransfer.RecId;
                  oTransfer.TransferPriceOperators.Add(newFiyatOperator);
               }

               foreach (var fiyatMarket in oOrjTransfer.TransferPriceMarkets)
               {
                  TransferPriceMarket newFiyatMarket = new TransferPriceMarket();
                  newFiyatMarket.MarketId = fiyatMarket.MarketId;
                  newFiyatMarket.RecId = 0;
                  newFiyatMarket.State = State.New;
                  newFiyatMarket.TransferPriceID = oTransfer.RecId;
                  oTransfer.TransferPriceMarkets.Add(newFiyatMarket);
               }

               foreach (var fiyatOperatorGroup in oOrjTransfer.TransferPriceOperatorGroups)
               {
                  TransferPriceOperatorGroup newGrup = new TransferPriceOperatorGroup();
                  newGrup.GroupId = fiyatOperatorGroup.GroupId;
                  newGrup.RecId = 0;
                  newGrup.State = State.New;
                  newGrup.TransferPriceID = oTransfer.RecId;
                  oTransfer.TransferPriceOperatorGroups.Add(newGrup);
               }

               // A detail keeps only its pax range and price, for example pax 1 to 3 at its source
               // price, with a fresh RecId of 0.
               foreach (var detail in oOrjTransfer.TransferPriceDetails)
               {
                  TransferPriceDetail newDetail = new TransferPriceDetail();
                  newDetail.PaxCountBegin = detail.PaxCountBegin;
                  newDetail.PaxCountEnd = detail.PaxCountEnd;
                  newDetail.Price = detail.Price;
                  newDetail.State = State.New;
                  newDetail.RecId = 0;
                  oTransfer.TransferPriceDetails.Add(newDetail);
               }

               // The departure kind follows the source's links with a fixed precedence: regions
               // first, then subregions, otherwise hotels. A source with no departure links at all
               // therefore lands on hotels (index 2), and one with only subregion links lands on
               // index 0 with SubregionList rows.
               if (oOrjTransfer.TransferDepartureRegions.Any())
               {
                  radioGroup2.SelectedIndex = 1;
                  departureTrasnferInfo.Clear();
                  // Region rows map RegionCode and RegionName onto Code and Name, so the code
                  // lookup below works the same for all three kinds.
                  BelteTixMain.regionList.ForEach(r => departureTrasnferInfo.Add(new TransferRegionInfo()
                  {
                     Code = r.RegionCode,
                     Name = r.RegionName,
                     RecId = r.RecId
                  }));
                  gridControl1.DataSource = departureTrasnferInfo;
               }
               else
               {
                  if (oOrjTransfer.TransferDepartureSubRegions.Any())
                  {
                     radioGroup2.SelectedIndex = 0;
                     departureTrasnferInfo.Clear();
                     BelteTixMain.SubregionList.ForEach(r => departureTrasnferInfo.Add(new TransferRegionInfo()
                     {
                        Code = r.Code,
                        Name = r.Remark,
                        RecId = r.RecId
                     }));
                     gridControl1.DataSource = departureTrasnferInfo;
                  }
                  else
                  {
                     radioGroup2.SelectedIndex = 2;
                     departureTrasnferInfo.Clear();
                     BelteTixMain.hotelList.ForEach(r => departureTrasnferInfo.Add(new TransferRegionInfo()
                     {
                        Code = r.HotelCode,
                        Name = r.HotelName,
                        RecId = r.RecId
                     }));
                     gridControl1.DataSource = departureTrasnferInfo;
                  }
               }


               // The arrival side uses the same precedence as departure, applied to radioFrom and
               // arrivalTrasnferInfo.
               if (oOrjTransfer.TransferArrivalRegions.Any())
               {
                  radioFrom.SelectedIndex = 1;
                  arrivalTrasnferInfo.Clear();
                  BelteTixMain.regionList.ForEach(r => arrivalTrasnferInfo.Add(new TransferRegionInfo()
                  {
                     Code = r.RegionCode,
                     Name = r.RegionName,
                     RecId = r.RecId
                  }));
                  gridControl3.DataSource = arrivalTrasnferInfo;
               }
               else
               {
                  if (oOrjTransfer.TransferArrivalSubRegions.Any())
                  {
                     radioFrom.SelectedIndex = 0;
                     arrivalTrasnferInfo.Clear();
                     BelteTixMain.SubregionList.ForEach(r => arrivalTrasnferInfo.Add(new TransferRegionInfo()
                     {
                        Code = r.Code,
                        Name = r.Remark,
                        RecId = r.RecId
                     }));
                     gridControl3.DataSource = arrivalTrasnferInfo;
                  }
                  else
                  {
                     radioFrom.SelectedIndex = 2;
                     arrivalTrasnferInfo.Clear();
                     BelteTixMain.hotelList.ForEach(r => arrivalTrasnferInfo.Add(new TransferRegionInfo()
                     {
                        Code = r.HotelCode,
                        Name = r.HotelName,
                        RecId = r.RecId
                     }));
                     gridControl3.DataSource = arrivalTrasnferInfo;
                  }
               }

               // The remark is read as comma-separated codes, each matched by exact Code against
               // the list just built, and pieces that match nothing are ignored. Nothing is
               // trimmed, so "A, B" matches A but not " B". With "X1,X2" and only X1 in the list,
               // just X1 is checked.
               if (!String.IsNullOrEmpty(oOrjTransfer.DepartureRegionRemark))
               {
                  string[] depRegionAsArray = oTransfer.DepartureRegionRemark.Split(',');
                  if (depRegionAsArray.Any())
                  {
                     foreach (var conMar in depRegionAsArray)
                     {
                        int index = departureTrasnferInfo.FindIndex(r => r.Code == conMar);
                        if (index > -1)
                        {
                           departureTrasnferInfo[index].Check = true;
                        }
                     }
                     // The popup shows the raw remark string, including any codes that found no
                     // row.
                     popupContainerEdit2.Text = oTransfer.DepartureRegionRemark;
                  }
               }

               if (!String.IsNullOrEmpty(oOrjTransfer.ArrivalRegionRemark))
               {
                  string[] arrRegionAsArray = oTransfer.ArrivalRegionRemark.Split(',');
                  if (arrRegionAsArray.Any())
                  {
                     foreach (var conMar in arrRegionAsArray)
                     {
                        int index = arrivalTrasnferInfo.FindIndex(r => r.Code == conMar);
                        if (index > -1)
                        {
                           arrivalTrasnferInfo[index].Check = true;
                        }
                     }
                     popupContainerEdit1.Text = oTransfer.ArrivalRegionRemark;
                  }
               }

               // Refreshes the arrival grid so that the Check flags set above become visible.
               gridControl3.RefreshDataSource();
            }
            else
            {
               // Blank price: PriceType 0 and every child list empty. The grids keep the subregion
               // lists filled above, with no row checked.
               oTransfer = new TransferPrice();
               oTransfer.BuySale = buySale;
               oTransfer.PriceType = 0;

               oTransfer.TransferPriceOperatorLists = new List<TransferPriceOperatorList>();
               oTransfer.TransferPriceOperators = new List<TransferPriceOperator>();
               oTransfer.TransferPriceMarkets = new List<TransferPriceMarket>();
               oTransfer.TransferPriceOperatorDifs = new List<TransferPriceOperatorDif>();
               oTransfer.TransferPriceOperatorGroups = new List<TransferPriceOperatorGroup>();
               oTransfer.TransferPriceDetails = new List<TransferPriceDetail>();
               oTransfer.TransferArrivalRegions = new List<TransferArrivalRegion>();
               oTransfer.TransferArrivalSubRegions = new List<TransferArrivalSubRegion>();
               oTransfer.TransferDepartureRegions = new List<TransferDepartureRegion>();
               oTransfer.TransferDepartureSubRegions = new List<TransferDepartureSubRegion>();
               oTransfer.TransferArrivalRegionLists = new List<TransferArrivalRegionList>();
               oTransfer.TransferDepartureRegionLists = new List<TransferDepartureRegionList>();
               oTransfer.TransferArrivalHotels = new List<TransferArrivalHotel>();
               oTransfer.TransferDepartureHotels = new List<TransferDepartureHotel>();

            }
         }
         else
         {
            // Edit mode works directly on the fetched record, with no copy, so its RecId and State
            // stay as the service returned them.
            oTransfer = BelteTixMain.rClient.GetTransferPrice(recId);

            // AddRange appends the record's details without clearing oPriceDetail, so anything
            // already in it stays.
            oPriceDetail.AddRange(oTransfer.TransferPriceDetails);

            // Same departure precedence as the copy branch (regions, then subregions, then
            // hotels), but read from the edited record itself.
            if (oTransfer.TransferDepartureRegions.Any())
            {
               radioGroup2.SelectedIndex = 1;
               departureTrasnferInfo.Clear();
               BelteTixMain.regionList.ForEach(r => departureTrasnferInfo.Add(new TransferRegionInfo()
               {
                  Code = r.RegionCode,
                  Name = r.RegionName,
                  RecId = r.RecId
               }));
               gridControl1.DataSource = departureTrasnferInfo;
            }
            else
            {
               if (oTransfer.TransferDepartureSubRegions.Any())
               {
                  radioGroup2.SelectedIndex = 0;
                  departureTrasnferInfo.Clear();
                  BelteTixMain.SubregionList.ForEach(r => departureTrasnferInfo.Add(new TransferRegionInfo()
                  {
                     Code = r.Code,
                     Name = r.Remark,
                     RecId = r.RecId
                  }));
                  gridControl1.DataSource = departureTrasnferInfo;
               }
               else
               {
                  radioGroup2.SelectedIndex = 2;
                  departureTrasnferInfo.Clear();
                  BelteTixMain.hotelList.ForEach(r => departureTrasnferInfo.Add(new TransferRegionInfo()
                  {
                     Code = r.HotelCode,
                     Name = r.HotelName,
                     RecId = r.RecId
                  }));
                  gridControl1.DataSource = departureTrasnferInfo;
               }
            }
            // Same arrival precedence, again applied to radioFrom and gridControl3.
            if (oTransfer.TransferArrivalRegions.Any())
            {
               radioFrom.SelectedIndex = 1;
               arrivalTrasnferInfo.Clear();
               BelteTixMain.regionList.ForEach(r => arrivalTrasnferInfo.Add(new TransferRegionInfo()
               {
                  Code = r.RegionCode,
                  Name = r.RegionName,
                  RecId = r.RecId
               }));
               gridControl3.DataSource = arrivalTrasnferInfo;
            }
            else
            {
               if (oTransfer.TransferArrivalSubRegions.Any())
               {
                  radioFrom.SelectedIndex = 0;
                  arrivalTrasnferInfo.Clear();
                  BelteTixMain.SubregionList.ForEach(r => arrivalTrasnferInfo.Add(new TransferRegionInfo()
                  {
                     Code = r.Code,
                     Name = r.Remark,
                     RecId = r.RecId
                  }));
                  gridControl3.DataSource = arrivalTrasnferInfo;
               }
               else
               {
                  radioFrom.SelectedIndex = 2;
                  arrivalTrasnferInfo.Clear();
                  BelteTixMain.hotelList.ForEach(r => arrivalTrasnferInfo.Add(new TransferRegionInfo()
                  {
                     Code = r.HotelCode,
                     Name = r.HotelName,
                     RecId = r.RecId
                  }));
                  gridControl3.DataSource = arrivalTrasnferInfo;
               }
            }
            // Same code matching as in the copy branch: exact, untrimmed codes, with unmatched
            // pieces skipped.
            if (!String.IsNullOrEmpty(oTransfer.DepartureRegionRemark))
            {
               string[] depRegionAsArray = oTransfer.DepartureRegionRemark.Split(',');
               if (depRegionAsArray.Any())
               {
                  foreach (var conMar in depRegionAsArray)
                  {
                     int index = departureTrasnferInfo.FindIndex(r => r.Code == conMar);
                     if (index > -1)
                     {
                        departureTrasnferInfo[index].Check = true;
                     }
                  }
                  popupContainerEdit2.Text = oTransfer.DepartureRegionRemark;
               }
            }
            if (!String.IsNullOrEmpty(oTransfer.ArrivalRegionRemark))
            {
               string[] arrRegionAsArray = oTransfer.ArrivalRegionRemark.Split(',');
               if (arrRegionAsArray.Any())
               {
                  foreach (var conMar in arrRegionAsArray)
                  {
                     int index = arrivalTrasnferInfo.FindIndex(r => r.Code == conMar);
                     if (index > -1)
                     {
                        arrivalTrasnferInfo[index].Check = true;
                     }
                  }
                  popupContainerEdit1.Text = oTransfer.ArrivalRegionRemark;
               }
            }
            // Refreshes the arrival grid so the checked rows show.
            gridControl3.RefreshDataSource();
         }

         // Binding happens after every assignment above, and the handler is attached after
         // binding, so none of those loading assignments reach oTransfer_PropertyChanged.
         TransferSource.DataSource = oTransfer;
         oTransfer.PropertyChanged += oTransfer_PropertyChanged;
         // Modal: control returns to the caller only once the form closes.
         ShowDialog();
      }

      /// <summary>
      /// Checks the rows of the market, operator, group and excluded-operator views whose ids
      /// appear in oTransfer's child lists, so it depends on Show having set oTransfer. A blank
      /// price checks nothing, and a copy never checks excluded rows, because its
      /// TransferPriceOperatorDifs list is empty.
      /// </summary>
      private void ContractEdit_Shown(object sender, EventArgs e)
      {
         marketView.Where(r => oTransfer.TransferPriceMarkets.Select(rs => rs.MarketId.Value).Contains(r.MarketId)).ToList().ForEach(r => r.Check = true);
         oView.Where(r => oTransfer.TransferPriceOperators.Select(rs => rs.OperatorId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
         operatorGroupView.Where(r => oTransfer.TransferPriceOperatorGroups.Select(rs => rs.GroupId.Value).Contains(r.GroupId)).ToList().ForEach(r => r.Check = true);
         haricView.Where(r => oTransfer.TransferPriceOperatorDifs.Select(rs => rs.OperatorId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
         // The grids are refreshed because setting Check on the bound objects does not redraw them
         // by itself.
         gridControl10.RefreshDataSource();//marke
         gridControl9.RefreshDataSource();//oper
         gridControl17.RefreshDataSource();//grup
         gridControl16.RefreshDataSource();//haric oper
      }

      /// <summary>
      /// Builds the operator id list from four sources in order: operators of checked markets,
      /// directly checked operators, and operators of checked groups, then removes checked
      /// exclusions. For example, market 5 holds operators 10 and 11, oView checks 11 and 12, and
      /// haricView checks 11: this gives [10,11,11,12], then [10,12].
      /// </summary>
      private List<int> ReturnOperatorList()
      {
         List<int> secilenler = new List<int>();
         List<int> sonuc = new List<int>();
         List<int> secilenlerGr = new List<int>();

         // Market ids come only from checked rows; when none are checked the list stays empty and
         // the market step adds nothing.
         if (marketView.Any(r => r.Check))
         {
            secilenler.AddRange(marketView.Where(r => r.Check).Select(r => r.MarketId).ToList());
         }

         // A null MarketId becomes 0, so such operators join only if a market with id 0 is
         // checked.
         List<int> selectedOperators = BelteTixMain.operatorList.Where(r => secilenler.Contains(r.MarketId.GetValueOrDefault())).Select(r => r.RecId).ToList();
         sonuc.AddRange(selectedOperators);

         // Directly checked operators are appended without a duplicate check, so an operator also
         // reached through its market appears twice.
         if (oView.Any(r => r.Check))
         {
            selectedOperators = oView.Where(r => r.Check).Select(r => r.RecId).ToList();
            sonuc.AddRange(selectedOperators);
         }
         if (operatorGroupView.Any(r => r.Check))
         {
            secilenlerGr.AddRange(operatorGroupView.Where(r => r.Check).Select(r => r.GroupId).ToList());
         }

         // A null OperatorGroupId becomes 0 in the same way; operators of checked groups are
         // appended after the direct ones.
         selectedOperators = BelteTixMain.operatorList.Where(r => secilenlerGr.Contains(r.OperatorGroupId.GetValueOrDefault())).Select(r => r.RecId).ToList();
         sonuc.AddRange(selectedOperators);

         // Exclusions run last, so they override every source, whether the operator came from its
         // market, its group or a direct check.
         if (haricView.Any(r => r.Check))
         {
            selectedOperators = haricView.Where(r => r.Check).Select(r => r.RecId).ToList();
            for (int i = 0; i < selectedOperators.Count; i++)
            {
               // RemoveAll removes every copy, which is why a duplicated id such as 11 in the
               // example disappears completely.
               if (sonuc.Contains(selectedOperators[i]))
               {
                  // List.RemoveAll drops every occurrence of the id.
                  sonuc.RemoveAll(r => r == selectedOperators[i]);
               }
            }
         }

         // The result keeps source order and may still hold duplicates among the ids that were not
         // excluded.
         return sonuc;
      }
      /// <summary>
      /// Rebuilds usedOperator from the current checks and rebinds it, so it must run after any
      /// change to the four views to keep gridControl11 in step.
      /// </summary>
      private void RefreshOperatorList()
      {
         var list = ReturnOperatorList();
         usedOperator.Clear();
         foreach (var item in list)
         {
            // Each id is looked up by a linear search in operatorList; ids with no match are
            // skipped, and duplicate ids produce duplicate rows.
            Operator op = BelteTixMain.operatorList.Where(r => r.RecId == item).FirstOrDefault();
            if (op != null)
            {
               // Rows start unchecked, Remark repeats OperatorCode, and null group or market ids
               // become 0.
               usedOperator.Add(new OperatorView()
               {
                  Check = false,
                  Code = op.OperatorCode,
                  RecId = op.RecId,
                  Remark = op.OperatorCode,
                  GroupId = op.OperatorGroupId.GetValueOrDefault(),
                  MarketId = op.MarketId.GetValueOrDefault()
               });
            }
         }
         // Rebinding and refreshing is needed because usedOperator is the same list object,
         // cleared and refilled in place.
         ContractOperatorSource.DataSource = usedOperator;
         gridControl11.RefreshDataSource();
      }
      #endregion
   }
}
