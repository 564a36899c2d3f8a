namespace BelteTix
{
    partial class ReservationOperatorServiceEdit
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReservationOperatorServiceEdit));
            this.layoutControlItem47.Name = "layoutControlItem47";
            this.layoutControlItem47.Size = new System.Drawing.Size(223, 26);
            this.layoutControlItem47.Text = "Tedarikçi";
            this.layoutControlItem47.TextSize = new System.Drawing.Size(94, 16);
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(602, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(42, 273);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlGroup2.CustomizationFormText = "Kişiler";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 273);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(893, 353);
            this.layoutControlGroup2.Text = "Kişiler";
            this.layoutControlItem1.Control = this.grdCustomer;
            this.layoutControlItem1.CustomizationFormText = "Kişiler";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(867, 303);
            this.layoutControlItem1.Text = "Kişiler";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;

            this.ContractBuySource2.DataSource = typeof(BelteTix.Data.ContractRemarkId);

            this.ContractSaleSource2.DataSource = typeof(BelteTix.Data.ContractRemarkId);

            this.ContractSaleSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);

            this.operatorBindingSource.DataSource = typeof(BelteTix.Data.Operator);


            this.SaleContractSource2.DataSource = typeof(BelteTix.Data.ContractRemarkId);

            this.SaleContractSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);

            this.SaleBoardSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);

            this.SaleRoomSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);

            this.BuyBoardSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);

            this.BuyContractSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);

            this.BuyContractSource2.DataSource = typeof(BelteTix.Data.ContractRemarkId);

            this.BuyRoomSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);

            this.BoardbindingSource.DataSource = typeof(BelteTix.Data.Board);


            // 
            // codeDefaultsBindingSource2
            // 
            this.codeDefaultsBindingSource2.DataMember = "CodeDefaults";
            this.codeDefaultsBindingSource2.DataSource = this.codeCaptionBindingSource2;
            // 
            // codeCaptionBindingSource2
            // 
            this.codeCaptionBindingSource2.DataSource = typeof(BelteTix.Data.CodeCaption);
            // 
            // codeDefaultsBindingSource
            // 
            this.codeDefaultsBindingSource.DataMember = "CodeDefaults";
            // 
            // codeDefaultsBindingSource1
            // 
            this.codeDefaultsBindingSource1.DataMember = "CodeDefaults";
            this.codeDefaultsBindingSource1.DataSource = this.codeCaptionBindingSource1;
            // 
            // codeCaptionBindingSource1
            // 
            this.codeCaptionBindingSource1.DataSource = typeof(BelteTix.Data.CodeCaption);

            this.authorityBindingSource.DataSource = typeof(BelteTix.Data.Authority);

            this.additionalServiceBindingSource.DataSource = typeof(BelteTix.Data.AdditionalService);

            this.FaturaSatisSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);

            this.FaturaAlisSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);

            this.TransferTypeSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);


            this.bindingSource2.DataSource = typeof(BelteTix.Data.RoomType);

            this.codeCaptionBindingSource.DataSource = typeof(BelteTix.Data.CodeCaption);
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.dtStyBeg;
            this.layoutControlItem34.CustomizationFormText = "Giriş Tarihi";
            this.layoutControlItem34.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem34.Name = "layoutControlItem9";
            this.layoutControlItem34.Size = new System.Drawing.Size(251, 26);
            this.layoutControlItem34.Text = "Giriş Tarihi";
            this.layoutControlItem34.TextSize = new System.Drawing.Size(94, 16);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem8.Location = new System.Drawing.Point(422, 26);
            this.emptySpaceItem8.Name = "emptySpaceItem4";
            this.emptySpaceItem8.Size = new System.Drawing.Size(148, 26);
            this.emptySpaceItem8.Text = "emptySpaceItem4";
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.dtStyEnd;
            this.layoutControlItem35.CustomizationFormText = "Dönüş Tarihi";
            this.layoutControlItem35.Location = new System.Drawing.Point(305, 26);
            this.layoutControlItem35.Name = "layoutControlItem11";
            this.layoutControlItem35.Size = new System.Drawing.Size(117, 26);
            this.layoutControlItem35.Text = "Dönüş Tarihi";
            this.layoutControlItem35.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem35.TextVisible = false;
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.spDay;
            this.layoutControlItem36.CustomizationFormText = "Gün";
            this.layoutControlItem36.Location = new System.Drawing.Point(251, 26);
            this.layoutControlItem36.Name = "layoutControlItem10";
            this.layoutControlItem36.Size = new System.Drawing.Size(54, 26);
            this.layoutControlItem36.Text = "Gün";
            this.layoutControlItem36.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem36.TextVisible = false;

            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Control = this.searchLookUpEdit1;
            this.layoutControlItem41.CustomizationFormText = "Nerden";
            this.layoutControlItem41.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem41.Name = "layoutControlItem29";
            this.layoutControlItem41.Size = new System.Drawing.Size(249, 24);
            this.layoutControlItem41.Text = "Nerden";
            this.layoutControlItem41.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Control = this.searchLookUpEdit2;
            this.layoutControlItem42.CustomizationFormText = "Nereye";
            this.layoutControlItem42.Location = new System.Drawing.Point(249, 0);
            this.layoutControlItem42.Name = "layoutControlItem30";
            this.layoutControlItem42.Size = new System.Drawing.Size(243, 24);
            this.layoutControlItem42.Text = "Nereye";
            this.layoutControlItem42.TextSize = new System.Drawing.Size(79, 13);

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(917, 681);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReservationOperatorServiceEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rezervasyon Detay";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReservationDetailEdit_FormClosing);
            this.Load += new System.EventHandler(this.ReservationDetailEdit_Load);
            this.Shown += new System.EventHandler(this.ReservationDetailEdit_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReservationDetailEdit_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReservationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpConfirmeSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotelConfirmeSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BaskiSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBuySaleDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBuySaleDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplierBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit10View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContractBuySource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit11.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit18.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResStSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spRoom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResTypeSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pCustomerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightArrSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegionSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServiceSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightDepSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit4View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit13.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontenjanSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spbaby.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spChild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spAdult.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.srcBoard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContractBoardSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStyEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStyEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStyBeg.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStyBeg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelSearchLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRoom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adultTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpRoom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotelRoomTypeSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flightInsuranceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit6View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.countryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit5View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit3.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit4.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit9View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit8View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit7View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainClassBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit4View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit3View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContractBuySource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContractSaleSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContractSaleSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaleContractSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaleContractSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaleAdoultSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaleBoardSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaleRoomSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BuyBoardSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BuyContractSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BuyContractSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BuyAdoultSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BuyRoomSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoardbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authorityBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.additionalServiceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FaturaSatisSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FaturaAlisSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransferTypeSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PacketSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
