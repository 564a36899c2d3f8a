using System;
using System.Collections;

namespace BelteTix
{
    /// <summary>The users' sign-ins of a period (Kullanıcı İzleme): who, from which machine, in and out.</summary>
    public class LoginInfoList : DateRangeList
    {
        public LoginInfoList() : base("LoginInfoList", "Kullanıcı İzleme",
            ("UserCode", "Kullanıcı"), ("MachineName", "Bilgisayar"), ("LoginDate", "Giriş"), ("LogoutDate", "Çıkış"))
        {
        }

        protected override IList Rows(DateTime begin, DateTime end) => BelteTixMain.rClient.GetLoginInfoList(begin, end);
    }
}
