using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The service types (Servis Tipleri) of transfers and tours.</summary>
    public class ServiceTypeList : CodeListForm<ServiceType>
    {
        public ServiceTypeList() : base("ServiceTypes", "Servis Tipleri", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Name", "Adı", true),
            new CodeField("Remark", "Açıklama"))
        {
        }

        protected override List<ServiceType> LoadRows() => BelteTixMain.rClient.GetServiceTypeList();
        protected override returnMessage SaveRow(ServiceType row) => BelteTixMain.rClient.UpdateServiceType(row);
        protected override returnMessage DeleteRow(ServiceType row) => BelteTixMain.rClient.DeleteServiceType(row.RecId);
        protected override void Publish(List<ServiceType> fresh) => BelteTixMain.ServiceType = fresh;
    }
}
