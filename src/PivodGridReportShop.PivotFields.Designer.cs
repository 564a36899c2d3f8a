namespace BelteTix
{
    partial class PivodGridReportShop
    {
        private void InitializeComponentPart3()
        {
            // 
            // fieldApproval1
            // 
            this.fieldApproval1.FieldName = "Approval";
            this.fieldApproval1.MinWidth = 17;
            this.fieldApproval1.Name = "fieldApproval1";
            this.fieldApproval1.Width = 86;
            // 
            // fieldNeccessary1
            // 
            this.fieldNeccessary1.AreaIndex = 8;
            this.fieldNeccessary1.Caption = "Zorunlu";
            this.fieldNeccessary1.FieldName = "Neccessary";
            this.fieldNeccessary1.MinWidth = 17;
            this.fieldNeccessary1.Name = "fieldNeccessary1";
            this.fieldNeccessary1.Width = 86;
            // 
            // fieldShopTime1
            // 
            this.fieldShopTime1.AreaIndex = 9;
            this.fieldShopTime1.Caption = "Mağaza Saati";
            this.fieldShopTime1.CellFormat.FormatString = "t";
            this.fieldShopTime1.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldShopTime1.FieldEdit = this.repositoryItemDateEdit2;
            this.fieldShopTime1.FieldName = "ShopTime";
            this.fieldShopTime1.MinWidth = 17;
            this.fieldShopTime1.Name = "fieldShopTime1";
            this.fieldShopTime1.Width = 86;
            // 
            // repositoryItemDateEdit2
            // 
            this.repositoryItemDateEdit2.AutoHeight = false;
            this.repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.repositoryItemDateEdit2.DisplayFormat.FormatString = "t";
            this.repositoryItemDateEdit2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit2.EditFormat.FormatString = "t";
            this.repositoryItemDateEdit2.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit2.Mask.EditMask = "t";
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            // 
            // fieldCancelDate1
            // 
            this.fieldCancelDate1.AreaIndex = 10;
            this.fieldCancelDate1.Caption = "İptal Tarihi";
            this.fieldCancelDate1.CellFormat.FormatString = "d";
            this.fieldCancelDate1.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldCancelDate1.FieldEdit = this.repositoryItemDateEdit3;
            this.fieldCancelDate1.FieldName = "CancelDate";
            this.fieldCancelDate1.MinWidth = 17;
            this.fieldCancelDate1.Name = "fieldCancelDate1";
            this.fieldCancelDate1.Width = 86;
            // 
            // repositoryItemDateEdit3
            // 
            this.repositoryItemDateEdit3.AutoHeight = false;
            this.repositoryItemDateEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.repositoryItemDateEdit3.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.repositoryItemDateEdit3.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.repositoryItemDateEdit3.Name = "repositoryItemDateEdit3";
            // 
            // fieldShopType1
            // 
            this.fieldShopType1.AreaIndex = 11;
            this.fieldShopType1.Caption = "Mağaza Tipi";
            this.fieldShopType1.FieldEdit = this.repositoryItemLookUpEdit3;
            this.fieldShopType1.FieldName = "ShopType";
            this.fieldShopType1.MinWidth = 17;
            this.fieldShopType1.Name = "fieldShopType1";
            this.fieldShopType1.Width = 86;
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.repositoryItemLookUpEdit3.DataSource = this.opTypeBindingSource;
            this.repositoryItemLookUpEdit3.DisplayMember = "Name";
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            this.repositoryItemLookUpEdit3.NullText = "";
            this.repositoryItemLookUpEdit3.ValueMember = "Value";
            // 
            // opTypeBindingSource
            // 
            this.opTypeBindingSource.DataSource = typeof(BelteTix.Data.OpType);
            // 
            // fieldTicketId1
            // 
            this.fieldTicketId1.AreaIndex = 12;
            this.fieldTicketId1.Caption = "Bilet Kayıt No";
            this.fieldTicketId1.FieldName = "TicketId";
            this.fieldTicketId1.MinWidth = 17;
            this.fieldTicketId1.Name = "fieldTicketId1";
            this.fieldTicketId1.Width = 86;
            // 
            // fieldAmount1
            // 
            this.fieldAmount1.AreaIndex = 13;
            this.fieldAmount1.Caption = "Tutar";
            this.fieldAmount1.CellFormat.FormatString = "n2";
            this.fieldAmount1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldAmount1.FieldName = "Amount";
            this.fieldAmount1.MinWidth = 17;
            this.fieldAmount1.Name = "fieldAmount1";
            this.fieldAmount1.Width = 86;
            // 
            // magazabolge
            // 
            this.magazabolge.AreaIndex = 81;
            this.magazabolge.Caption = "Mağaza Bölge";
            this.magazabolge.FieldName = "mbolge";
            this.magazabolge.MinWidth = 17;
            this.magazabolge.Name = "magazabolge";
            this.magazabolge.UnboundFieldName = "magazabolge";
            this.magazabolge.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.magazabolge.Width = 86;
            // 
            // fieldTsTur
            // 
            this.fieldTsTur.AreaIndex = 14;
            this.fieldTsTur.Caption = "Mağaza Tur";
            this.fieldTsTur.FieldName = "TsTur";
            this.fieldTsTur.MinWidth = 17;
            this.fieldTsTur.Name = "fieldTsTur";
            this.fieldTsTur.UnboundFieldName = "fieldTsTur";
            this.fieldTsTur.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.fieldTsTur.Width = 86;
            // 
            // fieldTourDate11
            // 
            this.fieldTourDate11.AreaIndex = 15;
            this.fieldTourDate11.Caption = "Tur Tarihi";
            this.fieldTourDate11.CellFormat.FormatString = "d";
            this.fieldTourDate11.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldTourDate11.FieldName = "TourDate1";
            this.fieldTourDate11.MinWidth = 17;
            this.fieldTourDate11.Name = "fieldTourDate11";
            this.fieldTourDate11.Width = 86;
            // 
            // fieldFirstName1
            // 
            this.fieldFirstName1.AreaIndex = 16;
            this.fieldFirstName1.Caption = "Müşteri Adı";
            this.fieldFirstName1.FieldName = "FirstName";
            this.fieldFirstName1.MinWidth = 17;
            this.fieldFirstName1.Name = "fieldFirstName1";
            this.fieldFirstName1.Width = 86;
            // 
            // fieldLastName1
            // 
            this.fieldLastName1.AreaIndex = 17;
            this.fieldLastName1.Caption = "Müşteri Soyadı";
            this.fieldLastName1.FieldName = "LastName";
            this.fieldLastName1.MinWidth = 17;
            this.fieldLastName1.Name = "fieldLastName1";
            this.fieldLastName1.Width = 86;
            // 
            // fieldTcNo1
            // 
            this.fieldTcNo1.AreaIndex = 18;
            this.fieldTcNo1.Caption = "Tc Kimlik No";
            this.fieldTcNo1.FieldName = "TcNo";
            this.fieldTcNo1.MinWidth = 17;
            this.fieldTcNo1.Name = "fieldTcNo1";
            this.fieldTcNo1.Width = 86;
            // 
            // fieldPassNo1
            // 
            this.fieldPassNo1.AreaIndex = 19;
            this.fieldPassNo1.Caption = "Pasaport No";
            this.fieldPassNo1.FieldName = "PassNo";
            this.fieldPassNo1.MinWidth = 17;
            this.fieldPassNo1.Name = "fieldPassNo1";
            this.fieldPassNo1.Width = 86;
            // 
            // fieldPassSerialNo1
            // 
            this.fieldPassSerialNo1.AreaIndex = 20;
            this.fieldPassSerialNo1.Caption = "Pasaport Seri No";
            this.fieldPassSerialNo1.FieldName = "PassSerialNo";
            this.fieldPassSerialNo1.MinWidth = 17;
            this.fieldPassSerialNo1.Name = "fieldPassSerialNo1";
            this.fieldPassSerialNo1.Width = 86;
            // 
            // fieldBirthDate1
            // 
            this.fieldBirthDate1.AreaIndex = 21;
            this.fieldBirthDate1.Caption = "Doğum Tarih";
            this.fieldBirthDate1.CellFormat.FormatString = "d";
            this.fieldBirthDate1.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldBirthDate1.FieldName = "BirthDate";
            this.fieldBirthDate1.MinWidth = 17;
            this.fieldBirthDate1.Name = "fieldBirthDate1";
            this.fieldBirthDate1.Width = 86;
            // 
            // urun
            // 
            this.urun.AreaIndex = 79;
            this.urun.Caption = "Ürün";
            this.urun.FieldName = "purun";
            this.urun.MinWidth = 17;
            this.urun.Name = "urun";
            this.urun.UnboundFieldName = "urun";
            this.urun.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.urun.Width = 86;
            // 
            // fieldProductAmount1
            // 
            this.fieldProductAmount1.AreaIndex = 22;
            this.fieldProductAmount1.Caption = "Ürün Tutar";
            this.fieldProductAmount1.CellFormat.FormatString = "n2";
            this.fieldProductAmount1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldProductAmount1.FieldName = "ProductAmount";
            this.fieldProductAmount1.MinWidth = 17;
            this.fieldProductAmount1.Name = "fieldProductAmount1";
            this.fieldProductAmount1.Width = 86;
            // 
            // fieldAge1
            // 
            this.fieldAge1.AreaIndex = 23;
            this.fieldAge1.Caption = "Yaş";
            this.fieldAge1.FieldName = "Age";
            this.fieldAge1.MinWidth = 17;
            this.fieldAge1.Name = "fieldAge1";
            this.fieldAge1.Width = 86;
            // 
            // fieldulke
            // 
            this.fieldulke.AreaIndex = 24;
            this.fieldulke.Caption = "Ülke";
            this.fieldulke.FieldName = "ulke";
            this.fieldulke.MinWidth = 17;
            this.fieldulke.Name = "fieldulke";
            this.fieldulke.UnboundFieldName = "fieldulke";
            this.fieldulke.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.fieldulke.Width = 86;
            // 
            // fieldAdult1
            // 
            this.fieldAdult1.AreaIndex = 25;
            this.fieldAdult1.Caption = "Yet";
            this.fieldAdult1.FieldName = "Adult";
            this.fieldAdult1.MinWidth = 17;
            this.fieldAdult1.Name = "fieldAdult1";
            this.fieldAdult1.Width = 86;
            // 
            // fieldChild1
            // 
            this.fieldChild1.AreaIndex = 26;
            this.fieldChild1.Caption = "Çoc";
            this.fieldChild1.FieldName = "Child";
            this.fieldChild1.MinWidth = 17;
            this.fieldChild1.Name = "fieldChild1";
            this.fieldChild1.Width = 86;
            // 
            // fieldBaby1
            // 
            this.fieldBaby1.AreaIndex = 27;
            this.fieldBaby1.Caption = "Beb";
            this.fieldBaby1.FieldName = "Baby";
            this.fieldBaby1.MinWidth = 17;
            this.fieldBaby1.Name = "fieldBaby1";
            this.fieldBaby1.Width = 86;
            // 
            // fieldCancelAdult1
            // 
            this.fieldCancelAdult1.AreaIndex = 28;
            this.fieldCancelAdult1.Caption = "İpt.Yet";
            this.fieldCancelAdult1.FieldName = "CancelAdult";
            this.fieldCancelAdult1.MinWidth = 17;
            this.fieldCancelAdult1.Name = "fieldCancelAdult1";
            this.fieldCancelAdult1.Width = 86;
            // 
            // fieldCancelChild1
            // 
            this.fieldCancelChild1.AreaIndex = 29;
            this.fieldCancelChild1.Caption = "İpt.Çoc";
            this.fieldCancelChild1.FieldName = "CancelChild";
            this.fieldCancelChild1.MinWidth = 17;
            this.fieldCancelChild1.Name = "fieldCancelChild1";
            this.fieldCancelChild1.Width = 86;
            // 
            // fieldCancelBaby1
            // 
            this.fieldCancelBaby1.AreaIndex = 30;
            this.fieldCancelBaby1.Caption = "İpt.Beb";
            this.fieldCancelBaby1.FieldName = "CancelBaby";
            this.fieldCancelBaby1.MinWidth = 17;
            this.fieldCancelBaby1.Name = "fieldCancelBaby1";
            this.fieldCancelBaby1.Width = 86;
            // 
            // fieldSellAdult1
            // 
            this.fieldSellAdult1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldSellAdult1.AreaIndex = 0;
            this.fieldSellAdult1.Caption = "Kat.Yet";
            this.fieldSellAdult1.FieldName = "SellAdult";
            this.fieldSellAdult1.MinWidth = 17;
            this.fieldSellAdult1.Name = "fieldSellAdult1";
            this.fieldSellAdult1.Width = 86;
            // 
            // fieldSellChild1
            // 
            this.fieldSellChild1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldSellChild1.AreaIndex = 1;
            this.fieldSellChild1.Caption = "Kat.Çoc";
            this.fieldSellChild1.FieldName = "SellChild";
            this.fieldSellChild1.MinWidth = 17;
            this.fieldSellChild1.Name = "fieldSellChild1";
            this.fieldSellChild1.Width = 86;
            // 
            // fieldSellBaby1
            // 
            this.fieldSellBaby1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldSellBaby1.AreaIndex = 2;
            this.fieldSellBaby1.Caption = "Kat.Beb";
            this.fieldSellBaby1.FieldName = "SellBaby";
            this.fieldSellBaby1.MinWidth = 17;
            this.fieldSellBaby1.Name = "fieldSellBaby1";
            this.fieldSellBaby1.Width = 86;
            // 
            // fieldCG
            // 
            this.fieldCG.AreaIndex = 31;
            this.fieldCG.Caption = "Şef Rehber";
            this.fieldCG.FieldName = "sefrehber";
            this.fieldCG.MinWidth = 17;
            this.fieldCG.Name = "fieldCG";
            this.fieldCG.UnboundFieldName = "fieldCG";
            this.fieldCG.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.fieldCG.Width = 86;
            // 
            // fieldCode11
            // 
            this.fieldCode11.AreaIndex = 32;
            this.fieldCode11.Caption = "Kod1";
            this.fieldCode11.FieldName = "Code1";
            this.fieldCode11.MinWidth = 17;
            this.fieldCode11.Name = "fieldCode11";
            this.fieldCode11.Width = 86;
            // 
            // fieldCode21
            // 
            this.fieldCode21.AreaIndex = 33;
            this.fieldCode21.Caption = "Kod2";
            this.fieldCode21.FieldName = "Code2";
            this.fieldCode21.MinWidth = 17;
            this.fieldCode21.Name = "fieldCode21";
            this.fieldCode21.Width = 86;
            // 
            // fieldCode31
            // 
            this.fieldCode31.AreaIndex = 34;
            this.fieldCode31.Caption = "Kod3";
            this.fieldCode31.FieldName = "Code3";
            this.fieldCode31.MinWidth = 17;
            this.fieldCode31.Name = "fieldCode31";
            this.fieldCode31.Width = 86;
            // 
            // fieldCollectAmount1
            // 
            this.fieldCollectAmount1.AreaIndex = 35;
            this.fieldCollectAmount1.Caption = "Tahsilat Tutar";
            this.fieldCollectAmount1.CellFormat.FormatString = "n2";
            this.fieldCollectAmount1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldCollectAmount1.FieldName = "CollectAmount";
            this.fieldCollectAmount1.MinWidth = 17;
            this.fieldCollectAmount1.Name = "fieldCollectAmount1";
            this.fieldCollectAmount1.Width = 86;
            // 
            // fieldDiscount1
            // 
            this.fieldDiscount1.AreaIndex = 36;
            this.fieldDiscount1.Caption = "İndirim";
            this.fieldDiscount1.CellFormat.FormatString = "n2";
            this.fieldDiscount1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldDiscount1.FieldName = "Discount";
            this.fieldDiscount1.MinWidth = 17;
            this.fieldDiscount1.Name = "fieldDiscount1";
            this.fieldDiscount1.Width = 86;
            // 
            // fieldBonusAmount1
            // 
            this.fieldBonusAmount1.AreaIndex = 37;
            this.fieldBonusAmount1.Caption = "Bonus Tutar";
            this.fieldBonusAmount1.CellFormat.FormatString = "n2";
            this.fieldBonusAmount1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldBonusAmount1.FieldName = "BonusAmount";
            this.fieldBonusAmount1.MinWidth = 17;
            this.fieldBonusAmount1.Name = "fieldBonusAmount1";
            this.fieldBonusAmount1.Width = 86;
            // 
            // fieldDiscountPlus1
            // 
            this.fieldDiscountPlus1.AreaIndex = 38;
            this.fieldDiscountPlus1.Caption = "Ek Fiyat";
            this.fieldDiscountPlus1.CellFormat.FormatString = "n2";
            this.fieldDiscountPlus1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldDiscountPlus1.FieldName = "DiscountPlus";
            this.fieldDiscountPlus1.MinWidth = 17;
            this.fieldDiscountPlus1.Name = "fieldDiscountPlus1";
            this.fieldDiscountPlus1.Width = 86;
            // 
            // fieldFree1
            // 
            this.fieldFree1.AreaIndex = 39;
            this.fieldFree1.Caption = "Free";
            this.fieldFree1.FieldName = "Free";
            this.fieldFree1.MinWidth = 17;
            this.fieldFree1.Name = "fieldFree1";
            this.fieldFree1.Width = 86;
            // 
            // fieldrehber
            // 
            this.fieldrehber.AreaIndex = 40;
            this.fieldrehber.Caption = "Rehber";
            this.fieldrehber.FieldName = "rehber";
            this.fieldrehber.MinWidth = 17;
            this.fieldrehber.Name = "fieldrehber";
            this.fieldrehber.UnboundFieldName = "fieldrehber";
            this.fieldrehber.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.fieldrehber.Width = 86;
            // 
            // fieldLock1
            // 
            this.fieldLock1.AreaIndex = 41;
            this.fieldLock1.Caption = "Kilit";
            this.fieldLock1.FieldName = "Lock";
            this.fieldLock1.MinWidth = 17;
            this.fieldLock1.Name = "fieldLock1";
            this.fieldLock1.Width = 86;
            // 
            // fieldNetPrice1
            // 
            this.fieldNetPrice1.AreaIndex = 42;
            this.fieldNetPrice1.Caption = "Net Tutar";
            this.fieldNetPrice1.CellFormat.FormatString = "n2";
            this.fieldNetPrice1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldNetPrice1.FieldName = "NetPrice";
            this.fieldNetPrice1.MinWidth = 17;
            this.fieldNetPrice1.Name = "fieldNetPrice1";
            this.fieldNetPrice1.Width = 86;
            // 
            // opr
            // 
            this.opr.AreaIndex = 43;
            this.opr.Caption = "Operator";
            this.opr.FieldName = "operator";
            this.opr.MinWidth = 17;
            this.opr.Name = "opr";
            this.opr.UnboundFieldName = "opr";
            this.opr.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.opr.Width = 86;
            // 
            // fieldPickUpTime1
            // 
            this.fieldPickUpTime1.AreaIndex = 44;
            this.fieldPickUpTime1.Caption = "Alınış Saati";
            this.fieldPickUpTime1.CellFormat.FormatString = "t";
            this.fieldPickUpTime1.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldPickUpTime1.FieldName = "PickUpTime";
            this.fieldPickUpTime1.MinWidth = 17;
            this.fieldPickUpTime1.Name = "fieldPickUpTime1";
            this.fieldPickUpTime1.Width = 86;
            // 
            // fieldTourPrice1
            // 
            this.fieldTourPrice1.AreaIndex = 45;
            this.fieldTourPrice1.Caption = "Tur Fiyatı";
            this.fieldTourPrice1.CellFormat.FormatString = "n2";
            this.fieldTourPrice1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldTourPrice1.FieldName = "TourPrice";
            this.fieldTourPrice1.MinWidth = 17;
            this.fieldTourPrice1.Name = "fieldTourPrice1";
            this.fieldTourPrice1.Width = 86;
            // 
            // satbol
            // 
            this.satbol.AreaIndex = 46;
            this.satbol.Caption = "Satış Bölge";
            this.satbol.FieldName = "satbolge";
            this.satbol.MinWidth = 17;
            this.satbol.Name = "satbol";
            this.satbol.UnboundFieldName = "satbol";
            this.satbol.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.satbol.Width = 86;
            // 
            // fieldTransferTime1
            // 
            this.fieldTransferTime1.AreaIndex = 47;
            this.fieldTransferTime1.Caption = "Transfer saat";
            this.fieldTransferTime1.CellFormat.FormatString = "t";
            this.fieldTransferTime1.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldTransferTime1.FieldName = "TransferTime";
            this.fieldTransferTime1.MinWidth = 17;
            this.fieldTransferTime1.Name = "fieldTransferTime1";
            this.fieldTransferTime1.Width = 86;
            // 
            // fieldVoucher1
            // 
            this.fieldVoucher1.AreaIndex = 48;
            this.fieldVoucher1.Caption = "Voucher";
            this.fieldVoucher1.FieldName = "Voucher";
            this.fieldVoucher1.MinWidth = 17;
            this.fieldVoucher1.Name = "fieldVoucher1";
            this.fieldVoucher1.Width = 86;
            // 
            // fieldRoom1
            // 
            this.fieldRoom1.AreaIndex = 49;
            this.fieldRoom1.Caption = "Oda";
            this.fieldRoom1.FieldName = "Room";
            this.fieldRoom1.MinWidth = 17;
            this.fieldRoom1.Name = "fieldRoom1";
            this.fieldRoom1.Width = 86;
            // 
            // fieldRemark1
            // 
            this.fieldRemark1.AreaIndex = 50;
            this.fieldRemark1.Caption = "Açıklama";
            this.fieldRemark1.FieldName = "Remark";
            this.fieldRemark1.MinWidth = 17;
            this.fieldRemark1.Name = "fieldRemark1";
            this.fieldRemark1.Width = 86;
            // 
            // fieldSalesDate1
            // 
            this.fieldSalesDate1.AreaIndex = 51;
            this.fieldSalesDate1.Caption = "Satış Tarih";
            this.fieldSalesDate1.CellFormat.FormatString = "d";
            this.fieldSalesDate1.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldSalesDate1.FieldName = "SalesDate";
            this.fieldSalesDate1.MinWidth = 17;
            this.fieldSalesDate1.Name = "fieldSalesDate1";
            this.fieldSalesDate1.Width = 86;
            // 
            // fieldSerial1
            // 
            this.fieldSerial1.AreaIndex = 52;
            this.fieldSerial1.Caption = "Seri";
            this.fieldSerial1.FieldName = "Serial";
            this.fieldSerial1.MinWidth = 17;
            this.fieldSerial1.Name = "fieldSerial1";
            this.fieldSerial1.Width = 86;
            // 
            // fieldShops1
            // 
            this.fieldShops1.AreaIndex = 53;
            this.fieldShops1.Caption = "Mağazalar";
            this.fieldShops1.FieldName = "Shops";
            this.fieldShops1.MinWidth = 17;
            this.fieldShops1.Name = "fieldShops1";
            this.fieldShops1.Width = 86;
            // 
            // fieldSuppliers1
            // 
            this.fieldSuppliers1.AreaIndex = 54;
            this.fieldSuppliers1.Caption = "Esnaflar";
            this.fieldSuppliers1.FieldName = "Suppliers";
            this.fieldSuppliers1.MinWidth = 17;
            this.fieldSuppliers1.Name = "fieldSuppliers1";
            this.fieldSuppliers1.Width = 86;
            // 
            // fieldTicketNo1
            // 
            this.fieldTicketNo1.AreaIndex = 55;
            this.fieldTicketNo1.Caption = "Bilet No";
            this.fieldTicketNo1.FieldName = "TicketNo";
            this.fieldTicketNo1.MinWidth = 17;
            this.fieldTicketNo1.Name = "fieldTicketNo1";
            this.fieldTicketNo1.Width = 86;
            // 
            // tdoviz
            // 
            this.tdoviz.AreaIndex = 56;
            this.tdoviz.Caption = "Bilet Döviz";
            this.tdoviz.FieldName = "tdoviz1";
            this.tdoviz.MinWidth = 17;
            this.tdoviz.Name = "tdoviz";
            this.tdoviz.UnboundFieldName = "tdoviz";
            this.tdoviz.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.tdoviz.Width = 86;
            // 
            // fieldShopControl1
            // 
            this.fieldShopControl1.AreaIndex = 57;
            this.fieldShopControl1.Caption = "Mağaza Kontrol";
            this.fieldShopControl1.FieldName = "ShopControl";
            this.fieldShopControl1.MinWidth = 17;
            this.fieldShopControl1.Name = "fieldShopControl1";
            this.fieldShopControl1.Width = 86;
            // 
            // fieldControl1
            // 
            this.fieldControl1.AreaIndex = 58;
            this.fieldControl1.Caption = "Kontrol";
            this.fieldControl1.FieldName = "Control";
            this.fieldControl1.MinWidth = 17;
            this.fieldControl1.Name = "fieldControl1";
            this.fieldControl1.Width = 86;
            // 
            // ayakdoviz
            // 
            this.ayakdoviz.AreaIndex = 59;
            this.ayakdoviz.Caption = "Ayak Bastı Döviz";
            this.ayakdoviz.FieldName = "adoviz";
            this.ayakdoviz.MinWidth = 17;
            this.ayakdoviz.Name = "ayakdoviz";
            this.ayakdoviz.UnboundFieldName = "ayakdoviz";
            this.ayakdoviz.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.ayakdoviz.Width = 86;
            // 
            // fieldTscAmount1
            // 
            this.fieldTscAmount1.AreaIndex = 60;
            this.fieldTscAmount1.Caption = "Ayak Bastı";
            this.fieldTscAmount1.FieldName = "TscAmount";
            this.fieldTscAmount1.MinWidth = 17;
            this.fieldTscAmount1.Name = "fieldTscAmount1";
            this.fieldTscAmount1.Width = 86;
            // 
            // turrehber
            // 
            this.turrehber.AreaIndex = 61;
            this.turrehber.Caption = "Tur Rehber";
            this.turrehber.FieldName = "trehber";
            this.turrehber.MinWidth = 17;
            this.turrehber.Name = "turrehber";
            this.turrehber.UnboundFieldName = "turrehber";
            this.turrehber.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.turrehber.Width = 86;
            // 
            // toprehber
            // 
            this.toprehber.AreaIndex = 62;
            this.toprehber.Caption = "Toplama Dağıtma Rehber";
            this.toprehber.FieldName = "toprehber1";
            this.toprehber.MinWidth = 17;
            this.toprehber.Name = "toprehber";
            this.toprehber.UnboundFieldName = "toprehber";
            this.toprehber.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.toprehber.Width = 86;
            // 
            // urundoviz
            // 
            this.urundoviz.AreaIndex = 63;
            this.urundoviz.Caption = "Ürün Döviz";
            this.urundoviz.FieldName = "urdov";
            this.urundoviz.MinWidth = 17;
            this.urundoviz.Name = "urundoviz";
            this.urundoviz.UnboundFieldName = "urundoviz";
            this.urundoviz.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.urundoviz.Width = 86;
            // 
            // fieldShopDate1
            // 
            this.fieldShopDate1.AreaIndex = 64;
            this.fieldShopDate1.Caption = "Mağaza Tarih";
            this.fieldShopDate1.CellFormat.FormatString = "d";
            this.fieldShopDate1.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldShopDate1.FieldName = "ShopDate";
            this.fieldShopDate1.MinWidth = 17;
            this.fieldShopDate1.Name = "fieldShopDate1";
            this.fieldShopDate1.Width = 86;
            // 
            // fieldDeliveryDate1
            // 
            this.fieldDeliveryDate1.AreaIndex = 65;
            this.fieldDeliveryDate1.Caption = "Teslim Tarihi";
            this.fieldDeliveryDate1.CellFormat.FormatString = "d";
            this.fieldDeliveryDate1.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldDeliveryDate1.FieldName = "DeliveryDate";
            this.fieldDeliveryDate1.MinWidth = 17;
            this.fieldDeliveryDate1.Name = "fieldDeliveryDate1";
            this.fieldDeliveryDate1.Width = 86;
            // 
            // fieldCollectDate1
            // 
            this.fieldCollectDate1.AreaIndex = 66;
            this.fieldCollectDate1.Caption = "Tahsilat Tarihi";
            this.fieldCollectDate1.CellFormat.FormatString = "d";
            this.fieldCollectDate1.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldCollectDate1.FieldName = "CollectDate";
            this.fieldCollectDate1.MinWidth = 17;
            this.fieldCollectDate1.Name = "fieldCollectDate1";
            this.fieldCollectDate1.Width = 86;
            // 
            // fieldTourPacketName1
            // 
            this.fieldTourPacketName1.AreaIndex = 67;
            this.fieldTourPacketName1.Caption = "Tur Paket Adı";
            this.fieldTourPacketName1.FieldName = "TourPacketName";
            this.fieldTourPacketName1.MinWidth = 17;
            this.fieldTourPacketName1.Name = "fieldTourPacketName1";
            this.fieldTourPacketName1.Width = 86;
            // 
            // tdsub
            // 
            this.tdsub.AreaIndex = 68;
            this.tdsub.Caption = "Tur Bölge";
            this.tdsub.FieldName = "tds1";
            this.tdsub.MinWidth = 17;
            this.tdsub.Name = "tdsub";
            this.tdsub.UnboundFieldName = "tdsub";
            this.tdsub.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.tdsub.Width = 86;
            // 
            // tdtur
            // 
            this.tdtur.AreaIndex = 82;
            this.tdtur.Caption = "Tur";
            this.tdtur.FieldName = "tdtur1";
            this.tdtur.MinWidth = 17;
            this.tdtur.Name = "tdtur";
            this.tdtur.UnboundFieldName = "tdtur";
            this.tdtur.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.tdtur.Width = 86;
            // 
            // fieldTourGuideName1
            // 
            this.fieldTourGuideName1.AreaIndex = 69;
            this.fieldTourGuideName1.Caption = "Tur Rehberi";
            this.fieldTourGuideName1.FieldEdit = this.RehberrepositoryItemLookUpEdit8;
            this.fieldTourGuideName1.FieldName = "TourGuideName";
            this.fieldTourGuideName1.MinWidth = 17;
            this.fieldTourGuideName1.Name = "fieldTourGuideName1";
            this.fieldTourGuideName1.Width = 86;
            // 
            // RehberrepositoryItemLookUpEdit8
            // 
            this.RehberrepositoryItemLookUpEdit8.AutoHeight = false;
            this.RehberrepositoryItemLookUpEdit8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.RehberrepositoryItemLookUpEdit8.DataSource = this.RehberbindingSource1;
            this.RehberrepositoryItemLookUpEdit8.DisplayMember = "GuideName";
            this.RehberrepositoryItemLookUpEdit8.Name = "RehberrepositoryItemLookUpEdit8";
            this.RehberrepositoryItemLookUpEdit8.NullText = "";
            this.RehberrepositoryItemLookUpEdit8.ValueMember = "RecId";
            // 
            // fieldTourGuideCode1
            // 
            this.fieldTourGuideCode1.AreaIndex = 70;
            this.fieldTourGuideCode1.Caption = "Tur Rehber Kodu";
            this.fieldTourGuideCode1.FieldName = "TourGuideCode";
            this.fieldTourGuideCode1.MinWidth = 17;
            this.fieldTourGuideCode1.Name = "fieldTourGuideCode1";
            this.fieldTourGuideCode1.Width = 86;
            // 
            // fieldTDGuideName1
            // 
            this.fieldTDGuideName1.AreaIndex = 71;
            this.fieldTDGuideName1.Caption = "Toplama Rehber Adı";
            this.fieldTDGuideName1.FieldName = "TDGuideName";
            this.fieldTDGuideName1.MinWidth = 17;
            this.fieldTDGuideName1.Name = "fieldTDGuideName1";
            this.fieldTDGuideName1.Width = 86;
            // 
            // fieldTDGuideCode1
            // 
            this.fieldTDGuideCode1.AreaIndex = 72;
            this.fieldTDGuideCode1.Caption = "Toplama Rehber Kodu";
            this.fieldTDGuideCode1.FieldName = "TDGuideCode";
            this.fieldTDGuideCode1.MinWidth = 17;
            this.fieldTDGuideCode1.Name = "fieldTDGuideCode1";
            this.fieldTDGuideCode1.Width = 86;
            // 
            // fieldHotelGuideName1
            // 
            this.fieldHotelGuideName1.AreaIndex = 73;
            this.fieldHotelGuideName1.Caption = "Otel Rehber Adı";
            this.fieldHotelGuideName1.FieldName = "HotelGuideName";
            this.fieldHotelGuideName1.MinWidth = 17;
            this.fieldHotelGuideName1.Name = "fieldHotelGuideName1";
            this.fieldHotelGuideName1.Width = 86;
            // 
            // fieldHotelGuideCode1
            // 
            this.fieldHotelGuideCode1.AreaIndex = 74;
            this.fieldHotelGuideCode1.Caption = "Otel Rehber Kodu";
            this.fieldHotelGuideCode1.FieldName = "HotelGuideCode";
            this.fieldHotelGuideCode1.MinWidth = 17;
            this.fieldHotelGuideCode1.Name = "fieldHotelGuideCode1";
            this.fieldHotelGuideCode1.Width = 86;
            // 
            // fieldCGuideName1
            // 
            this.fieldCGuideName1.AreaIndex = 75;
            this.fieldCGuideName1.Caption = "Şef Rehber Adı";
            this.fieldCGuideName1.FieldName = "CGuideName";
            this.fieldCGuideName1.MinWidth = 17;
            this.fieldCGuideName1.Name = "fieldCGuideName1";
            this.fieldCGuideName1.Width = 86;
            // 
            // fieldTdTourId
            // 
            this.fieldTdTourId.AreaIndex = 76;
            this.fieldTdTourId.Caption = "Şef rehber Kodu";
            this.fieldTdTourId.FieldName = "TdTourId";
            this.fieldTdTourId.MinWidth = 17;
            this.fieldTdTourId.Name = "fieldTdTourId";
            this.fieldTdTourId.Width = 86;
            // 
            // fieldHotelCode1
            // 
            this.fieldHotelCode1.AreaIndex = 77;
            this.fieldHotelCode1.Caption = "Otel Kodu";
            this.fieldHotelCode1.FieldName = "HotelCode";
            this.fieldHotelCode1.MinWidth = 17;
            this.fieldHotelCode1.Name = "fieldHotelCode1";
            this.fieldHotelCode1.Width = 86;
            // 
            // fieldHotelName1
            // 
            this.fieldHotelName1.AreaIndex = 78;
            this.fieldHotelName1.Caption = "Otel Adı";
            this.fieldHotelName1.FieldName = "HotelName";
            this.fieldHotelName1.MinWidth = 17;
            this.fieldHotelName1.Name = "fieldHotelName1";
            this.fieldHotelName1.Width = 86;
            // 
            // magaza
            // 
            this.magaza.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.magaza.AreaIndex = 0;
            this.magaza.Caption = "Mağaza";
            this.magaza.MinWidth = 17;
            this.magaza.Name = "magaza";
            this.magaza.UnboundFieldName = "magaza";
            this.magaza.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.magaza.Width = 86;
            // 
            // TourType
            // 
            this.TourType.AreaIndex = 84;
            this.TourType.Caption = "Tur Tipi";
            this.TourType.MinWidth = 17;
            this.TourType.Name = "TourType";
        }
    }
}
