/*
 * Builds the vehicle overview for the listed transfers. A wait form is shown around the rClient
 * call and the enrichment loops. The returned records are kept in FenriroTourvehicleList and bound
 * to bindingSourceFenriro before the panel is shown.
 */
using System.Linq;

namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Collects the vehicle ids of the listed transfers, loads their records through rClient,
		/// fills in plate, sign number, capacity flag and summary columns, then shows them in
		/// panelControlFenriro over the voucher grid.
		/// </summary>
		private void barButtonItem11_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Collects both TourVehicleId and SecondVehicleId of every transfer, with missing ids
			// as 0 and duplicates kept.
			var VehicleList = new System.Collections.Generic.List<int>();
			// Only a positive TourVehicleId counts here, so transfers that have only a second
			// vehicle still lead to the empty-list message.
			if (TransferInfoList.Any(p => p.TourVehicleId.GetValueOrDefault() > 0)){
				VehicleList = TransferInfoList.Select(p => p.TourVehicleId.GetValueOrDefault()).ToList();
				VehicleList.AddRange(TransferInfoList.Select(p => p.SecondVehicleId.GetValueOrDefault()).ToList());
			} else {
				DevExpress.XtraEditors.XtraMessageBox.Show("Listede araç yok");
				return;
			}
			// Checking visibility first avoids opening a second wait form when one is already up.
			if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
			FenriroTourvehicleList = BelteTixMain.rClient.GetFenriroTourVehicleList(VehicleList);
			foreach (var item in FenriroTourvehicleList)
			{
				if (item.VehicleId.GetValueOrDefault() > 0)
				{
					// This lookup expects every positive VehicleId to exist in
					// BelteTixMain.VehicleList.
					var Vehicle = BelteTixMain.VehicleList.Where(p => p.RecId == item.VehicleId.GetValueOrDefault()).FirstOrDefault();
					item.Plate = Vehicle.Plate;
					// The vehicle's sign number fills only an empty TabelaNo, so a value returned
					// by the service is kept.
					if (string.IsNullOrEmpty(item.TabelaNo))
						item.TabelaNo = Vehicle.TabelaNo;
					if (item.VehicleType.GetValueOrDefault() > 0)
					{
						var VehicleType = BelteTixMain.VehicleTypeList.Where(p => p.RecId == item.VehicleType.GetValueOrDefault()).FirstOrDefault();
						// For example, Adult 3 and Child 2 give 5, which is flagged when
						// MinCapacity is 8. The flag is only ever set to true here.
						if (item.Adult + item.Child > VehicleType.MaxCapacity || item.Adult + item.Child < VehicleType.MinCapacity)
						{
							item.OutOfCapacity = true;
						}
					}
				} else if (item.VehicleType.GetValueOrDefault() > 0)
				{
					var VehicleType = BelteTixMain.VehicleTypeList.Where(p => p.RecId == item.VehicleType.GetValueOrDefault()).FirstOrDefault();
					if (item.Adult + item.Child > VehicleType.MaxCapacity || item.Adult + item.Child < VehicleType.MinCapacity)
					{
						item.OutOfCapacity = true;
					}
				}
			}
			foreach (var item in FenriroTourvehicleList)
			{
				{
					// Distinct regions of the transfers that use this record as first or second
					// vehicle. Exactly one region gives its name, and any other count shows "...".
					var list = TransferInfoList.Where(p => p.TourVehicleId == item.RecId || p.SecondVehicleId == item.RecId).GroupBy(g => g.Region).Select(s => s.Key).ToList();
					if (list.Count == 1)
						item.Region = BelteTixMain.regionList.Where(p => p.RecId == list.FirstOrDefault()).Select(s => s.RegionName).FirstOrDefault();
					else
						item.Region = "...";
					list = TransferInfoList.Where(p => p.TourVehicleId == item.RecId || p.SecondVehicleId == item.RecId).GroupBy(g => g.SubRegionId).Select(s => s.Key).ToList();
					if (list.Count == 1)
						item.MainRegion = BelteTixMain.SubregionList.Where(p => p.RecId == list.FirstOrDefault()).Select(s => s.Remark).FirstOrDefault();
					else
						item.MainRegion = "...";
					list = TransferInfoList.Where(p => p.TourVehicleId == item.RecId || p.SecondVehicleId == item.RecId).GroupBy(g => g.ServiceType).Select(s => s.Key).ToList();
					if (list.Count == 1)
						item.TransferType = BelteTixMain.ServiceType.Where(p => p.RecId == list.FirstOrDefault()).Select(s => s.Remark).FirstOrDefault();
					else
						item.TransferType = "...";
					// Direction comes from the first matching transfer, even if later transfers
					// differ.
					item.Direction = TransferInfoList.Where(p => p.TourVehicleId == item.RecId || p.SecondVehicleId == item.RecId).Select(s => s.GD)
							.FirstOrDefault(); 
				}
			}
			bindingSourceFenriro.DataSource = FenriroTourvehicleList;
			if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
			readonlyyap(false);
			// Copying the grid's size and location makes the panel cover the voucher grid exactly.
			panelControlFenriro.Size = gridControlVoucher1.Size;
			panelControlFenriro.Location = gridControlVoucher1.Location;
			panelControlFenriro.Visible = true;
			panelControlFenriro.BringToFront();
		}
        
	}
}
