using System.Collections.Generic;
using System.Linq;

namespace BelteTix
{
    /// <summary>The integration logs (Entegrasyon Logları): the change log lines written by the
    /// integration users (the outside systems that work on the service under their code).</summary>
    public class ActionLogList : LogFollow
    {
        public ActionLogList() : base("ActionLogList", "Entegrasyon Logları")
        {
            AddFilter("Kullanıcı", userTextEdit);
            AddFilter("Tablo", tableTextEdit);
        }

        protected override List<string> Users() => BelteTixMain.rClient.GetIntegrationUsers().Select(u => u.Code).Where(c => !string.IsNullOrEmpty(c)).DefaultIfEmpty("").ToList();
    }
}
