using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The services that suppliers give (Hizmet): code, name and passive mark. The shared
    /// list keeps the active services, as the main window loads it.</summary>
    public class ServiceList : CodeListForm<Service>
    {
        public ServiceList() : base("Services", "Hizmet", "ServiceCode",
            new CodeField("ServiceCode", "Kod", true),
            new CodeField("ServiceName", "Adı", true),
            new CodeField("Passive", "Pasif"))
        {
        }

        protected override List<Service> LoadRows() => BelteTixMain.rClient.GetServicelist();
        protected override returnMessage SaveRow(Service row) => BelteTixMain.rClient.UpdateService(row);
        protected override returnMessage DeleteRow(Service row) => BelteTixMain.rClient.DeleteService(row.RecId ?? 0);
        protected override void Publish(List<Service> fresh) => BelteTixMain.ServiceList = fresh.Where(s => s.Passive == 0).ToList();
    }
}
