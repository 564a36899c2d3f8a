using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The service types (Servis Tipleri) of transfers and tours, with their kind (SType: 4 the extra
    /// services the reservation and transfer cards offer, 1 the operators' transfer types, 3 and 4 kept out of the
    /// service lists) and type (Type 3 or 4: the text integration's private transfer codes), as the screens read them.</summary>
    public class ServiceTypeList : CodeListForm<ServiceType>
    {
        public ServiceTypeList() : base("ServiceTypes", "Servis Tipleri", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Name", "Adı", true),
            new CodeField("Remark", "Açıklama"),
            new CodeField("SType", "Servis Türü"),
            new CodeField("Type", "Tip"))
        {
        }

        protected override List<ServiceType> LoadRows() => BelteTixMain.rClient.GetServiceTypeList();
        protected override returnMessage SaveRow(ServiceType row) => BelteTixMain.rClient.UpdateServiceType(row);
        protected override returnMessage DeleteRow(ServiceType row) => BelteTixMain.rClient.DeleteServiceType(row.RecId);
        protected override void Publish(List<ServiceType> fresh) => BelteTixMain.ServiceType = fresh;
    }
}
