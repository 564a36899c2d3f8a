/*
 * Handles ribbon button clicks on the main MDI window, along with closing, alert pop-ups and a
 * periodic tracking update. Most click handlers ask formAcikmi about a form name and only create
 * and show that form as an MDI child when it returns false. A few handlers open their form modally
 * with no such check. On closing after login, the form asks for confirmation, stores the toolbar
 * layout and skin name remotely through rClient and in the registry, and then reports the logout.
 */
using BelteTix.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraLayout;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.IO;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.AccessControl;
using System.Windows.Forms;

namespace BelteTix
{
	public partial class MainForm : RibbonForm
	{
		/// <summary>
		/// Pattern shared by most handlers below: formAcikmi gets the form's name as a string, and
		/// a new instance is created, parented to this window and shown without blocking only when
		/// it returns false.
		/// </summary>
		private void barButtonItem5_ItemClick_1(object sender, ItemClickEventArgs e)
		{
			if (!formAcikmi("UserGroupList"))
			{
				UserGroupList userGroupList = new UserGroupList();
				userGroupList.MdiParent = this;
				userGroupList.Show();
			}
		}

		private void barButtonItem6_ItemClick_1(object sender, ItemClickEventArgs e)
		{
			if (!formAcikmi("UserGroupRights"))
			{
				// Unlike the list forms, this one gets a reference to the main form through frm
				// and is shown modally, so the call blocks until it closes.
				UserGroupRights userGroupRights = new UserGroupRights();
				userGroupRights.frm = this;
				userGroupRights.ShowDialog();
			}
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// When loginBitti is false, the window closes with no prompt, no settings save and no
			// logout call.
			if (loginBitti)
			{
				// mesajsizcik skips the prompt. Answering No cancels the close and returns before
				// anything is saved or logged out.
				if (!mesajsizcik && MessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Çıkışı onaylıyor musunuz?", false), BelteTixMain.kelimeKontrol(base.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					e.Cancel = true;
					return;
				}
				// Any exception in this block is swallowed so closing still goes ahead. Steps
				// after the failing one are skipped, so if the first updateGridSetting throws, the
				// skin name is neither sent nor written to the registry.
				try
				{
					// The toolbar layout is written to xmlFileName and then read back as a string
					// so it can be stored through rClient.
					ribbonControl.Toolbar.SaveLayoutToXml(xmlFileName);
					StreamReader streamReader = new StreamReader(xmlFileName);
					string xmlData = streamReader.ReadToEnd();
					streamReader.Close();
					GridSetting gridSetting = new GridSetting();
					gridSetting.FormName = base.Name;
					gridSetting.GridName = "MainForm";
					gridSetting.UserCode = BelteTixMain.bizimUser.UserCode;
					gridSetting.XmlData = xmlData;
					BelteTixMain.rClient.updateGridSetting(gridSetting);
					// The second record uses the same FormName and UserCode and differs only by
					// GridName "SkinName". Its XmlData holds the active skin name rather than XML.
					gridSetting = new GridSetting();
					gridSetting.FormName = base.Name;
					gridSetting.GridName = "SkinName";
					gridSetting.UserCode = BelteTixMain.bizimUser.UserCode;
					gridSetting.XmlData = DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName;
					BelteTixMain.rClient.updateGridSetting(gridSetting);
					// OpenSubKey returns null when the key is missing, and the resulting exception
					// is absorbed by the empty catch.
					Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue("SkinName", DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName);
				}
				catch
				{
				}
				// This call sits outside the try, so an exception here is not suppressed by the
				// handler.
				BelteTixMain.rClient.UpdateLoginInfoLogout(BelteTixMain.loginInfoId);
			}
		}

		private void barButtonItem7_ItemClick_1(object sender, ItemClickEventArgs e)
		{
			if (!formAcikmi("TicketAddList2"))
			{
				TicketAddList2 ticketAddList = new TicketAddList2();
				ticketAddList.MdiParent = this;
				ticketAddList.Show();
			}
		}

		private void barButtonItem7_ItemClick_2(object sender, ItemClickEventArgs e)
		{
			if (!formAcikmi("TicketOwnerList"))
			{
				TicketOwnerList ticketOwnerList = new TicketOwnerList();
				ticketOwnerList.MdiParent = this;
				ticketOwnerList.Show();
			}
		}

		/// <summary>
		/// Activates an already open TicketOwnerEdit for the same record number, or else opens a
		/// new one.
		/// </summary>
		public void OpenTicketForm(string lsRecordNo, islemTipi liislemtipi, int liTicketNo, int searchType)
		{
			bool alreadyOpen = false;
			// Only the first view's documents are searched. A match needs the form name
			// "TicketOwnerEdit" and a trimmed Tag equal to the trimmed lsRecordNo, so Tag "42"
			// matches lsRecordNo " 42 ".
			foreach (BaseDocument item in documentManager1.ViewCollection[0].Documents)
			{
				if (item.Form.Name == "TicketOwnerEdit" && item.Form.Tag.ToString().Trim() == lsRecordNo.ToString().Trim())
				{
					alreadyOpen = true;
					documentManager1.ViewCollection[0].Controller.Activate(item);
					break;
				}
			}
			if (!alreadyOpen)
			{
				// The trimmed record number goes into Tag so the search above can find this form
				// later.
				TicketOwnerEdit ticketOwnerEdit = new TicketOwnerEdit
				{
					Tag = lsRecordNo.Trim(),
					MdiParent = this
				};
				ticketOwnerEdit.Text += "-" + lsRecordNo.Trim();
				// lsRecordNo must parse as an int. A value such as "A42" makes Convert.ToInt32
				// throw after the form has been created but before it is shown.
				ticketOwnerEdit.Show(liislemtipi, Convert.ToInt32(lsRecordNo), Convert.ToInt32(liTicketNo), searchType);
			}
		}

