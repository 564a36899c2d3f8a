using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix
{
    /// <summary>The members of SINHotelManagement that its pieces use:
    /// the star and language choices, the authority of a section, the reload of the chosen hotel
    /// and the enabling of the editors that depend on it.</summary>
    public partial class SINHotelManagement
    {
        /// <summary>A star choice of the star lookup.</summary>
        private class star
        {
            public int value { get; set; }
            public string Star { get; set; }
        }

        /// <summary>A language choice; langcode is the value stored on the row.</summary>
        private class sinlanguages
        {
            public string langcode { get; set; }
            public string remark { get; set; }
        }

        /// <summary>The first authority of the section (its form name), or null when it has none.</summary>
        int? getauthority(string name)
        {
            Authority authority = BelteTixMain.AuthorityList.Where(c => c.FormName == name).FirstOrDefault();
            if (authority != null)
                return authority.RecId;
            return null;
        }

        private void searchLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            datayenile();
        }

        /// <summary>Loads the hotel chosen in searchLookUpEdit1 with its SIN sections from the service and
        /// binds them: general and billing information (one row each, created when missing), features,
        /// hotel photos and the room types of the room lookup. The language and room choices start again.</summary>
        public void datayenile()
        {
            int hotelId = Convert.ToInt32(searchLookUpEdit1.EditValue ?? 0);
            SInHotel = new List<Hotel>();
            ImageObjectList = new List<ImageObject>();
            ImageObjectListRoom = new List<ImageObject>();
            Hotel hotel = hotelId > 0 ? BelteTixMain.rClient.GetHotel(hotelId) : null;
            if (hotel != null)
            {
                hotel.SINHotelBillingInformations = hotel.SINHotelBillingInformations ?? new List<SINHotelBillingInformation>();
                hotel.SINHotelConditions = hotel.SINHotelConditions ?? new List<SINHotelCondition>();
                hotel.SINHotelDescriptions = hotel.SINHotelDescriptions ?? new List<SINHotelDescription>();
                hotel.SINHotelFeatures = hotel.SINHotelFeatures ?? new List<SINHotelFeature>();
                hotel.SINHotelGeneralInformations = hotel.SINHotelGeneralInformations ?? new List<SINHotelGeneralInformation>();
                hotel.SINPhotoes = hotel.SINPhotoes ?? new List<SINPhoto>();
                hotel.SINRoomTypes = hotel.SINRoomTypes ?? new List<SINRoomType>();
                hotel.HotelRoomTypes = hotel.HotelRoomTypes ?? new List<HotelRoomType>();
                foreach (var room in hotel.SINRoomTypes)
                {
                    room.SINPhotoes = room.SINPhotoes ?? new List<SINPhoto>();
                    room.SINRoomTypeFeatures = room.SINRoomTypeFeatures ?? new List<SINRoomTypeFeature>();
                    room.SINRoomTypeTranslations = room.SINRoomTypeTranslations ?? new List<SINRoomTypeTranslation>();
                }
                if (hotel.SINHotelGeneralInformations.Count == 0)
                {
                    hotel.SINHotelGeneralInformations.Add(new SINHotelGeneralInformation { Id = Ids, HotelId = hotel.RecId, Authority = getauthority("SINHotelGeneralInformation"), State = State.Added });
                    Ids++;
                }
                if (hotel.SINHotelBillingInformations.Count == 0)
                {
                    hotel.SINHotelBillingInformations.Add(new SINHotelBillingInformation { Id = Ids, HotelId = hotel.RecId, Authority = getauthority("SINHotelBillingInformation"), State = State.Added });
                    Ids++;
                }
                SInHotel.Add(hotel);
                foreach (SINPhoto photo in hotel.SINPhotoes.Where(c => c.RoomTypeId.GetValueOrDefault() == 0))
                    ImageObjectList.Add(new ImageObject { Id = photo.Id, Path = photo.Path, HotelId = photo.HotelId });
            }

            sINHotelGeneralInformationsBindingSource.DataSource = hotel != null ? hotel.SINHotelGeneralInformations : null;
            sINHotelBillingInformationsBindingSource.DataSource = hotel != null ? hotel.SINHotelBillingInformations : null;
            sINHotelFeaturesBindingSource.DataSource = hotel != null ? hotel.SINHotelFeatures.Where(c => c.State != State.Deleted).ToList() : null;
            hotelRoomTypesBindingSource.DataSource = hotel != null ? hotel.HotelRoomTypes : null;
            sINHotelConditionsBindingSource.DataSource = null;
            sINHotelDescriptionsBindingSource.DataSource = null;
            sINRoomTypesBindingSource.DataSource = null;
            sINRoomTypeTranslationsBindingSource.DataSource = null;
            sINRoomTypeFeaturesBindingSource.DataSource = null;
            gridControl1.DataSource = ImageObjectList;
            gridControl1.RefreshDataSource();
            gridControl2.DataSource = ImageObjectListRoom;
            gridControl2.RefreshDataSource();
            languageCodeTextEdit.EditValue = null;
            languageCodeLookUpEdit.EditValue = null;
            languageCodeLookUpEdit1.EditValue = null;
            searchLookUpEdit2.EditValue = null;
            setenabled();
        }

        /// <summary>The sections can be edited once a hotel is loaded; the room sections once a room type
        /// is chosen; the texts of a language once that language is chosen.</summary>
        void setenabled()
        {
            bool hotel = SInHotel.Count > 0;
            bool room = hotel && Convert.ToInt32(searchLookUpEdit2.EditValue ?? 0) > 0;
            bool conditionLanguage = hotel && !string.IsNullOrEmpty(Convert.ToString(languageCodeTextEdit.EditValue));
            bool descriptionLanguage = hotel && !string.IsNullOrEmpty(Convert.ToString(languageCodeLookUpEdit.EditValue));
            bool roomLanguage = room && !string.IsNullOrEmpty(Convert.ToString(languageCodeLookUpEdit1.EditValue));

            simpleButton1.Enabled = hotel;
            searchLookUpEdit2.Enabled = hotel;
            languageCodeTextEdit.Enabled = hotel;
            languageCodeLookUpEdit.Enabled = hotel;
            simpleButton6.Enabled = simpleButton7.Enabled = hotel;
            sINHotelFeaturesGridControl.Enabled = hotel;

            acceptCreditCardsMemoEdit.Enabled = canceledAndPrePaymentMemoEdit.Enabled = checkinMemoEdit.Enabled = conditionLanguage;
            checkoutMemoEdit.Enabled = childrensAndExtraBedMemoEdit.Enabled = petsMemoEdit.Enabled = conditionLanguage;
            generalMemoEdit.Enabled = descriptionLanguage;

            languageCodeLookUpEdit1.Enabled = room;
            sINRoomTypeFeaturesGridControl.Enabled = room;
            simpleButton8.Enabled = simpleButton9.Enabled = room;
            nameTextEdit1.Enabled = roomSizeMemoEdit.Enabled = bedSizeMemoEdit.Enabled = descriptionMemoEdit.Enabled = roomLanguage;
        }
    }
}
