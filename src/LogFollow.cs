using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>The change log of a period (Log Takip): every field change, new and deleted record the
    /// service logged, of one user and one table when they are given.</summary>
    public class LogFollow : DateRangeList
    {
        protected internal readonly TextEdit userTextEdit = new TextEdit { Name = "userTextEdit" };
        protected internal readonly TextEdit tableTextEdit = new TextEdit { Name = "tableTextEdit" };

        public LogFollow() : this("LogFollow", "Log Takip")
        {
            AddFilter("Kullanıcı", userTextEdit);
            AddFilter("Tablo", tableTextEdit);
        }

        protected LogFollow(string name, string caption) : base(name, caption,
            ("ActionDate", "Tarih"), ("UserCode", "Kullanıcı"), ("TableName", "Tablo"), ("MasterId", "Kayıt No"), ("FieldName", "Alan"), ("OldValue", "Eski Değer"), ("NewValue", "Yeni Değer"), ("PcName", "Bilgisayar"))
        {
        }

        /// <summary>The users whose lines are shown; null for all.</summary>
        protected virtual List<string> Users() => null;

        protected override IList Rows(DateTime begin, DateTime end) =>
            BelteTixMain.rClient.GetLogFollowList(begin, end, userTextEdit.Text, tableTextEdit.Text, Users());
    }
}
