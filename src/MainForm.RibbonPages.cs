/*
 * Completes the main window's setup: names the remaining large ribbon images, builds the ribbon
 * pages and groups, wires the timers and alerts, then ends batched initialization.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using BelteTix.Framework;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace BelteTix
{
    public partial class MainForm : RibbonForm
    {
        /// <summary>
        /// The closing EndInit and ResumeLayout calls apply all the settings above to the controls
        /// at once, instead of one change at a time.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ribbonImageCollectionLarge.Images.SetKeyName(306, "folder_search.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(307, "folder_up.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(308, "globe.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(309, "globe_computer.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(310, "globe_down.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(311, "globe_process.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(312, "globe_up.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(313, "help.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(314, "home.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(315, "home_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(316, "home_next.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(317, "home_search.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(318, "image.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(319, "image_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(320, "image_add.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(321, "image_down.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(322, "image_edit.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(323, "image_lock.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(324, "image_next.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(325, "image_previous.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(326, "image_remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(327, "image_search.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(328, "image_up.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(329, "images.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(330, "info.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(331, "ipod.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(332, "ipod_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(333, "ipod_add.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(334, "ipod_remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(335, "joystick.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(336, "joystick_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(337, "joystick_add.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(338, "joystick_remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(339, "lock.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(340, "mail.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(341, "mail_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(342, "mail_add.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(343, "mail_edit.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(344, "mail_forward.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(345, "mail_remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(346, "mail_search.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(347, "mobile_phone.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(348, "mobile_phone_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(349, "mobile_phone_add.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(350, "mobile_phone_remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(351, "next.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(352, "note.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(353, "note_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(354, "note_add.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(355, "note_edit.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(356, "note_lock.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(357, "note_remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(358, "note_search.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(359, "notebook.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(360, "notebook_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(361, "notebook_remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(362, "notebooks.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(363, "page.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(364, "page_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(365, "page_add.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(366, "page_down.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(367, "page_edit.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(368, "page_next.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(369, "page_previous.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(370, "page_process.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(371, "page_remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(372, "page_search.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(373, "page_up.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(374, "pause.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(375, "play.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(376, "previous.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(377, "printer.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(378, "printer_search.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(379, "process.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(380, "process_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(381, "process_add.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(382, "process_remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(383, "processes.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(384, "record.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(385, "remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(386, "repeat.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(387, "rewind.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(388, "rss.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(389, "rss_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(390, "rss_add.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(391, "rss_edit.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(392, "rss_forward.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(393, "rss_remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(394, "scanner.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(395, "scanner_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(396, "scanner_add.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(397, "scanner_remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(398, "search.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(399, "shopping_cart.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(400, "shopping_cart_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(401, "shopping_cart_add.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(402, "shopping_cart_down.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(403, "shopping_cart_remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(404, "shopping_cart_up.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(405, "skip_backward.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(406, "skip_forward.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(407, "speaker.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(408, "speaker_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(409, "speaker_add.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(410, "speaker_remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(411, "stop.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(412, "unlock.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(413, "up.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(414, "usb_stick.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(415, "usb_stick_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(416, "usb_stick_add.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(417, "usb_stick_remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(418, "user.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(419, "user_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(420, "user_add.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(421, "user_comment.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(422, "user_down.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(423, "user_edit.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(424, "user_remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(425, "user_search.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(426, "user_up.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(427, "users.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(428, "web_camera.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(429, "web_camera_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(430, "web_camera_add.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(431, "web_camera_remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(432, "window.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(433, "window_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(434, "window_add.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(435, "window_down.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(436, "window_edit.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(437, "window_lock.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(438, "window_next.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(439, "window_previous.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(440, "window_remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(441, "window_search.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(442, "window_up.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(443, "windows.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(444, "wireless_headset.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(445, "wireless_headset_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(446, "wireless_headset_add.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(447, "wireless_headset_remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(448, "wireless_mouse.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(449, "wireless_mouse_accept.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(450, "wireless_mouse_add.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(451, "wireless_mouse_remove.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(452, "zoom_in.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(453, "zoom_out.png");

            // homeRibbonPage
            this.homeRibbonPage.Groups.AddRange(new RibbonPageGroup[] { this.skinsRibbonPageGroup, this.exitRibbonPageGroup, this.ribbonPageGroup11 });
            this.homeRibbonPage.ImageOptions.ImageIndex = 184;
            this.homeRibbonPage.Name = "homeRibbonPage";
            this.homeRibbonPage.Text = "Giriş";

            // skinsRibbonPageGroup
            this.skinsRibbonPageGroup.AllowTextClipping = false;
            this.skinsRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.True;
            this.skinsRibbonPageGroup.ItemLinks.Add(this.rgbiSkins);
            this.skinsRibbonPageGroup.Name = "skinsRibbonPageGroup";
            this.skinsRibbonPageGroup.Text = "Temalar";

            // exitRibbonPageGroup
            this.exitRibbonPageGroup.AllowTextClipping = false;
            this.exitRibbonPageGroup.ItemLinks.Add(this.iExit);
            this.exitRibbonPageGroup.Name = "exitRibbonPageGroup";
            this.exitRibbonPageGroup.Text = "Çıkış";

            // ribbonPageGroup11
            this.ribbonPageGroup11.AllowTextClipping = false;
            this.ribbonPageGroup11.ItemLinks.Add(this.trkBarButtonItem);
            this.ribbonPageGroup11.ItemLinks.Add(this.engBarButtonItem);
            this.ribbonPageGroup11.ItemLinks.Add(this.rusBarButtonItem);
            this.ribbonPageGroup11.Name = "ribbonPageGroup11";
            this.ribbonPageGroup11.Text = "Diller";

            // ribbonPage1
            this.ribbonPage1.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroup1, this.ribbonPageGroup6, this.ribbonPageGroup9, this.ribbonPageGroup18 });
            this.ribbonPage1.ImageOptions.ImageIndex = 264;
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Ayarlar";

            // ribbonPageGroup1
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem3, true);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem2);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem43);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem69, true);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem200);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem201);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem117, true);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem151);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem152);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem154);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem126, true);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem224);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Kullanıcı";

            // ribbonPageGroup6
            this.ribbonPageGroup6.ItemLinks.Add(this.barButtonItem5, true);
            this.ribbonPageGroup6.ItemLinks.Add(this.barButtonItem6, true);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            this.ribbonPageGroup6.Text = "Kullanıcı Grubu";

            // ribbonPageGroup9
            this.ribbonPageGroup9.ItemLinks.Add(this.barButtonItem38);
            this.ribbonPageGroup9.ItemLinks.Add(this.barButtonItem59);
            this.ribbonPageGroup9.ItemLinks.Add(this.barButtonItem68);
            this.ribbonPageGroup9.ItemLinks.Add(this.barButtonItem9, true);
            this.ribbonPageGroup9.ItemLinks.Add(this.barButtonItem128);
            this.ribbonPageGroup9.ItemLinks.Add(this.ReservationUnlock);
            this.ribbonPageGroup9.ItemLinks.Add(this.barButtonItem210);
            this.ribbonPageGroup9.ItemLinks.Add(this.barButtonItem225);
            this.ribbonPageGroup9.ItemLinks.Add(this.barButtonItem227);
            this.ribbonPageGroup9.Name = "ribbonPageGroup9";
            this.ribbonPageGroup9.Text = "Parametreler";

            // ribbonPageGroup18
            this.ribbonPageGroup18.ItemLinks.Add(this.barButtonItem53);
            this.ribbonPageGroup18.ItemLinks.Add(this.barButtonItem99);
            this.ribbonPageGroup18.ItemLinks.Add(this.barButtonItem86);
            this.ribbonPageGroup18.ItemLinks.Add(this.barButtonItem156);
            this.ribbonPageGroup18.ItemLinks.Add(this.barButtonItem157);
            this.ribbonPageGroup18.ItemLinks.Add(this.barButtonItem158);
            this.ribbonPageGroup18.Name = "ribbonPageGroup18";
            this.ribbonPageGroup18.Text = "Araçlar";

            // ribbonPage2
            this.ribbonPage2.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroup2, this.ribbonPageGroup4, this.ribbonPageGroup3, this.ribbonPageGroup7, this.ribbonPageGroup8, this.ribbonPageGroup10, this.ribbonPageGroup16 });
            this.ribbonPage2.ImageOptions.ImageIndex = 279;
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Text = "Tanımlar";

            // ribbonPageGroup2
            this.ribbonPageGroup2.ItemLinks.Add(this.regionBarButtonItem);
            this.ribbonPageGroup2.ItemLinks.Add(this.operatorBarButtonItem);
            this.ribbonPageGroup2.ItemLinks.Add(this.otelBarButtonItem4);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem19);
            this.ribbonPageGroup2.ItemLinks.Add(this.ProductbarButtonItem118);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem21);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem22);
            this.ribbonPageGroup2.ItemLinks.Add(this.languageBarButtonItem);
            this.ribbonPageGroup2.ItemLinks.Add(this.guideTypeBarButtonItem);
            this.ribbonPageGroup2.ItemLinks.Add(this.guideBarButtonItem);
            this.ribbonPageGroup2.ItemLinks.Add(this.countryBarButtonItem1);
            this.ribbonPageGroup2.ItemLinks.Add(this.ticketAddBarButtonItem);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem25);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem27);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem28);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem63);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem61);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem64);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem103);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem100);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem119);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem127);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem165);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem178);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem15);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Öndeğerler";

            // ribbonPageGroup4
            this.ribbonPageGroup4.ItemLinks.Add(this.groupsBarButtonItem);
            this.ribbonPageGroup4.ItemLinks.Add(this.codeDefaultBarButtonItem);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem18);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Ayarlar";

            // ribbonPageGroup3
            this.ribbonPageGroup3.ItemLinks.Add(this.tourTypeBarButtonItem);
            this.ribbonPageGroup3.ItemLinks.Add(this.tourPriceBarButtonItem);
            this.ribbonPageGroup3.ItemLinks.Add(this.komisyonlarBarButtonItem);
            this.ribbonPageGroup3.ItemLinks.Add(this.des);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Fiyatlar";

            // ribbonPageGroup7
            this.ribbonPageGroup7.ItemLinks.Add(this.esnafBarButtonItem);
            this.ribbonPageGroup7.ItemLinks.Add(this.hizmetBarButtonItem);
            this.ribbonPageGroup7.ItemLinks.Add(this.barButtonItem8);
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            this.ribbonPageGroup7.Text = "Esnaf";

            // ribbonPageGroup8
            this.ribbonPageGroup8.ItemLinks.Add(this.aracTipiBarButtonItem);
            this.ribbonPageGroup8.ItemLinks.Add(this.aracFirmaBarButtonItem);
            this.ribbonPageGroup8.ItemLinks.Add(this.soforBarButtonItem);
            this.ribbonPageGroup8.ItemLinks.Add(this.aracBarButtonItem);
            this.ribbonPageGroup8.ItemLinks.Add(this.barButtonItem16);
            this.ribbonPageGroup8.Name = "ribbonPageGroup8";
            this.ribbonPageGroup8.Text = "Araçlar";

            // ribbonPageGroup10
            this.ribbonPageGroup10.ItemLinks.Add(this.barButtonItem12);
            this.ribbonPageGroup10.ItemLinks.Add(this.currencyBarButtonItem);
            this.ribbonPageGroup10.ItemLinks.Add(this.barButtonItem13);
            this.ribbonPageGroup10.Name = "ribbonPageGroup10";
            this.ribbonPageGroup10.Text = "Döviz";

            // ribbonPageGroup16
            this.ribbonPageGroup16.ItemLinks.Add(this.barButtonItem45);
            this.ribbonPageGroup16.ItemLinks.Add(this.barButtonItem46);
            this.ribbonPageGroup16.Name = "ribbonPageGroup16";
            this.ribbonPageGroup16.Text = "Uçak";

            // ribbonPage4
            this.ribbonPage4.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroup12, this.ribbonPageGroup32, this.ribbonPageGroup35, this.ribbonPageGroup40, this.ribbonPageGroup15 });
            this.ribbonPage4.ImageOptions.ImageIndex = 263;
            this.ribbonPage4.Name = "ribbonPage4";
            this.ribbonPage4.Text = "Kontrat";

            // ribbonPageGroup12
            this.ribbonPageGroup12.ItemLinks.Add(this.barButtonItem20);
            this.ribbonPageGroup12.ItemLinks.Add(this.barButtonItem32, true);
            this.ribbonPageGroup12.ItemLinks.Add(this.barButtonItem134);
            this.ribbonPageGroup12.ItemLinks.Add(this.barButtonItem62);
            this.ribbonPageGroup12.ItemLinks.Add(this.barButtonItem70);
            this.ribbonPageGroup12.ItemLinks.Add(this.barButtonItem234);
            this.ribbonPageGroup12.ItemLinks.Add(this.barButtonItem105, true);
            this.ribbonPageGroup12.ItemLinks.Add(this.barButtonItem101);
            this.ribbonPageGroup12.ItemLinks.Add(this.barButtonItem150);
            this.ribbonPageGroup12.ItemLinks.Add(this.barButtonItem148);
            this.ribbonPageGroup12.ItemLinks.Add(this.barButtonItem208);
            this.ribbonPageGroup12.Name = "ribbonPageGroup12";
            this.ribbonPageGroup12.Text = "Kontrat";

            // ribbonPageGroup32
            this.ribbonPageGroup32.ItemLinks.Add(this.barButtonItem175);
            this.ribbonPageGroup32.ItemLinks.Add(this.barButtonItem176);
            this.ribbonPageGroup32.ItemLinks.Add(this.barButtonItem179);
            this.ribbonPageGroup32.ItemLinks.Add(this.barButtonItem180);
            this.ribbonPageGroup32.Name = "ribbonPageGroup32";
            this.ribbonPageGroup32.Text = "Kontenjan";

            // ribbonPageGroup35
            this.ribbonPageGroup35.ItemLinks.Add(this.barButtonItem189);
            this.ribbonPageGroup35.ItemLinks.Add(this.barButtonItem190);
            this.ribbonPageGroup35.Name = "ribbonPageGroup35";
            this.ribbonPageGroup35.Text = "Varsayılanlar";

            // ribbonPageGroup40
            this.ribbonPageGroup40.ItemLinks.Add(this.barButtonItem226);
            this.ribbonPageGroup40.ItemLinks.Add(this.barButtonItem233);
            this.ribbonPageGroup40.Name = "ribbonPageGroup40";
            this.ribbonPageGroup40.Text = "Aktarım";

            // ribbonPageGroup15
            this.ribbonPageGroup15.ItemLinks.Add(this.barSubItem2);
            this.ribbonPageGroup15.Name = "ribbonPageGroup15";
            this.ribbonPageGroup15.Text = "Rapor";

            // ribbonPage5
            this.ribbonPage5.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroup14, this.ribbonPageGroup20, this.ribbonPageGroup21 });
            this.ribbonPage5.ImageOptions.ImageIndex = 125;
            this.ribbonPage5.Name = "ribbonPage5";
            this.ribbonPage5.Text = "Rezervasyon";

            // ribbonPageGroup14
            this.ribbonPageGroup14.ItemLinks.Add(this.barButtonItem35);
            this.ribbonPageGroup14.ItemLinks.Add(this.barButtonItem47, true);
            this.ribbonPageGroup14.ItemLinks.Add(this.barButtonItem58);
            this.ribbonPageGroup14.ItemLinks.Add(this.barButtonItem88);
            this.ribbonPageGroup14.ItemLinks.Add(this.barButtonItem91, true);
            this.ribbonPageGroup14.ItemLinks.Add(this.barButtonItem184);
            this.ribbonPageGroup14.ItemLinks.Add(this.barButtonItem89, true);
            this.ribbonPageGroup14.ItemLinks.Add(this.barButtonItem130);
            this.ribbonPageGroup14.ItemLinks.Add(this.barButtonItem113);
            this.ribbonPageGroup14.ItemLinks.Add(this.barButtonItem118);
            this.ribbonPageGroup14.ItemLinks.Add(this.barButtonItem232);
            this.ribbonPageGroup14.Name = "ribbonPageGroup14";
            this.ribbonPageGroup14.Text = "Rezervasyon";

            // ribbonPageGroup20
            this.ribbonPageGroup20.ItemLinks.Add(this.barButtonItem60);
            this.ribbonPageGroup20.Name = "ribbonPageGroup20";
            this.ribbonPageGroup20.Text = "Aktarım";

            // ribbonPageGroup21
            this.ribbonPageGroup21.ItemLinks.Add(this.barSubItem3);
            this.ribbonPageGroup21.Name = "ribbonPageGroup21";
            this.ribbonPageGroup21.Text = "Rapor";

            // ribbonPage3
            this.ribbonPage3.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroup5, this.ribbonPageGroup13, this.ribbonPageGroup19, this.ribbonPageGroup34 });
            this.ribbonPage3.ImageOptions.ImageIndex = 127;
            this.ribbonPage3.Name = "ribbonPage3";
            this.ribbonPage3.Text = "Turlar";

            // ribbonPageGroup5
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem4);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem7);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem10);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem17, true);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem14);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem23);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem11, true);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem39);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem41);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem42, true);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem102);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem36);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem107, true);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem108);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem106);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem120, true);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem122);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem121);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem139, true);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem140);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem181);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem199);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem217);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.Text = "Operasyon";

            // ribbonPageGroup13
            this.ribbonPageGroup13.ImageOptions.ImageIndex = 71;
            this.ribbonPageGroup13.ItemLinks.Add(this.barSubItem1);
            this.ribbonPageGroup13.Name = "ribbonPageGroup13";
            this.ribbonPageGroup13.Text = "Rapor";

            // ribbonPageGroup19
            this.ribbonPageGroup19.ItemLinks.Add(this.barButtonItem24);
            this.ribbonPageGroup19.ItemLinks.Add(this.barButtonItem49);
            this.ribbonPageGroup19.ItemLinks.Add(this.barButtonItem54);
            this.ribbonPageGroup19.ItemLinks.Add(this.barButtonItem56);
            this.ribbonPageGroup19.Name = "ribbonPageGroup19";
            this.ribbonPageGroup19.Text = "Mağaza";

            // ribbonPageGroup34
            this.ribbonPageGroup34.ItemLinks.Add(this.barButtonItem187);
            this.ribbonPageGroup34.ItemLinks.Add(this.barButtonItem188);
            this.ribbonPageGroup34.Name = "ribbonPageGroup34";
            this.ribbonPageGroup34.Text = "B2B";

            // ribbonPage6
            this.ribbonPage6.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroup17, this.ribbonPageGroup28, this.ribbonPageGroup33, this.ribbonPageGroup36, this.ribbonPageGroup23 });
            this.ribbonPage6.ImageOptions.ImageIndex = 170;
            this.ribbonPage6.Name = "ribbonPage6";
            this.ribbonPage6.Text = "Operasyon";

            // ribbonPageGroup17
            this.ribbonPageGroup17.ItemLinks.Add(this.barButtonItem50);
            this.ribbonPageGroup17.ItemLinks.Add(this.barButtonItem52, true);
            this.ribbonPageGroup17.ItemLinks.Add(this.barButtonItem51);
            this.ribbonPageGroup17.ItemLinks.Add(this.barButtonItem100);
            this.ribbonPageGroup17.ItemLinks.Add(this.barButtonItem116, true);
            this.ribbonPageGroup17.ItemLinks.Add(this.barButtonItem109, true);
            this.ribbonPageGroup17.ItemLinks.Add(this.barButtonItem112);
            this.ribbonPageGroup17.ItemLinks.Add(this.barButtonItem129);
            this.ribbonPageGroup17.ItemLinks.Add(this.barButtonItem141);
            this.ribbonPageGroup17.ItemLinks.Add(this.barButtonItem197);
            this.ribbonPageGroup17.Name = "ribbonPageGroup17";
            this.ribbonPageGroup17.Text = "Operasyon";

            // ribbonPageGroup28
            this.ribbonPageGroup28.ItemLinks.Add(this.VehicleOperation);
            this.ribbonPageGroup28.ItemLinks.Add(this.barButtonItem161);
            this.ribbonPageGroup28.ItemLinks.Add(this.VehicleRentControl);
            this.ribbonPageGroup28.ItemLinks.Add(this.VehicleFuelFiche);
            this.ribbonPageGroup28.Name = "ribbonPageGroup28";
            this.ribbonPageGroup28.Text = "Araç Operasyon";

            // ribbonPageGroup33
            this.ribbonPageGroup33.ItemLinks.Add(this.barButtonItem177);
            this.ribbonPageGroup33.Name = "ribbonPageGroup33";
            this.ribbonPageGroup33.Text = "Kimlik Bildirim Sistemi";

            // ribbonPageGroup36
            this.ribbonPageGroup36.ItemLinks.Add(this.barButtonItem193);
            this.ribbonPageGroup36.ItemLinks.Add(this.barButtonItem194);
            this.ribbonPageGroup36.ItemLinks.Add(this.barButtonItem195);
            this.ribbonPageGroup36.ItemLinks.Add(this.barButtonItem196);
            this.ribbonPageGroup36.Name = "ribbonPageGroup36";
            this.ribbonPageGroup36.Text = "Uçak Bilet";

            // ribbonPageGroup23
            this.ribbonPageGroup23.ItemLinks.Add(this.barSubItem5);
            this.ribbonPageGroup23.Name = "ribbonPageGroup23";
            this.ribbonPageGroup23.Text = "Rapor";

            // ribbonPage7
            this.ribbonPage7.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroup24, this.ribbonPageGroup25 });
            this.ribbonPage7.ImageOptions.ImageIndex = 124;
            this.ribbonPage7.Name = "ribbonPage7";
            this.ribbonPage7.Text = "Muhasebe";

            // ribbonPageGroup24
            this.ribbonPageGroup24.ItemLinks.Add(this.barButtonItem48);
            this.ribbonPageGroup24.ItemLinks.Add(this.barButtonItem90, true);
            this.ribbonPageGroup24.ItemLinks.Add(this.barButtonItem192);
            this.ribbonPageGroup24.ItemLinks.Add(this.barButtonItem198);
            this.ribbonPageGroup24.ItemLinks.Add(this.barButtonItem95, true);
            this.ribbonPageGroup24.ItemLinks.Add(this.barButtonItem115, true);
            this.ribbonPageGroup24.ItemLinks.Add(this.barButtonItem155);
            this.ribbonPageGroup24.ItemLinks.Add(this.barButtonItem206);
            this.ribbonPageGroup24.ItemLinks.Add(this.barButtonItem237);
            this.ribbonPageGroup24.Name = "ribbonPageGroup24";
            this.ribbonPageGroup24.Text = "Muhasebe";

            // ribbonPageGroup25
            this.ribbonPageGroup25.AllowTextClipping = false;
            this.ribbonPageGroup25.ItemLinks.Add(this.barSubItem6);
            this.ribbonPageGroup25.Name = "ribbonPageGroup25";
            this.ribbonPageGroup25.Text = "Raporlar";

            // ribbonPage11
            this.ribbonPage11.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroup37, this.ribbonPageGroup38 });
            this.ribbonPage11.ImageOptions.ImageIndex = 241;
            this.ribbonPage11.Name = "ribbonPage11";
            this.ribbonPage11.Text = "Crm";

            // ribbonPageGroup37
            this.ribbonPageGroup37.ItemLinks.Add(this.cumstomerBarButtonItem);
            this.ribbonPageGroup37.ItemLinks.Add(this.barButtonItem212);
            this.ribbonPageGroup37.ItemLinks.Add(this.barButtonItem213);
            this.ribbonPageGroup37.Name = "ribbonPageGroup37";
            this.ribbonPageGroup37.Text = "Müşteri";

            // ribbonPageGroup38
            this.ribbonPageGroup38.ItemLinks.Add(this.barButtonItem214);
            this.ribbonPageGroup38.ItemLinks.Add(this.barButtonItem215);
            this.ribbonPageGroup38.ItemLinks.Add(this.barButtonItem216);
            this.ribbonPageGroup38.Name = "ribbonPageGroup38";
            this.ribbonPageGroup38.Text = "Müşteri Takip";

            // ribbonPage8
            this.ribbonPage8.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroup22 });
            this.ribbonPage8.ImageOptions.ImageIndex = 256;
            this.ribbonPage8.Name = "ribbonPage8";
            this.ribbonPage8.Text = "Golf";
            this.ribbonPage8.Visible = false;

            // ribbonPageGroup22
            this.ribbonPageGroup22.ItemLinks.Add(this.barButtonItem132);
            this.ribbonPageGroup22.ItemLinks.Add(this.barButtonItem125);
            this.ribbonPageGroup22.ItemLinks.Add(this.barButtonItem124, true);
            this.ribbonPageGroup22.ItemLinks.Add(this.barButtonItem131);
            this.ribbonPageGroup22.ItemLinks.Add(this.barButtonItem123);
            this.ribbonPageGroup22.Name = "ribbonPageGroup22";
            this.ribbonPageGroup22.Text = "Golf";

            // ribbonPage9
            this.ribbonPage9.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroup26, this.ribbonPageGroup27 });
            this.ribbonPage9.ImageOptions.ImageIndex = 267;
            this.ribbonPage9.Name = "ribbonPage9";
            this.ribbonPage9.Text = "Uçak";
            this.ribbonPage9.Visible = false;

            // ribbonPageGroup26
            this.ribbonPageGroup26.ItemLinks.Add(this.barButtonItem135);
            this.ribbonPageGroup26.ItemLinks.Add(this.barButtonItem136);
            this.ribbonPageGroup26.ItemLinks.Add(this.barButtonItem137);
            this.ribbonPageGroup26.ItemLinks.Add(this.barButtonItem149);
            this.ribbonPageGroup26.ItemLinks.Add(this.barButtonItem138);
            this.ribbonPageGroup26.Name = "ribbonPageGroup26";
            this.ribbonPageGroup26.Text = "Uçak";

            // ribbonPageGroup27
            this.ribbonPageGroup27.ItemLinks.Add(this.barButtonItem142);
            this.ribbonPageGroup27.ItemLinks.Add(this.barButtonItem143);
            this.ribbonPageGroup27.ItemLinks.Add(this.barButtonItem144);
            this.ribbonPageGroup27.ItemLinks.Add(this.barButtonItem147);
            this.ribbonPageGroup27.ItemLinks.Add(this.barButtonItem146);
            this.ribbonPageGroup27.ItemLinks.Add(this.barButtonItem145);
            this.ribbonPageGroup27.ItemLinks.Add(this.barButtonItem153);
            this.ribbonPageGroup27.Name = "ribbonPageGroup27";
            this.ribbonPageGroup27.Text = "Genel";

            // ribbonPage_SpecialReport
            this.ribbonPage_SpecialReport.ImageOptions.ImageIndex = 253;
            this.ribbonPage_SpecialReport.Name = "ribbonPage_SpecialReport";
            this.ribbonPage_SpecialReport.Text = "Special Report";
            this.ribbonPage_SpecialReport.Visible = false;

            // ribbonPage10
            this.ribbonPage10.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroup30, this.ribbonPageGroup31 });
            this.ribbonPage10.ImageOptions.ImageIndex = 127;
            this.ribbonPage10.Name = "ribbonPage10";
            this.ribbonPage10.Text = "Taşımacı";

            // ribbonPageGroup30
            this.ribbonPageGroup30.ItemLinks.Add(this.barButtonItem168);
            this.ribbonPageGroup30.ItemLinks.Add(this.barButtonItem169);
            this.ribbonPageGroup30.ItemLinks.Add(this.barButtonItem170);
            this.ribbonPageGroup30.ItemLinks.Add(this.barButtonItem171);
            this.ribbonPageGroup30.ItemLinks.Add(this.barButtonItem173);
            this.ribbonPageGroup30.Name = "ribbonPageGroup30";
            this.ribbonPageGroup30.Text = "Taşımacı Firma";

            // ribbonPageGroup31
            this.ribbonPageGroup31.ItemLinks.Add(this.barButtonItem172);
            this.ribbonPageGroup31.Name = "ribbonPageGroup31";
            this.ribbonPageGroup31.Text = "Kontrol";

            // helpRibbonPage
            this.helpRibbonPage.Groups.AddRange(new RibbonPageGroup[] { this.helpRibbonPageGroup });
            this.helpRibbonPage.ImageOptions.ImageIndex = 226;
            this.helpRibbonPage.Name = "helpRibbonPage";
            this.helpRibbonPage.Text = "Yardım";

            // helpRibbonPageGroup
            this.helpRibbonPageGroup.ItemLinks.Add(this.iHelp);
            this.helpRibbonPageGroup.ItemLinks.Add(this.iAbout, true);
            this.helpRibbonPageGroup.ItemLinks.Add(this.barButtonItem34, true);
            this.helpRibbonPageGroup.ItemLinks.Add(this.barButtonItem159);
            this.helpRibbonPageGroup.ItemLinks.Add(this.barButtonItem207);
            this.helpRibbonPageGroup.Name = "helpRibbonPageGroup";
            this.helpRibbonPageGroup.Text = "Yardım";

            // rbModule
            this.rbModule.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroup29 });
            this.rbModule.ImageOptions.ImageIndex = 170;
            this.rbModule.Name = "rbModule";
            this.rbModule.Text = "Modules";
            this.rbModule.Visible = false;

            // ribbonPageGroup29
            this.ribbonPageGroup29.ItemLinks.Add(this.barSubItem8);
            this.ribbonPageGroup29.Name = "ribbonPageGroup29";
            this.ribbonPageGroup29.Text = "Modules";

            // ribbonPage13
            this.ribbonPage13.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroup39 });
            this.ribbonPage13.ImageOptions.ImageIndex = 138;
            this.ribbonPage13.Name = "ribbonPage13";
            this.ribbonPage13.Text = "Yönetim Raporları";

            // ribbonPageGroup39
            this.ribbonPageGroup39.ItemLinks.Add(this.barButtonItem218);
            this.ribbonPageGroup39.ItemLinks.Add(this.barButtonItem219);
            this.ribbonPageGroup39.ItemLinks.Add(this.barButtonItem220);
            this.ribbonPageGroup39.ItemLinks.Add(this.barButtonItem221);
            this.ribbonPageGroup39.ItemLinks.Add(this.barButtonItem222);
            this.ribbonPageGroup39.ItemLinks.Add(this.barButtonItem223);
            this.ribbonPageGroup39.ItemLinks.Add(this.barButtonItem230);
            this.ribbonPageGroup39.Name = "ribbonPageGroup39";
            this.ribbonPageGroup39.Text = "Raporlar";
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";

            // ribbonStatusBar
            this.ribbonStatusBar.ItemLinks.Add(this.verBarStaticItem);
            this.ribbonStatusBar.ItemLinks.Add(this.siKullanici);
            this.ribbonStatusBar.ItemLinks.Add(this.siSunucu);
            this.ribbonStatusBar.ItemLinks.Add(this.barEditItem1);
            this.ribbonStatusBar.ItemLinks.Add(this.barEditItem2);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 407);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1458, 24);

            // documentManager1
            this.documentManager1.MdiParent = this;
            this.documentManager1.MenuManager = this.ribbonControl;
            this.documentManager1.View = this.tabbedView1;
            this.documentManager1.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] { this.tabbedView1 });
            this.tabbedView1.DocumentProperties.AllowFloat = false;

            // timer1
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            // alertControl1
            this.alertControl1.AllowHtmlText = true;
            this.alertControl1.AppearanceText.Options.UseTextOptions = true;
            this.alertControl1.AppearanceText.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.alertControl1.AutoFormDelay = 60000;
            this.alertControl1.AutoHeight = true;
            this.alertControl1.AlertClick += new DevExpress.XtraBars.Alerter.AlertClickEventHandler(this.alertControl1_AlertClick);

            // timer2
            this.timer2.Interval = 120000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);

            // timer3
            this.timer3.Interval = 120000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);

            // timer4
            this.timer4.Interval = 120000;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            this.ribbonPage12.Name = "ribbonPage12";
            this.ribbonPage12.Text = "ribbonPage12";

            // MainForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1458, 431);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbonControl);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MainForm.IconOptions.Icon")));
            this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("MainForm.IconOptions.Image")));
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.Ribbon = this.ribbonControl;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "BelteTix";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
