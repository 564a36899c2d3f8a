/*
 * A private data holder nested in the form that pairs one transfer's booking fields (voucher,
 * operator, endpoints, date, remark) with one passenger's personal fields, plus two text slots and
 * a row number. It holds only auto-properties, with no logic or validation.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Microsoft.Win32;
using RestSharp;
using BelteTix.Data;
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Windows.Forms;
using Process = System.Diagnostics.Process;

namespace BelteTix.Transport.TransportForms
{
    public partial class OnlyTransfersList : XtraForm
    {
        private class FenriroOnlyObject
        {
            /// <summary>
            /// Until assigned, the string properties are null, the int ids are zero and
            /// TransferDate is DateTime.MinValue.
            /// </summary>
            public string Voucher { get; set; }
            public int OperatorId { get; set; }
            public int FromId { get; set; }
            public int ToId { get; set; }

            public int RoundTrip { get; set; }
            public int TransferType { get; set; }
            public DateTime TransferDate { get; set; }
            public string Remark { get; set; }

            public string Title { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string PassportNo { get; set; }
            /// <summary>
            /// Birth date and age are both nullable, so either, both or neither can be left unset,
            /// and nothing here works out one from the other.
            /// </summary>
            public DateTime? BirthDate { get; set; }
            public int? Age { get; set; }
            public string ErrorText { get; set; }
            public string ValueText { get; set; }
            public string Country { get; set; }

            public int RowId { get; set; }
        }

    }
}
