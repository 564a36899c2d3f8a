/*
 * Lists vehicle companies under a single FirmaCode column, loading, saving and deleting each
 * through rClient. Publish puts the fresh list into BelteTixMain.VehicleCompanyList.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The vehicle companies (Araç Firmaları) whose vehicles the transfers use.</summary>
    public class VehicleCompanyList : CodeListForm<VehicleCompany>
    {
        public VehicleCompanyList() : base("VehicleCompanies", "Araç Firmaları", "FirmaCode",
            new CodeField("FirmaCode", "Firma", true))
        {
        }

        protected override List<VehicleCompany> LoadRows() => BelteTixMain.rClient.GetVehicleCompanylist();
        protected override returnMessage SaveRow(VehicleCompany row) => BelteTixMain.rClient.UpdateVehicleCompany(row);
        protected override returnMessage DeleteRow(VehicleCompany row) => BelteTixMain.rClient.DeleteVehicleCompany(row.RecId);
        /// <summary>
        /// The refreshed rows replace BelteTixMain.VehicleCompanyList for other screens to read.
        /// </summary>
        protected override void Publish(List<VehicleCompany> fresh) => BelteTixMain.VehicleCompanyList = fresh;
    }
}
