// BelteTix.Data.OnlyTransfer: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// Every property routes its setter through NotifyingRecord.Set, so PropertyChanged fires with
    /// the property's own name and only when EqualityComparer&lt;T&gt;.Default sees a different
    /// value; for example, setting Remark from "a" to "a" raises nothing, while setting it from
    /// null to "a" raises one event named Remark.
    /// </summary>
    public class OnlyTransfer : NotifyingRecord, StateObject
    {
        public int? Authority { get => authority_; set => Set(ref authority_, value); }
        public DateTime? BeginDate { get => beginDate_; set => Set(ref beginDate_, value); }
        public DateTime? BuySaleDate { get => buySaleDate_; set => Set(ref buySaleDate_, value); }
        public string Code1 { get => code1_; set => Set(ref code1_, value); }
        public string Code2 { get => code2_; set => Set(ref code2_, value); }
        public string Code3 { get => code3_; set => Set(ref code3_, value); }
        public int Deleted { get => deleted_; set => Set(ref deleted_, value); }
        public DateTime? EndDate { get => endDate_; set => Set(ref endDate_, value); }
        /// <summary>
        /// Lists compare by reference: assigning a new list raises PropertyChanged even if its
        /// items match, while Add or Remove on the current list raises nothing. The backing field
        /// has no initialiser, so this reads null until assigned.
        /// </summary>
        public List<InvoiceCalcControl> InvoiceCalcControls { get => invoiceCalcControls_; set => Set(ref invoiceCalcControls_, value); }
        /// <summary>
        /// Itself a notifying property, so setting it raises a PropertyChanged named IsChanged that
        /// listeners see like any other edit.
        /// </summary>
        public bool IsChanged { get => isChanged_; set => Set(ref isChanged_, value); }
        public bool Lock { get => lock_; set => Set(ref lock_, value); }
        public List<OnlyTransferCustomer> OnlyTransferCustomers { get => onlyTransferCustomers_; set => Set(ref onlyTransferCustomers_, value); }
        /// <summary>
        /// Operator and OperatorId are separate fields; setting one does not update the other.
        /// </summary>
        public Operator Operator { get => operator_; set => Set(ref operator_, value); }
        public int? OperatorId { get => operatorId_; set => Set(ref operatorId_, value); }
        public int RecId { get => recId_; set => Set(ref recId_, value); }
        public DateTime RecordDate { get => recordDate_; set => Set(ref recordDate_, value); }
        public string RecordUser { get => recordUser_; set => Set(ref recordUser_, value); }
        public string Remark { get => remark_; set => Set(ref remark_, value); }
        public int ReservationDetailId { get => reservationDetailId_; set => Set(ref reservationDetailId_, value); }
        public DateTime? SaleDate { get => saleDate_; set => Set(ref saleDate_, value); }
        public State State { get => state_; set => Set(ref state_, value); }
        public DateTime UpdateDate { get => updateDate_; set => Set(ref updateDate_, value); }
        public string UpdateUser { get => updateUser_; set => Set(ref updateUser_, value); }
        public string Voucher { get => voucher_; set => Set(ref voucher_, value); }
    
        /// <summary>
        /// Backing fields for the properties above; writing one directly skips Set and so raises no
        /// PropertyChanged.
        /// </summary>
        private int? authority_;
        private DateTime? beginDate_;
        private DateTime? buySaleDate_;
        private string code1_;
        private string code2_;
        private string code3_;
        private int deleted_;
        private DateTime? endDate_;
        private List<InvoiceCalcControl> invoiceCalcControls_;
        private bool isChanged_;
        private bool lock_;
        private List<OnlyTransferCustomer> onlyTransferCustomers_;
        private Operator operator_;
        private int? operatorId_;
        private int recId_;
        private DateTime recordDate_;
        private string recordUser_;
        private string remark_;
        private int reservationDetailId_;
        private DateTime? saleDate_;
        /// <summary>
        /// Holds the State type's default until assigned; nothing in this class sets it.
        /// </summary>
        private State state_;
        private DateTime updateDate_;
        private string updateUser_;
        private string voucher_;
    }
}
