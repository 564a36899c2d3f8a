/*
 * Builds the main ribbon window's designer layout: it creates the ribbon items, pages, groups,
 * timers and image lists, wires the ribbon and application menu, and then passes the rest of the
 * setup to five follow-up parts.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using Renlator.Library;
using System.Windows.Forms;
using Renlator;
using BelteTix.Data;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;


using BelteTix.WebApiClient;
using BelteTix.Integrations;

using Chilkat;
using System.Net.Sockets;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars.Alerter;
using BelteTix.Framework;
using BelteTix;
using System.Timers;
using System.Security.Cryptography;
using Dll_Modul_RenlatorTask;
using System.Drawing.Imaging;

namespace BelteTix
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region InitializeComponent
        /// <summary>
        /// Every object is constructed before any property is set, because the ribbon's item and
        /// page lists refer to them; ImageIndex values index ribbonImageCollection, so iExit's 126
        /// is "Cancel.png".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.appMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.iExit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem114 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.iHelp = new DevExpress.XtraBars.BarButtonItem();
            this.iAbout = new DevExpress.XtraBars.BarButtonItem();
            this.siKullanici = new DevExpress.XtraBars.BarStaticItem();
            this.rgbiSkins = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemHyperLinkEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.regionBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.operatorBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.otelBarButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.tourTypeBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.currencyBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.tourPriceBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.guideTypeBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.languageBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.codeDefaultBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.guideBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.groupsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.countryBarButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.cumstomerBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.komisyonlarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.ticketAddBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.hizmetBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.esnafBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.aracTipiBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.aracFirmaBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.soforBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.aracBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.verBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem16 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
            this.trkBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.engBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.rusBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem19 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem20 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem21 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem22 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem23 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem24 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem25 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem26 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem27 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem28 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem29 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem30 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem31 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem32 = new DevExpress.XtraBars.BarButtonItem();
            this.siSunucu = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem33 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem35 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem36 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem37 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem38 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem39 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem40 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem41 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem42 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem43 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem44 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem45 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem46 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem47 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem48 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem49 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem50 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem51 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem52 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem53 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem54 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem55 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem56 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem57 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem58 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem59 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem60 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem61 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem62 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem63 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem64 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem65 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem66 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem67 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem68 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem69 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem70 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem87 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem98 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem110 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem133 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem166 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem167 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem182 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem183 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem186 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem202 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem203 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem204 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem209 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem240 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem243 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem72 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem73 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem160 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem228 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem231 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem239 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem241 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem71 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem74 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem75 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem82 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem83 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem93 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem97 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem111 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem164 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem205 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem235 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem236 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem238 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem242 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem76 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem77 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem78 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem80 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem81 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem84 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem85 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem94 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem96 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem162 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem163 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem185 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem191 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem211 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem229 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem79 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem88 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem89 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem90 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem91 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem6 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem92 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem104 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem95 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem99 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem100 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem102 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem103 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem34 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem86 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem105 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem106 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem101 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem107 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem108 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem109 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem112 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem113 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem115 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem116 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem117 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem7 = new DevExpress.XtraBars.BarSubItem();
            this.ProductbarButtonItem118 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem118 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem119 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem120 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem121 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem122 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem123 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem124 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem125 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem126 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem127 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem128 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem129 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem130 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem131 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem132 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem134 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem135 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem136 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem137 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem138 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem139 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem140 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem141 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem142 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem143 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem144 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem145 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem146 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem147 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem148 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem149 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem150 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem151 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem152 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem153 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem154 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem155 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemHyperLinkEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.barButtonItem156 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem157 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem158 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem159 = new DevExpress.XtraBars.BarButtonItem();
            this.VehicleOperation = new DevExpress.XtraBars.BarButtonItem();
            this.VehicleFuelFiche = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem161 = new DevExpress.XtraBars.BarButtonItem();
            this.VehicleRentControl = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem8 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem165 = new DevExpress.XtraBars.BarButtonItem();
            this.ReservationUnlock = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem168 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem169 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem170 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem171 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem172 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem173 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem174 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem175 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem176 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem177 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem178 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem179 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem180 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem181 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem184 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem187 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem188 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem189 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem190 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem192 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonItem193 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem194 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem195 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem196 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem197 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem198 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem199 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem200 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem201 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem206 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem207 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem208 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem210 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem212 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem213 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem214 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem215 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem216 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem217 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem218 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem219 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem220 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem221 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem222 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem223 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem224 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem225 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem226 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem227 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem230 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem232 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem233 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem234 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem237 = new DevExpress.XtraBars.BarButtonItem();
            this.des = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonImageCollectionLarge = new DevExpress.Utils.ImageCollection(this.components);
            this.homeRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.skinsRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.exitRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup11 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup9 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup18 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup8 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup10 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup16 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage4 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup12 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup32 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup35 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup40 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup15 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage5 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup14 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup20 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup21 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage3 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup13 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup19 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup34 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage6 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup17 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup28 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup33 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup36 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup23 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage7 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup24 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup25 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage11 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup37 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup38 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage8 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup22 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage9 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup26 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup27 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage_SpecialReport = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPage10 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup30 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup31 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.helpRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.helpRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbModule = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup29 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage13 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup39 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.documentManager1 = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.tabbedView1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.ribbonPage12 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationButtonDropDownControl = this.appMenu;
            this.ribbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ribbonControl.ApplicationButtonImageOptions.Image")));
            this.ribbonControl.ApplicationButtonText = null;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Images = this.ribbonImageCollection;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.ribbonControl.SearchEditItem,
            this.iExit,
            this.iHelp,
            this.iAbout,
            this.siKullanici,
            this.rgbiSkins,
            this.barButtonItem1,
            this.barEditItem1,
            this.regionBarButtonItem,
            this.operatorBarButtonItem,
            this.otelBarButtonItem4,
            this.tourTypeBarButtonItem,
            this.currencyBarButtonItem,
            this.tourPriceBarButtonItem,
            this.guideTypeBarButtonItem,
            this.languageBarButtonItem,
            this.codeDefaultBarButtonItem,
            this.guideBarButtonItem,
            this.groupsBarButtonItem,
            this.countryBarButtonItem1,
            this.cumstomerBarButtonItem,
            this.barButtonItem15,
            this.barButtonItem2,
            this.barButtonItem3,
            this.komisyonlarBarButtonItem,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem6,
            this.ticketAddBarButtonItem,
            this.barButtonItem7,
            this.hizmetBarButtonItem,
            this.esnafBarButtonItem,
            this.barButtonItem8,
            this.aracTipiBarButtonItem,
            this.aracFirmaBarButtonItem,
            this.soforBarButtonItem,
            this.aracBarButtonItem,
            this.barButtonItem9,
            this.barButtonItem10,
            this.barButtonItem11,
            this.verBarStaticItem,
            this.barButtonItem12,
            this.barButtonItem13,
            this.barButtonItem14,
            this.barButtonItem16,
            this.barButtonItem17,
            this.barButtonItem18,
            this.trkBarButtonItem,
            this.engBarButtonItem,
            this.rusBarButtonItem,
            this.barButtonItem19,
            this.barButtonItem20,
            this.barButtonItem21,
            this.barButtonItem22,
            this.barButtonItem23,
            this.barButtonItem24,
            this.barButtonItem25,
            this.barButtonItem26,
            this.barButtonItem27,
            this.barButtonItem28,
            this.barButtonItem29,
            this.barButtonItem30,
            this.barButtonItem31,
            this.barButtonItem32,
            this.siSunucu,
            this.barButtonItem33,
            this.barButtonItem35,
            this.barButtonItem36,
            this.barButtonItem37,
            this.barButtonItem38,
            this.barButtonItem39,
            this.barButtonItem40,
            this.barButtonItem41,
            this.barButtonItem42,
            this.barButtonItem43,
            this.barButtonItem44,
            this.barButtonItem45,
            this.barButtonItem46,
            this.barButtonItem47,
            this.barButtonItem48,
            this.barButtonItem49,
            this.barButtonItem50,
            this.barButtonItem51,
            this.barButtonItem52,
            this.barButtonItem53,
            this.barButtonItem54,
            this.barButtonItem55,
            this.barButtonItem56,
            this.barButtonItem57,
            this.barButtonItem58,
            this.barButtonItem59,
            this.barButtonItem60,
            this.barButtonItem61,
            this.barButtonItem62,
            this.barButtonItem63,
            this.barButtonItem64,
            this.barButtonItem65,
            this.barButtonItem66,
            this.barButtonItem67,
            this.barButtonItem68,
            this.barButtonItem69,
            this.barButtonItem70,
            this.barSubItem1,
            this.barSubItem2,
            this.barButtonItem71,
            this.barSubItem3,
            this.barButtonItem72,
            this.barButtonItem73,
            this.barButtonItem74,
            this.barButtonItem75,
            this.barButtonItem76,
            this.barSubItem4,
            this.barButtonItem77,
            this.barButtonItem78,
            this.barSubItem5,
            this.barButtonItem79,
            this.barButtonItem80,
            this.barButtonItem81,
            this.barButtonItem82,
            this.barButtonItem83,
            this.barButtonItem84,
            this.barButtonItem85,
            this.barButtonItem87,
            this.barButtonItem88,
            this.barButtonItem89,
            this.barButtonItem90,
            this.barButtonItem91,
            this.barSubItem6,
            this.barButtonItem92,
            this.barButtonItem93,
            this.barButtonItem94,
            this.barButtonItem95,
            this.barButtonItem96,
            this.barButtonItem97,
            this.barButtonItem98,
            this.barButtonItem99,
            this.barButtonItem100,
            this.barButtonItem102,
            this.barButtonItem103,
            this.barButtonItem104,
            this.barButtonItem34,
            this.barButtonItem86,
            this.barButtonItem105,
            this.barButtonItem106,
            this.barButtonItem101,
            this.barButtonItem107,
            this.barButtonItem108,
            this.barButtonItem109,
            this.barButtonItem110,
            this.barButtonItem111,
            this.barButtonItem112,
            this.barButtonItem113,
            this.barButtonItem114,
            this.barButtonItem115,
            this.barButtonItem116,
            this.barButtonItem117,
            this.barSubItem7,
            this.ProductbarButtonItem118,
            this.barButtonItem118,
            this.barButtonItem119,
            this.barButtonItem120,
            this.barButtonItem121,
            this.barButtonItem122,
            this.barButtonItem123,
            this.barButtonItem124,
            this.barButtonItem125,
            this.barButtonItem126,
            this.barButtonItem127,
            this.barButtonItem128,
            this.barButtonItem129,
            this.barButtonItem130,
            this.barButtonItem131,
            this.barButtonItem132,
            this.barButtonItem133,
            this.barButtonItem134,
            this.barButtonItem135,
            this.barButtonItem136,
            this.barButtonItem137,
            this.barButtonItem138,
            this.barButtonItem139,
            this.barButtonItem140,
            this.barButtonItem141,
            this.barButtonItem142,
            this.barButtonItem143,
            this.barButtonItem144,
            this.barButtonItem145,
            this.barButtonItem146,
            this.barButtonItem147,
            this.barButtonItem148,
            this.barButtonItem149,
            this.barButtonItem150,
            this.barButtonItem151,
            this.barButtonItem152,
            this.barButtonItem153,
            this.barButtonItem154,
            this.barButtonItem155,
            this.barEditItem2,
            this.barButtonItem156,
            this.barButtonItem157,
            this.barButtonItem158,
            this.barButtonItem159,
            this.barButtonItem160,
            this.VehicleOperation,
            this.VehicleFuelFiche,
            this.barButtonItem161,
            this.VehicleRentControl,
            this.barButtonItem162,
            this.barButtonItem163,
            this.barButtonItem164,
            this.barSubItem8,
            this.barButtonItem165,
            this.barButtonItem166,
            this.barButtonItem167,
            this.ReservationUnlock,
            this.barButtonItem168,
            this.barButtonItem169,
            this.barButtonItem170,
            this.barButtonItem171,
            this.barButtonItem172,
            this.barButtonItem173,
            this.barButtonItem174,
            this.barButtonItem175,
            this.barButtonItem176,
            this.barButtonItem177,
            this.barButtonItem178,
            this.barButtonItem179,
            this.barButtonItem180,
            this.barButtonItem181,
            this.barButtonItem182,
            this.barButtonItem183,
            this.barButtonItem184,
            this.barButtonItem185,
            this.barButtonItem186,
            this.barButtonItem187,
            this.barButtonItem188,
            this.barButtonItem189,
            this.barButtonItem190,
            this.barButtonItem191,
            this.barButtonItem192,
            this.barButtonGroup1,
            this.barButtonItem193,
            this.barButtonItem194,
            this.barButtonItem195,
            this.barButtonItem196,
            this.barButtonItem197,
            this.barButtonItem198,
            this.barButtonItem199,
            this.barButtonItem200,
            this.barButtonItem201,
            this.barButtonItem202,
            this.barButtonItem203,
            this.barButtonItem204,
            this.barButtonItem205,
            this.barButtonItem206,
            this.barButtonItem207,
            this.barButtonItem208,
            this.barButtonItem209,
            this.barButtonItem210,
            this.barButtonItem211,
            this.barButtonItem212,
            this.barButtonItem213,
            this.barButtonItem214,
            this.barButtonItem215,
            this.barButtonItem216,
            this.barButtonItem217,
            this.barButtonItem218,
            this.barButtonItem219,
            this.barButtonItem220,
            this.barButtonItem221,
            this.barButtonItem222,
            this.barButtonItem223,
            this.barButtonItem224,
            this.barButtonItem225,
            this.barButtonItem226,
            this.barButtonItem227,
            this.barButtonItem228,
            this.barButtonItem229,
            this.barButtonItem230,
            this.barButtonItem231,
            this.barButtonItem232,
            this.barButtonItem233,
            this.barButtonItem234,
            this.barButtonItem235,
            this.barButtonItem236,
            this.barButtonItem237,
            this.barButtonItem238,
            this.barButtonItem240,
            this.barButtonItem239,
            this.barButtonItem241,
            this.barButtonItem242,
            this.des,
            this.barButtonItem243});
            this.ribbonControl.LargeImages = this.ribbonImageCollectionLarge;
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ribbonControl.MaxItemId = 390;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.PageHeaderItemLinks.Add(this.iAbout);
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.homeRibbonPage,
            this.ribbonPage1,
            this.ribbonPage2,
            this.ribbonPage4,
            this.ribbonPage5,
            this.ribbonPage3,
            this.ribbonPage6,
            this.ribbonPage7,
            this.ribbonPage11,
            this.ribbonPage8,
            this.ribbonPage9,
            this.ribbonPage_SpecialReport,
            this.ribbonPage10,
            this.helpRibbonPage,
            this.rbModule,
            this.ribbonPage13});
            this.ribbonControl.QuickToolbarItemLinks.Add(this.iHelp);
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemHyperLinkEdit2,
            this.repositoryItemHyperLinkEdit3});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2007;
            this.ribbonControl.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl.Size = new System.Drawing.Size(1458, 161);
            this.ribbonControl.StatusBar = this.ribbonStatusBar;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Above;
            this.ribbonControl.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this.ribbonControl_ShowCustomizationMenu);
            // 
            // appMenu
            // 
            this.appMenu.ItemLinks.Add(this.iExit);
            this.appMenu.ItemLinks.Add(this.barButtonItem114);
            this.appMenu.Name = "appMenu";
            this.appMenu.Ribbon = this.ribbonControl;
            this.appMenu.ShowRightPane = true;
            // 
            // iExit
            // 
            this.iExit.Caption = "Çıkış";
            this.iExit.Id = 20;
            this.iExit.ImageOptions.ImageIndex = 126;
            this.iExit.ImageOptions.LargeImageIndex = 56;
            this.iExit.Name = "iExit";
            this.iExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExit_ItemClick);
            // 
            // barButtonItem114
            // 
            this.barButtonItem114.Caption = "Logout";
            this.barButtonItem114.Hint = "Ctrl + L";
            this.barButtonItem114.Id = 225;
            this.barButtonItem114.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L));
            this.barButtonItem114.Name = "barButtonItem114";
            this.barButtonItem114.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem114_ItemClick);
            // 
            // ribbonImageCollection
            // 
            this.ribbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollection.ImageStream")));
            this.ribbonImageCollection.Images.SetKeyName(0, "Ribbon_New_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(1, "Ribbon_Open_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(2, "Ribbon_Close_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(3, "Ribbon_Find_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(4, "Ribbon_Save_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(5, "Ribbon_SaveAs_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(6, "Ribbon_Exit_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(7, "Ribbon_Content_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(8, "Ribbon_Info_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(9, "Ribbon_Bold_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(10, "Ribbon_Italic_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(11, "Ribbon_Underline_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(12, "Ribbon_AlignLeft_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(13, "Ribbon_AlignCenter_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(14, "Ribbon_AlignRight_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(15, "flag_blue.png");
            this.ribbonImageCollection.Images.SetKeyName(16, "color_wheel.png");
            this.ribbonImageCollection.Images.SetKeyName(17, "ruby.png");
            this.ribbonImageCollection.Images.SetKeyName(18, "asterisk_orange.png");
            this.ribbonImageCollection.Images.SetKeyName(19, "color_swatch.png");
            this.ribbonImageCollection.Images.SetKeyName(20, "money_euro.png");
            this.ribbonImageCollection.Images.SetKeyName(21, "money_dollar.png");
            this.ribbonImageCollection.Images.SetKeyName(22, "money.png");
            this.ribbonImageCollection.Images.SetKeyName(23, "user_comment.png");
            this.ribbonImageCollection.Images.SetKeyName(24, "emoticon_tongue.png");
            this.ribbonImageCollection.Images.SetKeyName(25, "rosette.png");
            this.ribbonImageCollection.Images.SetKeyName(26, "textfield_key.png");
            this.ribbonImageCollection.Images.SetKeyName(27, "layers.png");
            this.ribbonImageCollection.Images.SetKeyName(28, "vcard.png");
            this.ribbonImageCollection.Images.SetKeyName(29, "flag-turkey.png");
            this.ribbonImageCollection.Images.SetKeyName(30, "pill.png");
            this.ribbonImageCollection.Images.SetKeyName(31, "database_key.png");
            this.ribbonImageCollection.Images.SetKeyName(32, "page_white_code_red.png");
            this.ribbonImageCollection.Images.SetKeyName(33, "coins.png");
            this.ribbonImageCollection.Images.SetKeyName(34, "24-settings-silver.png");
            this.ribbonImageCollection.Images.SetKeyName(35, "home-16.png");
            this.ribbonImageCollection.Images.SetKeyName(36, "help.png");
            this.ribbonImageCollection.Images.SetKeyName(37, "car.png");
            this.ribbonImageCollection.Images.SetKeyName(38, "brick.png");
            this.ribbonImageCollection.Images.SetKeyName(39, "attach.png");
            this.ribbonImageCollection.Images.SetKeyName(40, "bricks.png");
            this.ribbonImageCollection.Images.SetKeyName(41, "cup.png");
            this.ribbonImageCollection.Images.SetKeyName(42, "house.png");
            this.ribbonImageCollection.Images.SetKeyName(43, "shopping-cart.gif");
            this.ribbonImageCollection.Images.SetKeyName(44, "lorry.png");
            this.ribbonImageCollection.Images.SetKeyName(45, "lorry_flatbed.png");
            this.ribbonImageCollection.Images.SetKeyName(46, "helmet.ico");
            this.ribbonImageCollection.Images.SetKeyName(47, "chart_organisation.png");
            this.ribbonImageCollection.Images.SetKeyName(48, "script.png");
            this.ribbonImageCollection.Images.SetKeyName(49, "24-tools.png");
            this.ribbonImageCollection.Images.SetKeyName(50, "calculator.png");
            this.ribbonImageCollection.Images.SetKeyName(51, "money.png");
            this.ribbonImageCollection.Images.SetKeyName(52, "money_bag_24.tif");
            this.ribbonImageCollection.Images.SetKeyName(53, "EMOTICON MONEY.png");
            this.ribbonImageCollection.Images.SetKeyName(54, "Money2.png");
            this.ribbonImageCollection.Images.SetKeyName(55, "zoom.png");
            this.ribbonImageCollection.Images.SetKeyName(56, "map.png");
            this.ribbonImageCollection.Images.SetKeyName(57, "arrow_out.png");
            this.ribbonImageCollection.Images.SetKeyName(58, "database.gif");
            this.ribbonImageCollection.Images.SetKeyName(59, "tr.gif");
            this.ribbonImageCollection.Images.SetKeyName(60, "uk.gif");
            this.ribbonImageCollection.Images.SetKeyName(61, "ru.gif");
            this.ribbonImageCollection.Images.SetKeyName(62, "room.ico");
            this.ribbonImageCollection.Images.SetKeyName(63, "book_open.png");
            this.ribbonImageCollection.Images.SetKeyName(64, "rainbow.png");
            this.ribbonImageCollection.Images.SetKeyName(65, "star.png");
            this.ribbonImageCollection.Images.SetKeyName(66, "building.png");
            this.ribbonImageCollection.Images.SetKeyName(67, "book_edit.png");
            this.ribbonImageCollection.Images.SetKeyName(68, "cart_edit.png");
            this.ribbonImageCollection.Images.SetKeyName(69, "sunny.png");
            this.ribbonImageCollection.Images.SetKeyName(70, "table_multiple.png");
            this.ribbonImageCollection.Images.SetKeyName(71, "text_list_bullets.png");
            this.ribbonImageCollection.Images.SetKeyName(72, "search-16.png");
            this.ribbonImageCollection.Images.SetKeyName(73, "group.png");
            this.ribbonImageCollection.Images.SetKeyName(74, "bed_icon_blue.gif");
            this.ribbonImageCollection.Images.SetKeyName(75, "shape_group.png");
            this.ribbonImageCollection.Images.SetKeyName(76, "24-tag-manager.png");
            this.ribbonImageCollection.Images.SetKeyName(77, "monitor.png");
            this.ribbonImageCollection.Images.SetKeyName(78, "user_go.png");
            this.ribbonImageCollection.Images.SetKeyName(79, "calendar.gif");
            this.ribbonImageCollection.Images.SetKeyName(80, "calculator_link.png");
            this.ribbonImageCollection.Images.SetKeyName(81, "Stop.png");
            this.ribbonImageCollection.Images.SetKeyName(82, "1377961504_Task_list.png");
            this.ribbonImageCollection.Images.SetKeyName(83, "0.png");
            this.ribbonImageCollection.Images.SetKeyName(84, "1.png");
            this.ribbonImageCollection.Images.SetKeyName(85, "2.png");
            this.ribbonImageCollection.Images.SetKeyName(86, "3.png");
            this.ribbonImageCollection.Images.SetKeyName(87, "4.png");
            this.ribbonImageCollection.Images.SetKeyName(88, "5.png");
            this.ribbonImageCollection.Images.SetKeyName(89, "6.png");
            this.ribbonImageCollection.Images.SetKeyName(90, "7.png");
            this.ribbonImageCollection.Images.SetKeyName(91, "8.png");
            this.ribbonImageCollection.Images.SetKeyName(92, "9.png");
            this.ribbonImageCollection.Images.SetKeyName(93, "Alarme.png");
            this.ribbonImageCollection.Images.SetKeyName(94, "Ampersand.png");
            this.ribbonImageCollection.Images.SetKeyName(95, "Application.png");
            this.ribbonImageCollection.Images.SetKeyName(96, "Applications.png");
            this.ribbonImageCollection.Images.SetKeyName(97, "Arrow1 Down.png");
            this.ribbonImageCollection.Images.SetKeyName(98, "Arrow1 DownLeft.png");
            this.ribbonImageCollection.Images.SetKeyName(99, "Arrow1 DownRight.png");
            this.ribbonImageCollection.Images.SetKeyName(100, "Arrow1 Left.png");
            this.ribbonImageCollection.Images.SetKeyName(101, "Arrow1 Right.png");
            this.ribbonImageCollection.Images.SetKeyName(102, "Arrow1 Up.png");
            this.ribbonImageCollection.Images.SetKeyName(103, "Arrow1 UpLeft.png");
            this.ribbonImageCollection.Images.SetKeyName(104, "Arrow1 UpRight.png");
            this.ribbonImageCollection.Images.SetKeyName(105, "Arrow2 Down.png");
            this.ribbonImageCollection.Images.SetKeyName(106, "Arrow2 DownLeft.png");
            this.ribbonImageCollection.Images.SetKeyName(107, "Arrow2 DownRight.png");
            this.ribbonImageCollection.Images.SetKeyName(108, "Arrow2 Left.png");
            this.ribbonImageCollection.Images.SetKeyName(109, "Arrow2 Right.png");
            this.ribbonImageCollection.Images.SetKeyName(110, "Arrow2 Up.png");
            this.ribbonImageCollection.Images.SetKeyName(111, "Arrow2 UpLeft.png");
            this.ribbonImageCollection.Images.SetKeyName(112, "Arrow2 UpRight.png");
            this.ribbonImageCollection.Images.SetKeyName(113, "Arrow3 Down.png");
            this.ribbonImageCollection.Images.SetKeyName(114, "Arrow3 Left.png");
            this.ribbonImageCollection.Images.SetKeyName(115, "Arrow3 Right.png");
            this.ribbonImageCollection.Images.SetKeyName(116, "Arrow3 Up.png");
            this.ribbonImageCollection.Images.SetKeyName(117, "Attach.png");
            this.ribbonImageCollection.Images.SetKeyName(118, "Audio Message.png");
            this.ribbonImageCollection.Images.SetKeyName(119, "Back Top.png");
            this.ribbonImageCollection.Images.SetKeyName(120, "Back.png");
            this.ribbonImageCollection.Images.SetKeyName(121, "Bubble 1.png");
            this.ribbonImageCollection.Images.SetKeyName(122, "Bubble 3.png");
            this.ribbonImageCollection.Images.SetKeyName(123, "Burn.png");
            this.ribbonImageCollection.Images.SetKeyName(124, "Calc.png");
            this.ribbonImageCollection.Images.SetKeyName(125, "Calendar.png");
            this.ribbonImageCollection.Images.SetKeyName(126, "Cancel.png");
            this.ribbonImageCollection.Images.SetKeyName(127, "Car.png");
            this.ribbonImageCollection.Images.SetKeyName(128, "Card1.png");
            this.ribbonImageCollection.Images.SetKeyName(129, "Card2.png");
            this.ribbonImageCollection.Images.SetKeyName(130, "Card3.png");
            this.ribbonImageCollection.Images.SetKeyName(131, "Card4.png");
            this.ribbonImageCollection.Images.SetKeyName(132, "Cart.png");
            this.ribbonImageCollection.Images.SetKeyName(133, "Cart2.png");
            this.ribbonImageCollection.Images.SetKeyName(134, "Cd.png");
            this.ribbonImageCollection.Images.SetKeyName(135, "Cd2.png");
            this.ribbonImageCollection.Images.SetKeyName(136, "Clipboard Copy.png");
            this.ribbonImageCollection.Images.SetKeyName(137, "Clipboard Cut.png");
            this.ribbonImageCollection.Images.SetKeyName(138, "Clipboard Paste.png");
            this.ribbonImageCollection.Images.SetKeyName(139, "Clock.png");
            this.ribbonImageCollection.Images.SetKeyName(140, "Computer.png");
            this.ribbonImageCollection.Images.SetKeyName(141, "Contact.png");
            this.ribbonImageCollection.Images.SetKeyName(142, "Copyright.png");
            this.ribbonImageCollection.Images.SetKeyName(143, "Cube.png");
            this.ribbonImageCollection.Images.SetKeyName(144, "Currency Dollar.png");
            this.ribbonImageCollection.Images.SetKeyName(145, "Currency Euro.png");
            this.ribbonImageCollection.Images.SetKeyName(146, "Currency Pound.png");
            this.ribbonImageCollection.Images.SetKeyName(147, "Database.png");
            this.ribbonImageCollection.Images.SetKeyName(148, "Direction Diag1.png");
            this.ribbonImageCollection.Images.SetKeyName(149, "Direction Diag2.png");
            this.ribbonImageCollection.Images.SetKeyName(150, "Direction Horz.png");
            this.ribbonImageCollection.Images.SetKeyName(151, "Direction Vert.png");
            this.ribbonImageCollection.Images.SetKeyName(152, "Directions.png");
            this.ribbonImageCollection.Images.SetKeyName(153, "Discuss.png");
            this.ribbonImageCollection.Images.SetKeyName(154, "Document New.png");
            this.ribbonImageCollection.Images.SetKeyName(155, "Document.png");
            this.ribbonImageCollection.Images.SetKeyName(156, "Document2.png");
            this.ribbonImageCollection.Images.SetKeyName(157, "Dots Down.png");
            this.ribbonImageCollection.Images.SetKeyName(158, "Dots Up.png");
            this.ribbonImageCollection.Images.SetKeyName(159, "Dots.png");
            this.ribbonImageCollection.Images.SetKeyName(160, "Download.png");
            this.ribbonImageCollection.Images.SetKeyName(161, "Email.png");
            this.ribbonImageCollection.Images.SetKeyName(162, "Exclamation.png");
            this.ribbonImageCollection.Images.SetKeyName(163, "Fbook.png");
            this.ribbonImageCollection.Images.SetKeyName(164, "Flag.png");
            this.ribbonImageCollection.Images.SetKeyName(165, "Folder.png");
            this.ribbonImageCollection.Images.SetKeyName(166, "Folder2.png");
            this.ribbonImageCollection.Images.SetKeyName(167, "Folder3.png");
            this.ribbonImageCollection.Images.SetKeyName(168, "Footprint.png");
            this.ribbonImageCollection.Images.SetKeyName(169, "Forbidden.png");
            this.ribbonImageCollection.Images.SetKeyName(170, "Full Screen.png");
            this.ribbonImageCollection.Images.SetKeyName(171, "Full Size.png");
            this.ribbonImageCollection.Images.SetKeyName(172, "Game.png");
            this.ribbonImageCollection.Images.SetKeyName(173, "Gear.png");
            this.ribbonImageCollection.Images.SetKeyName(174, "Globe.png");
            this.ribbonImageCollection.Images.SetKeyName(175, "Go In.png");
            this.ribbonImageCollection.Images.SetKeyName(176, "Go Out.png");
            this.ribbonImageCollection.Images.SetKeyName(177, "Graph.png");
            this.ribbonImageCollection.Images.SetKeyName(178, "Hand.png");
            this.ribbonImageCollection.Images.SetKeyName(179, "Hdd Network.png");
            this.ribbonImageCollection.Images.SetKeyName(180, "Hdd.png");
            this.ribbonImageCollection.Images.SetKeyName(181, "Health.png");
            this.ribbonImageCollection.Images.SetKeyName(182, "Heart.png");
            this.ribbonImageCollection.Images.SetKeyName(183, "Home.png");
            this.ribbonImageCollection.Images.SetKeyName(184, "Home2.png");
            this.ribbonImageCollection.Images.SetKeyName(185, "Info.png");
            this.ribbonImageCollection.Images.SetKeyName(186, "Info2.png");
            this.ribbonImageCollection.Images.SetKeyName(187, "Ipod.png");
            this.ribbonImageCollection.Images.SetKeyName(188, "Key.png");
            this.ribbonImageCollection.Images.SetKeyName(189, "Light.png");
            this.ribbonImageCollection.Images.SetKeyName(190, "Link.png");
            this.ribbonImageCollection.Images.SetKeyName(191, "Lock Open.png");
            this.ribbonImageCollection.Images.SetKeyName(192, "Lock.png");
            this.ribbonImageCollection.Images.SetKeyName(193, "Loop.png");
            this.ribbonImageCollection.Images.SetKeyName(194, "Luggage.png");
            this.ribbonImageCollection.Images.SetKeyName(195, "Mail.png");
            this.ribbonImageCollection.Images.SetKeyName(196, "Man.png");
            this.ribbonImageCollection.Images.SetKeyName(197, "Microphone.png");
            this.ribbonImageCollection.Images.SetKeyName(198, "Minus.png");
            this.ribbonImageCollection.Images.SetKeyName(199, "Mobile.png");
            this.ribbonImageCollection.Images.SetKeyName(200, "Mouse.png");
            this.ribbonImageCollection.Images.SetKeyName(201, "Movie.png");
            this.ribbonImageCollection.Images.SetKeyName(202, "Music.png");
            this.ribbonImageCollection.Images.SetKeyName(203, "Music2.png");
            this.ribbonImageCollection.Images.SetKeyName(204, "Nuke.png");
            this.ribbonImageCollection.Images.SetKeyName(205, "Ok.png");
            this.ribbonImageCollection.Images.SetKeyName(206, "Paragraph.png");
            this.ribbonImageCollection.Images.SetKeyName(207, "Percent.png");
            this.ribbonImageCollection.Images.SetKeyName(208, "Phone.png");
            this.ribbonImageCollection.Images.SetKeyName(209, "Photo.png");
            this.ribbonImageCollection.Images.SetKeyName(210, "Picture.png");
            this.ribbonImageCollection.Images.SetKeyName(211, "Player Eject.png");
            this.ribbonImageCollection.Images.SetKeyName(212, "Player FastFwd.png");
            this.ribbonImageCollection.Images.SetKeyName(213, "Player FastRev.png");
            this.ribbonImageCollection.Images.SetKeyName(214, "Player Next.png");
            this.ribbonImageCollection.Images.SetKeyName(215, "Player Pause.png");
            this.ribbonImageCollection.Images.SetKeyName(216, "Player Play.png");
            this.ribbonImageCollection.Images.SetKeyName(217, "Player Previous.png");
            this.ribbonImageCollection.Images.SetKeyName(218, "Player Record.png");
            this.ribbonImageCollection.Images.SetKeyName(219, "Player Stop.png");
            this.ribbonImageCollection.Images.SetKeyName(220, "Plus.png");
            this.ribbonImageCollection.Images.SetKeyName(221, "Podcast.png");
            this.ribbonImageCollection.Images.SetKeyName(222, "Pointer.png");
            this.ribbonImageCollection.Images.SetKeyName(223, "Poll.png");
            this.ribbonImageCollection.Images.SetKeyName(224, "Printer.png");
            this.ribbonImageCollection.Images.SetKeyName(225, "Puzzle.png");
            this.ribbonImageCollection.Images.SetKeyName(226, "Question.png");
            this.ribbonImageCollection.Images.SetKeyName(227, "Reduced Size.png");
            this.ribbonImageCollection.Images.SetKeyName(228, "Refresh.png");
            this.ribbonImageCollection.Images.SetKeyName(229, "Rss 1.png");
            this.ribbonImageCollection.Images.SetKeyName(230, "Rss 2.png");
            this.ribbonImageCollection.Images.SetKeyName(231, "Save.png");
            this.ribbonImageCollection.Images.SetKeyName(232, "Screen.png");
            this.ribbonImageCollection.Images.SetKeyName(233, "Search.png");
            this.ribbonImageCollection.Images.SetKeyName(234, "Security.png");
            this.ribbonImageCollection.Images.SetKeyName(235, "Sitemap.png");
            this.ribbonImageCollection.Images.SetKeyName(236, "Size Diag1.png");
            this.ribbonImageCollection.Images.SetKeyName(237, "Size Diag2.png");
            this.ribbonImageCollection.Images.SetKeyName(238, "Size Horz.png");
            this.ribbonImageCollection.Images.SetKeyName(239, "Size Vert.png");
            this.ribbonImageCollection.Images.SetKeyName(240, "Sleep.png");
            this.ribbonImageCollection.Images.SetKeyName(241, "Smiley1.png");
            this.ribbonImageCollection.Images.SetKeyName(242, "Smiley2.png");
            this.ribbonImageCollection.Images.SetKeyName(243, "Smiley3.png");
            this.ribbonImageCollection.Images.SetKeyName(244, "Sound Minus.png");
            this.ribbonImageCollection.Images.SetKeyName(245, "Sound Off.png");
            this.ribbonImageCollection.Images.SetKeyName(246, "Sound On.png");
            this.ribbonImageCollection.Images.SetKeyName(247, "Sound Plus.png");
            this.ribbonImageCollection.Images.SetKeyName(248, "Standby.png");
            this.ribbonImageCollection.Images.SetKeyName(249, "Star.png");
            this.ribbonImageCollection.Images.SetKeyName(250, "Start.png");
            this.ribbonImageCollection.Images.SetKeyName(251, "Stats 3.png");
            this.ribbonImageCollection.Images.SetKeyName(252, "Stats.png");
            this.ribbonImageCollection.Images.SetKeyName(253, "Stats2.png");
            this.ribbonImageCollection.Images.SetKeyName(254, "Table.png");
            this.ribbonImageCollection.Images.SetKeyName(255, "Tag.png");
            this.ribbonImageCollection.Images.SetKeyName(256, "Target.png");
            this.ribbonImageCollection.Images.SetKeyName(257, "Text Large.png");
            this.ribbonImageCollection.Images.SetKeyName(258, "Text Meduim.png");
            this.ribbonImageCollection.Images.SetKeyName(259, "Text Minus.png");
            this.ribbonImageCollection.Images.SetKeyName(260, "Text Plus.png");
            this.ribbonImageCollection.Images.SetKeyName(261, "Text Small.png");
            this.ribbonImageCollection.Images.SetKeyName(262, "Thumb Down.png");
            this.ribbonImageCollection.Images.SetKeyName(263, "Thumb Up.png");
            this.ribbonImageCollection.Images.SetKeyName(264, "Tool.png");
            this.ribbonImageCollection.Images.SetKeyName(265, "Trackback.png");
            this.ribbonImageCollection.Images.SetKeyName(266, "Trash.png");
            this.ribbonImageCollection.Images.SetKeyName(267, "Travel.png");
            this.ribbonImageCollection.Images.SetKeyName(268, "Tree.png");
            this.ribbonImageCollection.Images.SetKeyName(269, "TV.png");
            this.ribbonImageCollection.Images.SetKeyName(270, "User.png");
            this.ribbonImageCollection.Images.SetKeyName(271, "Video.png");
            this.ribbonImageCollection.Images.SetKeyName(272, "Wait.png");
            this.ribbonImageCollection.Images.SetKeyName(273, "Warning.png");
            this.ribbonImageCollection.Images.SetKeyName(274, "Weather Cloud.png");
            this.ribbonImageCollection.Images.SetKeyName(275, "Weather Could Sun.png");
            this.ribbonImageCollection.Images.SetKeyName(276, "Weather Rain.png");
            this.ribbonImageCollection.Images.SetKeyName(277, "Weather Snow.png");
            this.ribbonImageCollection.Images.SetKeyName(278, "Weather Sun.png");
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
        #endregion
    }
}
