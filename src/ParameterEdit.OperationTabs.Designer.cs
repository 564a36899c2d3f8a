namespace BelteTix {
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Collections.Generic;
  using System.Text.RegularExpressions;
  using System.Windows.Forms;
  using DevExpress.XtraEditors;
  using BelteTix.Data;
  using DevExpress.XtraTab;
  using BelteTix.WebApiClient;

  public partial class ParameterEdit : XtraForm {
    private void InitializeComponentPart4() {
                
      this.checkEdit15.MenuManager = this.barManager1;
      this.checkEdit15.Name = "checkEdit15";
      this.checkEdit15.Properties.Caption = "Tahsilatı Yapılan Bilet Değiştirilebilsin";
      this.checkEdit15.Size = new System.Drawing.Size(301, 20);
      this.checkEdit15.TabIndex = 45;
      // 
      // checkEdit11
      // 
      this.checkEdit11.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "ChiefGuideCalcType", true));
      this.checkEdit11.Location = new System.Drawing.Point(31, 242);
      this.checkEdit11.MenuManager = this.barManager1;
      this.checkEdit11.Name = "checkEdit11";
      this.checkEdit11.Properties.Caption = "Komisyon Şef Rehberden Hesaplansın";
      this.checkEdit11.Size = new System.Drawing.Size(301, 20);
      this.checkEdit11.TabIndex = 43;
      // 
      // checkEdit7
      // 
      this.checkEdit7.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "OperatorFromAdd", true));
      this.checkEdit7.Location = new System.Drawing.Point(31, 217);
      this.checkEdit7.MenuManager = this.barManager1;
      this.checkEdit7.Name = "checkEdit7";
      this.checkEdit7.Properties.Caption = "Operatör Zimetten Gelsin";
      this.checkEdit7.Properties.DisplayValueChecked = "1";
      this.checkEdit7.Properties.DisplayValueGrayed = "0";
      this.checkEdit7.Properties.DisplayValueUnchecked = "0";
      this.checkEdit7.Properties.ValueChecked = ((byte)(1));
      this.checkEdit7.Properties.ValueGrayed = ((byte)(0));
      this.checkEdit7.Properties.ValueUnchecked = ((byte)(0));
      this.checkEdit7.Size = new System.Drawing.Size(301, 20);
      this.checkEdit7.TabIndex = 42;
      // 
      // checkEdit5
      // 
      this.checkEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "NoAddTicketEntry", true));
      this.checkEdit5.Location = new System.Drawing.Point(31, 192);
      this.checkEdit5.MenuManager = this.barManager1;
      this.checkEdit5.Name = "checkEdit5";
      this.checkEdit5.Properties.Caption = "Zimmetsiz Giriş";
      this.checkEdit5.Properties.DisplayValueChecked = "1";
      this.checkEdit5.Properties.DisplayValueGrayed = "0";
      this.checkEdit5.Properties.DisplayValueUnchecked = "0";
      this.checkEdit5.Properties.ValueChecked = ((byte)(1));
      this.checkEdit5.Properties.ValueGrayed = ((byte)(0));
      this.checkEdit5.Properties.ValueUnchecked = ((byte)(0));
      this.checkEdit5.Size = new System.Drawing.Size(301, 20);
      this.checkEdit5.TabIndex = 41;
      // 
      // checkEdit44
      // 
      this.checkEdit44.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "SuplierUseKB", true));
      this.checkEdit44.Location = new System.Drawing.Point(31, 168);
      this.checkEdit44.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.checkEdit44.Name = "checkEdit44";
      this.checkEdit44.Properties.Caption = "Esnaf Kontrolde KickBack kullan";
      this.checkEdit44.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
      this.checkEdit44.Properties.ValueGrayed = false;
      this.checkEdit44.Size = new System.Drawing.Size(216, 20);
      this.checkEdit44.TabIndex = 30;
      // 
      // checkEdit42
      // 
      this.checkEdit42.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "TicketSlipNoForced", true));
      this.checkEdit42.Location = new System.Drawing.Point(31, 145);
      this.checkEdit42.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.checkEdit42.Name = "checkEdit42";
      this.checkEdit42.Properties.Caption = "K.Kartı seçiminde SlipNo zorunlu";
      this.checkEdit42.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
      this.checkEdit42.Properties.ValueGrayed = false;
      this.checkEdit42.Size = new System.Drawing.Size(216, 20);
      this.checkEdit42.TabIndex = 29;
      // 
      // checkEdit33
      // 
      this.checkEdit33.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "ShopCalControlChildAge", true));
      this.checkEdit33.Location = new System.Drawing.Point(31, 126);
      this.checkEdit33.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.checkEdit33.Name = "checkEdit33";
      this.checkEdit33.Properties.Caption = "Mağaza Hesap Kontrolde Çocuk Yaşlarına Bakılsın";
      this.checkEdit33.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
      this.checkEdit33.Properties.ValueGrayed = false;
      this.checkEdit33.Size = new System.Drawing.Size(334, 20);
      this.checkEdit33.TabIndex = 6;
      // 
      // checkEdit32
      // 
      this.checkEdit32.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "IsTicketOwnerForced", true));
      this.checkEdit32.Location = new System.Drawing.Point(31, 106);
      this.checkEdit32.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.checkEdit32.Name = "checkEdit32";
      this.checkEdit32.Properties.Caption = "Bilet No Zorunlu";
      this.checkEdit32.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
      this.checkEdit32.Properties.ValueGrayed = false;
      this.checkEdit32.Size = new System.Drawing.Size(216, 20);
      this.checkEdit32.TabIndex = 5;
      // 
      // checkEdit31
      // 
      this.checkEdit31.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "ConvertChdToAdltForVehicleCost", true));
      this.checkEdit31.Location = new System.Drawing.Point(31, 86);
      this.checkEdit31.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.checkEdit31.Name = "checkEdit31";
      this.checkEdit31.Properties.Caption = "Araç maliyet çocuk hesaplaması";
      this.checkEdit31.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
      this.checkEdit31.Properties.ValueGrayed = false;
      this.checkEdit31.Size = new System.Drawing.Size(216, 20);
      this.checkEdit31.TabIndex = 4;
      // 
      // checkEdit23
      // 
      this.checkEdit23.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "AllowTicketSaleToCheckOutDate", true));
      this.checkEdit23.Location = new System.Drawing.Point(31, 63);
      this.checkEdit23.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.checkEdit23.Name = "checkEdit23";
      this.checkEdit23.Properties.Caption = "Müşteri Çıkış Tarihine Tur Satılabilsin";
      this.checkEdit23.Properties.ValueGrayed = false;
      this.checkEdit23.Size = new System.Drawing.Size(216, 20);
      this.checkEdit23.TabIndex = 3;
      // 
      // labelControl9
      // 
      this.labelControl9.Location = new System.Drawing.Point(47, 453);
      this.labelControl9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.labelControl9.Name = "labelControl9";
      this.labelControl9.Size = new System.Drawing.Size(80, 13);
      this.labelControl9.TabIndex = 2;
      this.labelControl9.Text = "Hesaplama Şekli:";
      // 
      // comboBoxEdit1
      // 
      this.comboBoxEdit1.Location = new System.Drawing.Point(133, 450);
      this.comboBoxEdit1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.comboBoxEdit1.MenuManager = this.barManager1;
      this.comboBoxEdit1.Name = "comboBoxEdit1";
      this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
            "Default",
            "Kişi Bazlı Hesaplamalarda; Çocuk Ve Bebekleri Yaş Aralığına Bakarak Hesapla"});
      this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEdit1.Size = new System.Drawing.Size(478, 20);
      this.comboBoxEdit1.TabIndex = 1;
      // 
      // checkEdit22
      // 
      this.checkEdit22.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "UsePosRateAtCollect", true));
      this.checkEdit22.Location = new System.Drawing.Point(31, 42);
      this.checkEdit22.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.checkEdit22.Name = "checkEdit22";
      this.checkEdit22.Properties.Caption = "Pos Kuru Rehber Tahsilat da Kullanılsın";
      this.checkEdit22.Size = new System.Drawing.Size(216, 20);
      this.checkEdit22.TabIndex = 0;
      // 
      // checkEdit21
      // 
      this.checkEdit21.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "ChangeCollectLocalAmount", true));
      this.checkEdit21.Location = new System.Drawing.Point(31, 21);
      this.checkEdit21.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.checkEdit21.MenuManager = this.barManager1;
      this.checkEdit21.Name = "checkEdit21";
      this.checkEdit21.Properties.Caption = "Tahsilat Yerel Tutar Değiştirilebilsin";
      this.checkEdit21.Size = new System.Drawing.Size(216, 20);
      this.checkEdit21.TabIndex = 0;
      this.checkEdit21.ToolTip = "Tur hesap kontrol tahsilat yerel tutara müdahale edebilmek için kullanılır\r\n";
      // 
      // xtraTabPage8
      // 
      this.xtraTabPage8.Controls.Add(this.labelControl32);
      this.xtraTabPage8.Controls.Add(this.textEdit21);
      this.xtraTabPage8.Controls.Add(this.labelControl31);
      this.xtraTabPage8.Controls.Add(this.textEdit20);
      this.xtraTabPage8.Controls.Add(this.labelControl25);
      this.xtraTabPage8.Controls.Add(this.textEdit17);
      this.xtraTabPage8.Controls.Add(this.labelControl21);
      this.xtraTabPage8.Controls.Add(this.textEdit14);
      this.xtraTabPage8.Controls.Add(this.labelControl22);
      this.xtraTabPage8.Controls.Add(this.labelControl23);
      this.xtraTabPage8.Controls.Add(this.textEdit15);
      this.xtraTabPage8.Controls.Add(this.textEdit16);
      this.xtraTabPage8.Name = "xtraTabPage8";
      this.xtraTabPage8.Size = new System.Drawing.Size(840, 515);
      this.xtraTabPage8.Text = "Renlator360";
      // 
      // labelControl32
      // 
      this.labelControl32.Location = new System.Drawing.Point(34, 168);
      this.labelControl32.Name = "labelControl32";
      this.labelControl32.Size = new System.Drawing.Size(56, 13);
      this.labelControl32.TabIndex = 18;
      this.labelControl32.Text = "CrmApiKey:";
      // 
      // textEdit21
      // 
      this.textEdit21.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "S360HotelApiUrl", true));
      this.textEdit21.Location = new System.Drawing.Point(98, 165);
      this.textEdit21.MenuManager = this.barManager1;
      this.textEdit21.Name = "textEdit21";
      this.textEdit21.Size = new System.Drawing.Size(365, 20);
      this.textEdit21.TabIndex = 17;
      // 
      // labelControl31
      // 
      this.labelControl31.Location = new System.Drawing.Point(13, 142);
      this.labelControl31.Name = "labelControl31";
      this.labelControl31.Size = new System.Drawing.Size(78, 13);
      this.labelControl31.TabIndex = 16;
      this.labelControl31.Text = "CrmCompanyId:";
      // 
      // textEdit20
      // 
      this.textEdit20.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "S360User", true));
      this.textEdit20.Location = new System.Drawing.Point(98, 139);
      this.textEdit20.MenuManager = this.barManager1;
      this.textEdit20.Name = "textEdit20";
      this.textEdit20.Size = new System.Drawing.Size(365, 20);
      this.textEdit20.TabIndex = 15;
      // 
      // labelControl25
      // 
      this.labelControl25.Location = new System.Drawing.Point(55, 92);
      this.labelControl25.Name = "labelControl25";
      this.labelControl25.Size = new System.Drawing.Size(37, 13);
      this.labelControl25.TabIndex = 14;
      this.labelControl25.Text = "ApiKey:";
      // 
      // textEdit17
      // 
      this.textEdit17.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "S360ApiKey", true));
      this.textEdit17.Location = new System.Drawing.Point(98, 90);
      this.textEdit17.MenuManager = this.barManager1;
      this.textEdit17.Name = "textEdit17";
      this.textEdit17.Size = new System.Drawing.Size(365, 20);
      this.textEdit17.TabIndex = 13;
      // 
      // labelControl21
      // 
      this.labelControl21.Location = new System.Drawing.Point(30, 116);
      this.labelControl21.Name = "labelControl21";
      this.labelControl21.Size = new System.Drawing.Size(62, 13);
      this.labelControl21.TabIndex = 12;
      this.labelControl21.Text = "Company Id:";
      // 
      // textEdit14
      // 
      this.textEdit14.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "S360CompanyId", true));
      this.textEdit14.Location = new System.Drawing.Point(98, 114);
      this.textEdit14.MenuManager = this.barManager1;
      this.textEdit14.Name = "textEdit14";
      this.textEdit14.Size = new System.Drawing.Size(365, 20);
      this.textEdit14.TabIndex = 11;
      // 
      // labelControl22
      // 
      this.labelControl22.Location = new System.Drawing.Point(47, 68);
      this.labelControl22.Name = "labelControl22";
      this.labelControl22.Size = new System.Drawing.Size(45, 13);
      this.labelControl22.TabIndex = 10;
      this.labelControl22.Text = "Login Url:";
      // 
      // labelControl23
      // 
      this.labelControl23.Location = new System.Drawing.Point(75, 45);
      this.labelControl23.Name = "labelControl23";
      this.labelControl23.Size = new System.Drawing.Size(17, 13);
      this.labelControl23.TabIndex = 9;
      this.labelControl23.Text = "Url:";
      // 
      // textEdit15
      // 
      this.textEdit15.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "S360IdentityUrl", true));
      this.textEdit15.Location = new System.Drawing.Point(98, 66);
      this.textEdit15.MenuManager = this.barManager1;
      this.textEdit15.Name = "textEdit15";
      this.textEdit15.Size = new System.Drawing.Size(365, 20);
      this.textEdit15.TabIndex = 8;
      // 
      // textEdit16
      // 
      this.textEdit16.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "S360ApiUrl", true));
      this.textEdit16.Location = new System.Drawing.Point(98, 43);
      this.textEdit16.MenuManager = this.barManager1;
      this.textEdit16.Name = "textEdit16";
      this.textEdit16.Size = new System.Drawing.Size(365, 20);
      this.textEdit16.TabIndex = 7;
      // 
      // xtraTabPage9
      // 
      this.xtraTabPage9.Controls.Add(this.groupControl13);
      this.xtraTabPage9.Controls.Add(this.groupControl11);
      this.xtraTabPage9.Controls.Add(this.groupControl15);
      this.xtraTabPage9.Name = "xtraTabPage9";
      this.xtraTabPage9.Size = new System.Drawing.Size(840, 515);
      this.xtraTabPage9.Text = "Operasyon";
      // 
      // groupControl13
      // 
      this.groupControl13.Controls.Add(this.labelControl28);
      this.groupControl13.Controls.Add(this.labelControl29);
      this.groupControl13.Controls.Add(this.textEdit18);
      this.groupControl13.Controls.Add(this.textEdit19);
      this.groupControl13.Location = new System.Drawing.Point(370, 126);
      this.groupControl13.Name = "groupControl13";
      this.groupControl13.Size = new System.Drawing.Size(459, 89);
      this.groupControl13.TabIndex = 183;
      this.groupControl13.Text = "SunWeb";
      // 
      // labelControl28
      // 
      this.labelControl28.Location = new System.Drawing.Point(17, 60);
      this.labelControl28.Name = "labelControl28";
      this.labelControl28.Size = new System.Drawing.Size(73, 13);
      this.labelControl28.TabIndex = 3;
      this.labelControl28.Text = "Acenta Kodları:";
      // 
      // labelControl29
      // 
      this.labelControl29.Location = new System.Drawing.Point(23, 39);
      this.labelControl29.Name = "labelControl29";
      this.labelControl29.Size = new System.Drawing.Size(17, 13);
      this.labelControl29.TabIndex = 2;
      this.labelControl29.Text = "Url:";
      // 
      // textEdit18
      // 
      this.textEdit18.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "SunWebAgencies", true));
      this.textEdit18.Location = new System.Drawing.Point(96, 57);
      this.textEdit18.MenuManager = this.barManager1;
      this.textEdit18.Name = "textEdit18";
      this.textEdit18.Properties.MaxLength = 250;
      this.textEdit18.Size = new System.Drawing.Size(351, 20);
      this.textEdit18.TabIndex = 1;
      // 
      // textEdit19
      // 
      this.textEdit19.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "SunWebUrl", true));
      this.textEdit19.Location = new System.Drawing.Point(96, 36);
      this.textEdit19.MenuManager = this.barManager1;
      this.textEdit19.Name = "textEdit19";
      this.textEdit19.Properties.MaxLength = 500;
      this.textEdit19.Size = new System.Drawing.Size(351, 20);
      this.textEdit19.TabIndex = 0;
      // 
      // groupControl11
      // 
      this.groupControl11.Controls.Add(this.checkEdit37);
      this.groupControl11.Controls.Add(this.labelControl15);
      this.groupControl11.Controls.Add(this.labelControl16);
      this.groupControl11.Controls.Add(this.textEdit1);
      this.groupControl11.Controls.Add(this.textEdit2);
      this.groupControl11.Location = new System.Drawing.Point(370, 4);
      this.groupControl11.Name = "groupControl11";
      this.groupControl11.Size = new System.Drawing.Size(459, 116);
      this.groupControl11.TabIndex = 182;
      this.groupControl11.Text = "Kimlik Bildirim";
      // 
      // checkEdit37
      // 
      this.checkEdit37.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "UETDSDefaultPassNo", true));
      this.checkEdit37.Location = new System.Drawing.Point(23, 92);
      this.checkEdit37.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.checkEdit37.Name = "checkEdit37";
      this.checkEdit37.Properties.Caption = "KimlikNo default basılsın";
      this.checkEdit37.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
      this.checkEdit37.Properties.ValueGrayed = false;
      this.checkEdit37.Size = new System.Drawing.Size(216, 20);
      this.checkEdit37.TabIndex = 6;
      // 
      // labelControl15
      // 
      this.labelControl15.Location = new System.Drawing.Point(23, 55);
      this.labelControl15.MinimumSize = new System.Drawing.Size(39, 0);
      this.labelControl15.Name = "labelControl15";
      this.labelControl15.Size = new System.Drawing.Size(39, 13);
      this.labelControl15.TabIndex = 3;
      this.labelControl15.Text = "Şifre:";
      // 
      // labelControl16
      // 
      this.labelControl16.Location = new System.Drawing.Point(23, 34);
      this.labelControl16.Name = "labelControl16";
      this.labelControl16.Size = new System.Drawing.Size(41, 13);
      this.labelControl16.TabIndex = 2;
      this.labelControl16.Text = "Kullanıcı:";
      // 
      // textEdit1
      // 
      this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "UETDSPassword", true));
      this.textEdit1.Location = new System.Drawing.Point(88, 53);
      this.textEdit1.MenuManager = this.barManager1;
      this.textEdit1.Name = "textEdit1";
      this.textEdit1.Properties.MaxLength = 20;
      this.textEdit1.Properties.PasswordChar = '*';
      this.textEdit1.Size = new System.Drawing.Size(162, 20);
      this.textEdit1.TabIndex = 1;
      // 
      // textEdit2
      // 
      this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "UETDSUser", true));
      this.textEdit2.Location = new System.Drawing.Point(88, 31);
      this.textEdit2.MenuManager = this.barManager1;
      this.textEdit2.Name = "textEdit2";
      this.textEdit2.Properties.MaxLength = 100;
      this.textEdit2.Size = new System.Drawing.Size(162, 20);
      this.textEdit2.TabIndex = 0;
      // 
      // groupControl15
      // 
      this.groupControl15.Controls.Add(this.labelControl51);
      this.groupControl15.Controls.Add(this.labelControl50);
      this.groupControl15.Controls.Add(this.labelControl49);
      this.groupControl15.Controls.Add(this.labelControl48);
      this.groupControl15.Controls.Add(this.labelControl47);
      this.groupControl15.Controls.Add(this.checkEdit53);
      this.groupControl15.Controls.Add(this.checkEdit52);
      this.groupControl15.Controls.Add(this.lookUpEdit4);
      this.groupControl15.Controls.Add(this.lookUpEdit3);
      this.groupControl15.Controls.Add(this.textEdit13);
      this.groupControl15.Controls.Add(this.textEdit3);
      this.groupControl15.Controls.Add(this.checkEdit48);
      this.groupControl15.Controls.Add(this.checkEdit40);
      this.groupControl15.Controls.Add(this.dateEdit3);
      this.groupControl15.Controls.Add(this.checkEdit35);
      this.groupControl15.Controls.Add(this.checkEdit39);
      this.groupControl15.Location = new System.Drawing.Point(11, 3);
      this.groupControl15.Name = "groupControl15";
      this.groupControl15.Size = new System.Drawing.Size(330, 487);
      this.groupControl15.TabIndex = 181;
      this.groupControl15.Text = "Genel";
      // 
      // labelControl51
      // 
      this.labelControl51.Location = new System.Drawing.Point(19, 349);
      this.labelControl51.Name = "labelControl51";
      this.labelControl51.Size = new System.Drawing.Size(108, 13);
      this.labelControl51.TabIndex = 204;
      this.labelControl51.Text = "Default Buluşma Saati:";
      // 
      // labelControl50
      // 
      this.labelControl50.Location = new System.Drawing.Point(27, 292);
      this.labelControl50.Name = "labelControl50";
      this.labelControl50.Size = new System.Drawing.Size(100, 13);
      this.labelControl50.TabIndex = 203;
      this.labelControl50.Text = "Default Araç Firması:";
      // 
      // labelControl49
      // 
      this.labelControl49.Location = new System.Drawing.Point(44, 266);
      this.labelControl49.Name = "labelControl49";
      this.labelControl49.Size = new System.Drawing.Size(83, 13);
      this.labelControl49.TabIndex = 202;
      this.labelControl49.Text = "Default Araç Tipi:";
      // 
      // labelControl48
      // 
      this.labelControl48.Location = new System.Drawing.Point(11, 228);
      this.labelControl48.Name = "labelControl48";
      this.labelControl48.Size = new System.Drawing.Size(157, 13);
      this.labelControl48.TabIndex = 201;
      this.labelControl48.Text = "Aynı Bölge Oteller Arası Süre(Dk)";
      // 
      // labelControl47
      // 
      this.labelControl47.Location = new System.Drawing.Point(44, 202);
      this.labelControl47.Name = "labelControl47";
      this.labelControl47.Size = new System.Drawing.Size(124, 13);
      this.labelControl47.TabIndex = 200;
      this.labelControl47.Text = "Havalimanı Varış Saati(Dk)";
      // 
      // checkEdit53
      // 
      this.checkEdit53.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "UseGroupCodeForTabelaOnVehicle", true));
      this.checkEdit53.Location = new System.Drawing.Point(5, 145);
      this.checkEdit53.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.checkEdit53.Name = "checkEdit53";
      this.checkEdit53.Properties.Caption = "Araç Atamada Group Kodunu tabela no olarak kullan";
      this.checkEdit53.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.checkEdit53.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
      this.checkEdit53.Properties.ValueGrayed = false;
      this.checkEdit53.Size = new System.Drawing.Size(301, 20);
      this.checkEdit53.TabIndex = 198;
      // 
      // checkEdit52
      // 
      this.checkEdit52.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "CalcVehicleCostFromType", true));
      this.checkEdit52.Location = new System.Drawing.Point(5, 122);
      this.checkEdit52.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.checkEdit52.Name = "checkEdit52";
      this.checkEdit52.Properties.Caption = "Araç maliyetleri AraçTipinden hesaplansın";
      this.checkEdit52.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.checkEdit52.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
      this.checkEdit52.Properties.ValueGrayed = false;
      this.checkEdit52.Size = new System.Drawing.Size(301, 20);
      this.checkEdit52.TabIndex = 199;
      // 
      // lookUpEdit4
      // 
      this.lookUpEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "DefaultVehicleCompany", true));
      this.lookUpEdit4.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.lookUpEdit4.Location = new System.Drawing.Point(140, 289);
      this.lookUpEdit4.MenuManager = this.barManager1;
      this.lookUpEdit4.Name = "lookUpEdit4";
      this.lookUpEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lookUpEdit4.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FirmaCode", "Kod", 82, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Title1", "Adı", 84, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
      this.lookUpEdit4.Properties.DataSource = this.vehicleCompanyBindingSource;
      this.lookUpEdit4.Properties.DisplayMember = "FirmaCode";
      this.lookUpEdit4.Properties.NullText = "";
      this.lookUpEdit4.Properties.ValueMember = "RecId";
      this.lookUpEdit4.Size = new System.Drawing.Size(166, 20);
      this.lookUpEdit4.TabIndex = 197;
      // 
      // vehicleCompanyBindingSource
      // 
      this.vehicleCompanyBindingSource.DataSource = typeof(BelteTix.Data.VehicleCompany);
      // 
      // lookUpEdit3
      // 
      this.lookUpEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "DefaultVehicleType", true));
      this.lookUpEdit3.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.lookUpEdit3.Location = new System.Drawing.Point(140, 263);
      this.lookUpEdit3.MenuManager = this.barManager1;
      this.lookUpEdit3.Name = "lookUpEdit3";
      this.lookUpEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lookUpEdit3.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("VehicleCode", "Kod", 82, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Adı", 84, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
      this.lookUpEdit3.Properties.DataSource = this.vehicleTypeBindingSource;
      this.lookUpEdit3.Properties.DisplayMember = "VehicleCode";
      this.lookUpEdit3.Properties.NullText = "";
      this.lookUpEdit3.Properties.ValueMember = "RecId";
      this.lookUpEdit3.Size = new System.Drawing.Size(166, 20);
      this.lookUpEdit3.TabIndex = 195;
      // 
      // vehicleTypeBindingSource
      // 
      this.vehicleTypeBindingSource.DataSource = typeof(BelteTix.Data.VehicleType);
      // 
      // textEdit13
      // 
      this.textEdit13.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "TrRegionHotelsDuration", true));
      this.textEdit13.EditValue = "";
      this.textEdit13.Location = new System.Drawing.Point(176, 225);
      this.textEdit13.MenuManager = this.barManager1;
      this.textEdit13.Name = "textEdit13";
      this.textEdit13.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
      this.textEdit13.Properties.MaskSettings.Set("mask", "n0");
      this.textEdit13.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.textEdit13.Size = new System.Drawing.Size(130, 20);
      this.textEdit13.TabIndex = 193;
      // 
      // textEdit3
      // 
      this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "ReachAirportDuration", true));
      this.textEdit3.EditValue = "";
      this.textEdit3.Location = new System.Drawing.Point(176, 199);
      this.textEdit3.MenuManager = this.barManager1;
      this.textEdit3.Name = "textEdit3";
      this.textEdit3.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
      this.textEdit3.Properties.MaskSettings.Set("mask", "n0");
      this.textEdit3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.textEdit3.Size = new System.Drawing.Size(130, 20);
      this.textEdit3.TabIndex = 191;
      // 
      // checkEdit48
      // 
      this.checkEdit48.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "UpdateVehicleType", true));
      this.checkEdit48.Location = new System.Drawing.Point(5, 98);
      this.checkEdit48.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.checkEdit48.Name = "checkEdit48";
      this.checkEdit48.Properties.Caption = "Araç atamada araç tipi güncellensin";
      this.checkEdit48.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.checkEdit48.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
      this.checkEdit48.Properties.ValueGrayed = false;
      this.checkEdit48.Size = new System.Drawing.Size(301, 20);
      this.checkEdit48.TabIndex = 185;
      // 
      // checkEdit40
      // 
      this.checkEdit40.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "TransferOperationAutorized", true));
      this.checkEdit40.Location = new System.Drawing.Point(5, 74);
      this.checkEdit40.MenuManager = this.barManager1;
      this.checkEdit40.Name = "checkEdit40";
      this.checkEdit40.Properties.Caption = "TransferOperasyon Yetkilendirme";
      this.checkEdit40.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.checkEdit40.Size = new System.Drawing.Size(301, 20);
      this.checkEdit40.TabIndex = 184;
      this.checkEdit40.TabStop = false;
      // 
      // dateEdit3
      // 
      this.dateEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "MeetingTime", true));
      this.dateEdit3.EditValue = null;
      this.dateEdit3.Location = new System.Drawing.Point(140, 346);
      this.dateEdit3.MenuManager = this.barManager1;
      this.dateEdit3.Name = "dateEdit3";
      this.dateEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dateEdit3.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.dateEdit3.Properties.DisplayFormat.FormatString = "t";
      this.dateEdit3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.dateEdit3.Properties.EditFormat.FormatString = "t";
      this.dateEdit3.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.dateEdit3.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.DateTimeMaskManager));
      this.dateEdit3.Properties.MaskSettings.Set("useAdvancingCaret", true);
      this.dateEdit3.Properties.MaskSettings.Set("mask", "t");
      this.dateEdit3.Size = new System.Drawing.Size(166, 20);
      this.dateEdit3.TabIndex = 182;
      // 
      // checkEdit35
      // 
      this.checkEdit35.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "UseVehicleManagement", true));
      this.checkEdit35.Location = new System.Drawing.Point(5, 49);
      this.checkEdit35.MenuManager = this.barManager1;
      this.checkEdit35.Name = "checkEdit35";
      this.checkEdit35.Properties.Caption = "Araç Operasyon Kodu Zorunlu Değil";
      this.checkEdit35.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.checkEdit35.Size = new System.Drawing.Size(301, 20);
      this.checkEdit35.TabIndex = 181;
      // 
      // checkEdit39
      // 
      this.checkEdit39.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "TransferOperationIsBold", true));
      this.checkEdit39.Location = new System.Drawing.Point(5, 24);
      this.checkEdit39.MenuManager = this.barManager1;
      this.checkEdit39.Name = "checkEdit39";
      this.checkEdit39.Properties.Caption = "Transfer Operasyonda Bold Kullanılsın";
      this.checkEdit39.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.checkEdit39.Size = new System.Drawing.Size(301, 20);
      this.checkEdit39.TabIndex = 180;
      this.checkEdit39.TabStop = false;
      // 
      // xtraTabPage10
      // 
      this.xtraTabPage10.Controls.Add(this.groupControl16);
      this.xtraTabPage10.Name = "xtraTabPage10";
      this.xtraTabPage10.PageVisible = false;
      this.xtraTabPage10.Size = new System.Drawing.Size(840, 515);
      this.xtraTabPage10.Text = "Entegrasyon";
      // 
      // groupControl16
      // 
      this.groupControl16.Location = new System.Drawing.Point(3, 3);
      this.groupControl16.Name = "groupControl16";
      this.groupControl16.Size = new System.Drawing.Size(372, 505);
      this.groupControl16.TabIndex = 22;
      this.groupControl16.Text = "Çalışma Dönemi";
      // 
      // hiddenTab
      // 
      this.hiddenTab.Controls.Add(this.labelControl33);
      this.hiddenTab.Controls.Add(this.spinEdit3);
      this.hiddenTab.Name = "hiddenTab";
      this.hiddenTab.PageVisible = false;
      this.hiddenTab.Size = new System.Drawing.Size(840, 515);
      this.hiddenTab.Text = "Lisanslama";
      // 
      // labelControl33
      // 
      this.labelControl33.Location = new System.Drawing.Point(33, 58);
      this.labelControl33.Name = "labelControl33";
      this.labelControl33.Size = new System.Drawing.Size(67, 13);
      this.labelControl33.TabIndex = 195;
      this.labelControl33.Text = "Kullanıcı Sayısı";
      // 
      // spinEdit3
      // 
      this.spinEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "AllowedTrackCount", true));
      this.spinEdit3.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEdit3.Location = new System.Drawing.Point(106, 55);
      this.spinEdit3.MenuManager = this.barManager1;
      this.spinEdit3.Name = "spinEdit3";
      this.spinEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEdit3.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
      this.spinEdit3.Properties.Mask.EditMask = "d";
      this.spinEdit3.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
      this.spinEdit3.Size = new System.Drawing.Size(85, 20);
      this.spinEdit3.TabIndex = 194;
      // 
      // checkEdit58
      // 
      this.checkEdit58.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "TSOnlyOperatorCustomers", true));
      this.checkEdit58.Location = new System.Drawing.Point(18, 149);
      this.checkEdit58.MenuManager = this.barManager1;
      this.checkEdit58.Name = "checkEdit58";
      this.checkEdit58.Properties.Caption = "Sadece operatör müşterileri görünsün";
      this.checkEdit58.Properties.DisplayValueChecked = "1";
      this.checkEdit58.Properties.DisplayValueGrayed = "0";
      this.checkEdit58.Properties.DisplayValueUnchecked = "0";
      this.checkEdit58.Properties.ValueGrayed = false;
      this.checkEdit58.Size = new System.Drawing.Size(248, 20);
      this.checkEdit58.TabIndex = 51;
      // 
      // ParameterEdit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(842, 566);
      this.Controls.Add(this.xtraTabControl1);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.IconOptions.ShowIcon = false;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ParameterEdit";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Parametreler";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AuthorityEdit_FormClosing);
      this.Load += new System.EventHandler(this.ParameterEdit_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AuthorityEdit_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.parameterBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties.CalendarTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
      this.groupControl1.ResumeLayout(false);
      this.groupControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.localCurrIdSpinEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
      this.groupControl3.ResumeLayout(false);
      this.groupControl3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
      this.groupControl5.ResumeLayout(false);
      this.groupControl5.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit54.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pc_Hidden)).EndInit();
      this.pc_Hidden.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.te_Hidden.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit25.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit49.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit38.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit36.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit46.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit34.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lookRoundType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.RoundSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEdit4.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit13.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit10.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit8.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DatacheckEdit5.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit18.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEdit3.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit14.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit12.Properties)).EndInit();
    }
  }
}
