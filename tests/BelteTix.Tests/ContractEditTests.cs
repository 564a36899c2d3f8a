using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>The contract card (ContractEdit) as the hotel card's new-contract button opens it: a
    /// contract typed in is stored and shown in the hotel card's contract list; a stay end before its
    /// beginning is refused.</summary>
    public class ContractEditTests
    {
        static List<string> WithCard(HotelEdit caller, Hotel hotel, Action<ContractEdit> work)
        {
            using (var card = new ContractEdit { ProductType = ProductType.Hotel, ProductId = hotel.RecId, CallerForm = caller })
                return Dialogs.Answer(DialogResult.OK, () => card.Show(islemTipi.Yeni, 0, 0), form =>
                {
                    try { work((ContractEdit)form); }
                    finally { form.Close(); }
                });
        }

        [Fact]
        public void A_contract_typed_in_is_stored()
        {
            ContractsData.Start();
            var hotel = StoreSunset().Hotel;

            WithCard(null, hotel, card =>
            {
                Field<DateEdit>(card, "stayBeginDateEdit").EditValue = new DateTime(2025, 5, 1);
                Field<DateEdit>(card, "stayEndDateEdit").EditValue = new DateTime(2025, 10, 31);
                Field<MemoEdit>(card, "remarkMemoEdit").EditValue = "Yaz 2025";
                Click(card, "barButtonItem1", DialogResult.OK);
            });

            var stored = BelteTixMain.rClient.GetContractsOfHotels(new List<int> { hotel.RecId }).Single();
            Assert.Equal(new DateTime(2025, 5, 1), stored.StayDateBegin);
            Assert.Equal(new DateTime(2025, 10, 31), stored.StayDateEnd);
            Assert.Equal("Yaz 2025", stored.Remark);
            Assert.Equal(0, stored.BuySale);
        }

        [Fact]
        public void A_stay_end_before_its_beginning_is_refused()
        {
            ContractsData.Start();
            var hotel = StoreSunset().Hotel;

            var shown = new List<string>();
            WithCard(null, hotel, card =>
            {
                Field<DateEdit>(card, "stayBeginDateEdit").EditValue = new DateTime(2025, 10, 31);
                Field<DateEdit>(card, "stayEndDateEdit").EditValue = new DateTime(2025, 5, 1);
                shown = Click(card, "barButtonItem1", DialogResult.OK);
            });

            Assert.Contains("Bitiş tarihi başlangıç tarihinden önce olamaz", shown);
            Assert.Empty(BelteTixMain.rClient.GetContractsOfHotels(new List<int> { hotel.RecId }));
        }
    }
}
