/*
 * Lets the user set or clear one vehicle job as the second vehicle of every transfer in the
 * transfers list. The caller fills transfers before the form loads. Load then lists that day's
 * jobs, leaving out the transfers' own ones, and either button writes SecondVehicleId, hands the
 * list to the open TransferOperationList and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>Second vehicle of transfers (İkinci Araç): the vehicle jobs of the transfers' day; Ekle puts
    /// the chosen job on every given transfer as its second vehicle, Kaldır takes it off; the operation
    /// list then stores the transfers (manageSecondVehicle).</summary>
    public class TransferAddSecondVehicle : XtraForm
    {
        internal readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Location = new Point(10, 10), Size = new Size(560, 300) };
        internal readonly GridView gridView1 = new GridView();
        internal readonly SimpleButton addButton = new SimpleButton { Name = "addButton", Text = "Ekle", Location = new Point(380, 318), Width = 90 };
        internal readonly SimpleButton removeButton = new SimpleButton { Name = "removeButton", Text = "Kaldır", Location = new Point(480, 318), Width = 90 };

        public List<TransferInfo> transfers { get; set; } = new List<TransferInfo>();

        public TransferAddSecondVehicle()
        {
            Name = "TransferAddSecondVehicle";
            Text = "İkinci Araç";
            ClientSize = new Size(580, 350);
            StartPosition = FormStartPosition.CenterParent;
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            Controls.AddRange(new Control[] { gridControl1, addButton, removeButton });
            // Ekle does nothing when no TourVehicle row is focused. Kaldır applies null, clearing
            // the second vehicle.
            addButton.Click += (s, e) => { if (gridView1.GetFocusedRow() is TourVehicle vehicle) Apply(vehicle.RecId); };
            removeButton.Click += (s, e) => Apply(null);
            Load += (s, e) => { ListVehicles(); this.localize(false, Name); };
        }

        /// <summary>The vehicle jobs of the transfers' day but the transfers' own job.</summary>
        public void ListVehicles()
        {
            // The day is the first TransferDate that is set; failing that, the first transfer's
            // FlightDate; failing that, today. With an empty list it is today. Only the date part
            // is used, so a single day is queried.
            var day = (transfers.Select(t => t.TransferDate).FirstOrDefault(d => d.HasValue) ?? transfers.Select(t => (DateTime?)t.FlightDate).FirstOrDefault() ?? DateTime.Today).Date;
            // A transfer with no vehicle adds 0 here.
            var own = transfers.Select(t => t.TourVehicleId.GetValueOrDefault()).ToList();
            gridControl1.DataSource = BelteTixMain.rClient.GetOperationVehicle(0, day, day, 0).Where(v => !own.Contains(v.RecId)).ToList();
        }

        void Apply(int? secondVehicleId)
        {
            // If no TransferOperationList is open, the transfers still get SecondVehicleId in
            // memory, but manageSecondVehicle is not called.
            transfers.ForEach(t => t.SecondVehicleId = secondVehicleId);
            (Application.OpenForms["TransferOperationList"] as TransferOperationList)?.manageSecondVehicle(transfers);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