		private void barButtonItem8_ItemClick_1(object sender, ItemClickEventArgs e)
		{
			if (!formAcikmi("ServiceList"))
			{
				ServiceList serviceList = new ServiceList();
				serviceList.MdiParent = this;
				serviceList.Show();
			}
		}

		private void barButtonItem9_ItemClick_1(object sender, ItemClickEventArgs e)
		{
			if (!formAcikmi("SupplierPriceList"))
			{
				SupplierPriceList supplierPriceList = new SupplierPriceList();
				supplierPriceList.MdiParent = this;
				supplierPriceList.Show();
			}
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
		}

		private void barButtonItem8_ItemClick_2(object sender, ItemClickEventArgs e)
		{
			if (!formAcikmi("ShopList"))
			{
				ShopList shopList = new ShopList();
				shopList.MdiParent = this;
				shopList.Show();
			}
		}

		public void mesajGoster(string baslik, string metin)
		{
			// HotTrackedText sets the text shown when the alert is hovered. The image comes from
			// the project resources.
			AlertInfo info = new AlertInfo(baslik, metin)
			{
				Caption = baslik,
				HotTrackedText = "Cevap Yaz",
				Text = metin,
				Image = BelteTix.Properties.Resources.alert
			};
			alertControl1.Show(this, info);
			// Pending window messages are pumped here so the alert can draw before control returns
			// to the caller.
			Application.DoEvents();
		}

		private void barButtonItem10_ItemClick_1(object sender, ItemClickEventArgs e)
		{
			if (!formAcikmi("VehicleTypeList"))
			{
				VehicleTypeList vehicleTypeList = new VehicleTypeList();
				vehicleTypeList.MdiParent = this;
				vehicleTypeList.Show();
			}
		}

		private void barButtonItem11_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!formAcikmi("VehicleCompanyList"))
			{
				VehicleCompanyList vehicleCompanyList = new VehicleCompanyList();
				vehicleCompanyList.MdiParent = this;
				vehicleCompanyList.Show();
			}
		}

		private void barButtonItem12_ItemClick_1(object sender, ItemClickEventArgs e)
		{
			if (!formAcikmi("DriverList"))
			{
				DriverList driverList = new DriverList();
				driverList.MdiParent = this;
				driverList.Show();
			}
		}

		private void barButtonItem13_ItemClick_1(object sender, ItemClickEventArgs e)
		{
			if (!formAcikmi("VehicleList"))
			{
				VehicleList vehicleList = new VehicleList();
				vehicleList.MdiParent = this;
				vehicleList.Show();
			}
		}

		/// <summary>
		/// Opened modally on every click, with no formAcikmi check, so each click creates a new
		/// instance.
		/// </summary>
		private void barButtonItem9_ItemClick_3(object sender, ItemClickEventArgs e)
		{
			ParameterEdit parameterEdit = new ParameterEdit();
			parameterEdit.ShowDialog();
		}

		private void barButtonItem10_ItemClick_2(object sender, ItemClickEventArgs e)
		{
			if (!formAcikmi("TourCalcControlList"))
			{
				TourCalcControlList tourCalcControlList = new TourCalcControlList();
				tourCalcControlList.MdiParent = this;
				tourCalcControlList.Show();
			}
		}

		private void barButtonItem11_ItemClick_2(object sender, ItemClickEventArgs e)
		{
			// Also modal and unchecked, like ParameterEdit above.
			TicketService ticketService = new TicketService();
			ticketService.ShowDialog();
		}

		private void timer2_Tick(object sender, EventArgs e)
		{
			// On each tick, the shared tracking record's ActiveTime is stamped with the local time
			// and the whole record is sent through rClient.
			BelteTixMain.CurrentTracking.ActiveTime = DateTime.Now;
			BelteTixMain.rClient.UpdateUserTracking(BelteTixMain.CurrentTracking);
		}

		private void barButtonItem12_ItemClick_2(object sender, ItemClickEventArgs e)
		{
			if (!formAcikmi("BankList"))
			{
				BankList bankList = new BankList();
				bankList.MdiParent = this;
				bankList.Show();
			}
		}

		private void barButtonItem13_ItemClick_2(object sender, ItemClickEventArgs e)
		{
			if (!formAcikmi("ExchangeRateEdit"))
			{
				ExchangeRateEdit exchangeRateEdit = new ExchangeRateEdit();
				exchangeRateEdit.MdiParent = this;
				exchangeRateEdit.Show();
			}
		}

		private void barButtonItem14_ItemClick_1(object sender, ItemClickEventArgs e)
		{
			if (!formAcikmi("SupplierCalcControl"))
			{
				SupplierCalcControl supplierCalcControl = new SupplierCalcControl();
				supplierCalcControl.MdiParent = this;
				supplierCalcControl.Show();
			}
		}

		private void barButtonItem16_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!formAcikmi("MeetingPlaceList"))
			{
				MeetingPlaceList meetingPlaceList = new MeetingPlaceList();
				meetingPlaceList.MdiParent = this;
				meetingPlaceList.Show();
			}
		}

		/// <summary>
		/// Same formAcikmi-guarded MDI pattern as the other list handlers. The name string must be
		/// kept in step with the form class if either is renamed.
		/// </summary>
		private void barButtonItem17_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!formAcikmi("TourOperation"))
			{
				TourOperation tourOperation = new TourOperation();
				tourOperation.MdiParent = this;
				tourOperation.Show();
			}
		}

		private void barButtonItem18_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!formAcikmi("LogFollow"))
			{
				LogFollow logFollow = new LogFollow();
				logFollow.MdiParent = this;
				logFollow.Show();
			}
		}
	}
}
