/*
 * Prepares the transfer vehicle form when it opens, using the form's fields, the transfer lines in
 * TransferInfoList and the shared lists on BelteTixMain. In TopluDuzeltme mode it first hides the
 * per-vehicle controls, then fills the passenger totals and the capacity range of the current
 * vehicle type. When Ekle is false it sets up a single vehicle: a new one gets a meeting time,
 * vehicle type, meeting place, route, task type and colour, and an edited one is reloaded through
 * rClient. When Ekle is true it binds araclist instead. The PropertyChanged handler is attached
 * only after these defaults are written, so later user edits mark a stored vehicle Changed.
 * Permission and parameter checks then hide the price controls or disable the sign text.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Integrations;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TransferVehicleEdit : XtraForm
    {
        /// <summary>
        /// Nothing is returned; the results land in oTourVehicle, in the binding sources and in
        /// control properties. The branches depend on islem, yon, Ekle and TopluDuzeltme, which are
        /// read here but not set.
        /// </summary>
        private void TransferVehicleEdit_Load(object sender, EventArgs e)
        {
            // Only visibility changes here; the rest of the load still runs and fills these hidden
            // controls.
            if (TopluDuzeltme)
            {
                this.Text = BelteTixMain.kelimeKontrol(this.Name, "Toplu Değişiklik Formu", false).ToUpper();
                gridLookUpEdit1.Visible = false;
                labelControl12.Visible = false;
                labelControl36.Visible = false;
                labelControl37.Visible = false;
                labelControl38.Visible = false;
                labelControl14.Visible = false;
                labelControl15.Visible = false;
                labelControl17.Visible = false;
                yetpinEdit.Visible = false;
                cocspinEdit1.Visible = false;
                bebspinEdit2.Visible = false;
                TopspinEdit1.Visible = false;
                kapSprin.Visible = false;
                spinEdit2.Visible = false;
                spinEdit1.Visible = false;
                txtspinEdit2.Visible = false;
                checkEdit1.Visible = false;
            }
            FormExtensions.localize(this, false, this.Name);
            // A null cost list becomes an empty one, and an existing list is kept as it is.
            if (oTourVehicle.TourVehicleCosts == null)
                oTourVehicle.TourVehicleCosts = new List<TourVehicleCost>();
            // The totals add up every transfer line. TopspinEdit1 counts adults and children but
            // not babies, so lines of (2 adults, 1 child, 1 baby) and (3, 0, 0) show 5, 1, 1 and a
            // total of 6.
            yetpinEdit.EditValue = TransferInfoList.Sum(p => p.Adult);
            cocspinEdit1.EditValue = TransferInfoList.Sum(p => p.Child);
            bebspinEdit2.EditValue = TransferInfoList.Sum(p => p.Baby);
            TopspinEdit1.EditValue = TransferInfoList.Sum(p => p.Adult + p.Child);
            int? nullable1;
            // A VehicleType of null or 0 both mean no type, and both capacity boxes show "0".
            // Otherwise the type is looked up by RecId, and its minimum and maximum capacity are
            // stored as strings.
            if (oTourVehicle.VehicleType.GetValueOrDefault() == 0)
            {
                kapSprin.EditValue = "0";
                spinEdit2.EditValue = "0";
            }
            else
            {
                VehicleType vehicleType = BelteTixMain.VehicleTypeList.Where(p => p.RecId == oTourVehicle.VehicleType.GetValueOrDefault()).FirstOrDefault();
                kapSprin.EditValue = vehicleType.MinCapacity.ToString();
                spinEdit2.EditValue = vehicleType.MaxCapacity.ToString();
            }
            // Tab headers are hidden, so only the code chooses the page: 0 for a single vehicle
            // and 1 for the Ekle list.
            xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            if (!Ekle)
            {
                xtraTabControl1.SelectedTabPageIndex = 0;
                // Defaults for a vehicle that has not been saved yet.
                if (islem == islemTipi.Yeni)
                {
                    oTourVehicle.State = State.New;
                    // The UETDS flag is set to true only when no UETDS user is configured;
                    // otherwise the value on the vehicle is left unchanged.
                    if (string.IsNullOrEmpty(BelteTixMain.RenlatorParamater.UETDSUser))
                        oTourVehicle.UETDSDontSend = new bool?(true);
                    oTourVehicle.MeetingTime = meetingTime;
                    tourVehicleBindingSource.DataSource = oTourVehicle;
                    // Only types flagged UseAtOperation can be chosen automatically further down.
                    List<VehicleType> operationVehicleTypes = BelteTixMain.VehicleTypeList.Where(c => c.UseAtOperation).ToList();
                    // yon is copied into an int?. A null yon stays null, so the test below passes
                    // only when yon has a value and that value is 0; GetValueOrDefault alone would
                    // also let null through.
                    byte? direction = yon;
                    int? nullable3;
                    if (!direction.HasValue)
                    {
                        nullable1 = new int?();
                        nullable3 = nullable1;
                    }
                    else
                        nullable3 = direction.HasValue ? new int?((int)direction.GetValueOrDefault()) : new int?();
                    nullable1 = nullable3;
                    if ((nullable1.GetValueOrDefault() == 0 ? (nullable1.HasValue ? 1 : 0) : 0) != 0)
                    {
                        DateTime meetingTimeParameter = Convert.ToDateTime(BelteTixMain.RenlatorParamater.MeetingTime);
                        // A date of 1900-01-01 marks a missing time. It stays in place when there
                        // are no transfer lines.
                        DateTime flightTime = new DateTime(1900, 1, 1);
                        if (TransferInfoList.Count > 0)
                            flightTime = Convert.ToDateTime(TransferInfoList.LastOrDefault().FlightTime);
                        // The meeting time is moved only when the flight time and the MeetingTime
                        // parameter both differ from the exact 1900-01-01 00:00 marker.
                        if (flightTime != new DateTime(1900, 1, 1, 0, 0, 0) && meetingTimeParameter != new DateTime(1900, 1, 1, 0, 0, 0))
                        {
                            // A flight time that still carries year 1900 holds only a time of day,
                            // so it is placed on the calendar day of the meeting time set just
                            // above before the offset is applied.
                            if (Convert.ToDateTime(flightTime).Year == 1900)
                                flightTime = new DateTime(Convert.ToDateTime(oTourVehicle.MeetingTime).Year, Convert.ToDateTime(oTourVehicle.MeetingTime).Month, Convert.ToDateTime(oTourVehicle.MeetingTime).Day, Convert.ToDateTime(flightTime).Hour, Convert.ToDateTime(flightTime).Minute, Convert.ToDateTime(flightTime).Second);
                            // The hour and minute parts of the MeetingTime parameter are
                            // subtracted. A 14:30 flight with a parameter of 01:45 gives
                            // a meeting time of 12:45.
                            oTourVehicle.MeetingTime = new DateTime?(flightTime.AddMinutes((double)((meetingTimeParameter.Hour * 60 + meetingTimeParameter.Minute) * -1)));
                        }
                    }
                    if (operationVehicleTypes != null)
                    {
                        nullable1 = oTourVehicle.VehicleType;
                        // A type is picked only when none is set, eligible types exist and Adult +
                        // Child is positive. The first type whose range holds that count wins:
                        // with 5 adults and 2 children (7), types 1–4 and 5–8 give the second one.
                        // If no range fits, the type stays 0 and the boxes keep "0". This uses the
                        // Adult and Child fields, not the sums shown above.
                        if (nullable1.GetValueOrDefault() == 0 && operationVehicleTypes.Count > 0 && Adult + Child > 0)
                        {
                            VehicleType vehicleType = operationVehicleTypes.Where(p => p.MinCapacity <= Adult + Child && p.MaxCapacity >= Adult + Child).FirstOrDefault();
                            if (vehicleType != null)
                            {
                                oTourVehicle.VehicleType = new int?(vehicleType.RecId);
                                kapSprin.EditValue = vehicleType.MinCapacity.ToString();
                                spinEdit2.EditValue = vehicleType.MaxCapacity.ToString();
                            }
                        }
                    }
                    // The flight's meeting place is copied only when it is positive; otherwise the
                    // vehicle keeps its current MeetingPlaceId.
                    if (FlightId.GetValueOrDefault() > 0)
                    {
                        Flight flight = BelteTixMain.FlightList.Where(c => c.RecId == FlightId.GetValueOrDefault()).FirstOrDefault();
                        if (flight != null)
                        {
                            nullable1 = flight.MeetingPlaceId;
                            if ((nullable1.GetValueOrDefault() > 0 ? (nullable1.HasValue ? 1 : 0) : 0) != 0)
                                oTourVehicle.MeetingPlaceId = flight.MeetingPlaceId;
                        }
                    }
                    direction = yon;
                    int? nullable4;
                    if (!direction.HasValue)
                    {
                        nullable3 = new int?();
                        nullable4 = nullable3;
                    }
                    else
                        nullable4 = direction.HasValue ? new int?((int)direction.GetValueOrDefault()) : new int?();
                    nullable1 = nullable4;
                    // For yon 0, the hotel comes from the transfer line with the highest
                    // ArrivalNummer, and its ArrRouteId is used if positive. TaskType becomes 2
                    // even when no line or hotel is found.
                    if ((nullable1.GetValueOrDefault() == 0 ? (nullable1.HasValue ? 1 : 0) : 0) != 0)
                    {
                        TransferInfo transferInfo = TransferInfoList.OrderBy(c => c.ArrivalNummer).ToList().LastOrDefault();
                        if (transferInfo != null)
                        {
                            Hotel hotel = BelteTixMain.hotelList.Where(c => c.RecId == transferInfo.HotelId.GetValueOrDefault()).FirstOrDefault();
                            if (hotel != null)
                            {
                                nullable1 = hotel.ArrRouteId;
                                if ((nullable1.GetValueOrDefault() > 0 ? (nullable1.HasValue ? 1 : 0) : 0) != 0)
                                    oTourVehicle.RouteId = hotel.ArrRouteId;
                            }
                        }
                        oTourVehicle.TaskType = 2;
                    }
                    direction = yon;
                    int? nullable5;
                    if (!direction.HasValue)
                    {
                        nullable3 = new int?();
                        nullable5 = nullable3;
                    }
                    else
                        nullable5 = direction.HasValue ? new int?((int)direction.GetValueOrDefault()) : new int?();
                    nullable1 = nullable5;
                    // For yon 1, the hotel comes from the line with the highest LineNummer, and
                    // its DepRouteId is used if positive. TaskType becomes 4 either way.
                    if ((nullable1.GetValueOrDefault() == 1 ? (nullable1.HasValue ? 1 : 0) : 0) != 0)
                    {
                        TransferInfo transferInfo = TransferInfoList.OrderBy(c => c.LineNummer).ToList().LastOrDefault();
                        if (transferInfo != null)
                        {
                            Hotel hotel = BelteTixMain.hotelList.Where(c => c.RecId == transferInfo.HotelId.GetValueOrDefault()).FirstOrDefault();
                            if (hotel != null)
                            {
                                nullable1 = hotel.DepRouteId;
                                if ((nullable1.GetValueOrDefault() > 0 ? (nullable1.HasValue ? 1 : 0) : 0) != 0)
                                    oTourVehicle.RouteId = hotel.DepRouteId;
                            }
                        }
                        oTourVehicle.TaskType = 4;
                    }
                    // Route planning runs only when at least one planning row has a positive
                    // StartRegion. A match here overwrites the hotel route chosen above. Any
                    // exception inside the try is caught and ignored, so RouteId keeps whatever
                    // value it had by then.
                    if (BelteTixMain.RoutePlanningList.Any(p =>
                    {
                        int? startRegion = p.StartRegion;
                        return (startRegion.GetValueOrDefault() > 0 ? (startRegion.HasValue ? 1 : 0) : 0) != 0;
                    }))
                    {
                        try
                        {
                            direction = yon;
                            if (!direction.HasValue)
                            {
                                nullable1 = new int?();
                                nullable3 = nullable1;
                            }
                            else
                                nullable3 = direction.HasValue ? new int?((int)direction.GetValueOrDefault()) : new int?();
                            nullable1 = nullable3;
                            // For yon 0 the route runs from the flight's ToId region to the
                            // TransferRegion of the hotel on the highest-ArrivalNummer line. The
                            // else branch covers every other yon, including null. There the route
                            // runs from the TransferRegion of the hotel on the lowest-LineNummer
                            // line to the flight's FromId region.
                            if ((nullable1.GetValueOrDefault() == 0 ? (nullable1.HasValue ? 1 : 0) : 0) != 0)
                            {
                                // The flight comes from the first line that has a FlightId. If no
                                // line has one, FirstOrDefault gives 0 and the steps below are
                                // skipped.
                                int flightId = TransferInfoList.Where(p => p.FlightId.HasValue).Select(s => s.FlightId.GetValueOrDefault()).FirstOrDefault();
                                if (flightId > 0)
                                {
                                    int startRegionId = BelteTixMain.FlightList.Where(p => p.RecId == flightId).Select(s => s.ToId.GetValueOrDefault()).FirstOrDefault();
                                    if (startRegionId > 0)
                                    {
                                        int hotelId = TransferInfoList.OrderBy(p => p.ArrivalNummer).Select(s => s.HotelId.GetValueOrDefault()).LastOrDefault();
                                        if (hotelId > 0)
                                        {
                                            Hotel hotel = BelteTixMain.hotelList.Where(p => p.RecId == hotelId).FirstOrDefault();
                                            RoutePlanning routePlanning = BelteTixMain.RoutePlanningList.Where(p =>
                                            {
                                                int? startRegion = p.StartRegion;
                                                // A row matches only when both regions have values
                                                // equal to the targets; a null StartRegion or
                                                // EndRegion never matches, even against 0.
                                                return startRegion.GetValueOrDefault() == startRegionId & startRegion.HasValue && p.EndRegion.GetValueOrDefault() == hotel.TransferRegion & p.EndRegion.HasValue;
                                            }).FirstOrDefault();
                                            if (routePlanning != null)
                                                oTourVehicle.RouteId = new int?(routePlanning.RecId);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                int flightId = TransferInfoList.Where(p => p.FlightId.HasValue).Select(s => s.FlightId.GetValueOrDefault()).FirstOrDefault();
                                if (flightId > 0)
                                {
                                    int startRegionId = BelteTixMain.FlightList.Where(p => p.RecId == flightId).Select(s => s.FromId.GetValueOrDefault()).FirstOrDefault();
                                    if (startRegionId > 0)
                                    {
                                        // Unlike the arrival branch, this takes the first hotel by
                                        // LineNummer rather than the last.
                                        int hotelId = TransferInfoList.OrderBy(p => p.LineNummer).Select(s => s.HotelId.GetValueOrDefault()).FirstOrDefault();
                                        if (hotelId > 0)
                                        {
                                            Hotel hotel = BelteTixMain.hotelList.Where(p => p.RecId == hotelId).FirstOrDefault();
                                            RoutePlanning routePlanning = BelteTixMain.RoutePlanningList.Where(p =>
                                            {
                                                int? endRegion = p.EndRegion;
                                                return endRegion.GetValueOrDefault() == startRegionId & endRegion.HasValue && p.StartRegion.GetValueOrDefault() == hotel.TransferRegion & p.StartRegion.HasValue;
                                            }).FirstOrDefault();
                                            if (routePlanning != null)
                                                oTourVehicle.RouteId = new int?(routePlanning.RecId);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                // When editing, the vehicle is fetched again by RecId and replaces oTourVehicle,
                // so the binding and the PropertyChanged subscription below both use the reloaded
                // object. The two lookups then show the Code and VehicleCode that match the stored
                // ids.
                if (islem == islemTipi.Duzeltme)
                {
                    oTourVehicle = BelteTixMain.rClient.GetTransferVehicle(oTourVehicle.RecId);
                    tourVehicleBindingSource.DataSource = oTourVehicle;
                    if (oTourVehicle.VehicleId.HasValue)
                    {
                        CodegridLookUpEdit2.EditValue = BelteTixMain.VehicleList.Where(p =>
                        {
                            int recId =p.RecId;
                            int? vehicleId = oTourVehicle.VehicleId;
                            int valueOrDefault = vehicleId.GetValueOrDefault();
                            return recId == valueOrDefault & vehicleId.HasValue;
                        }).Select(s => s.Code).FirstOrDefault();
                    }
                    if (oTourVehicle.VehicleType.HasValue)
                    {
                        aractipilookup.EditValue = BelteTixMain.VehicleTypeList.Where(p =>
                        {
                            int recId = p.RecId;
                            int? vehicleType = oTourVehicle.VehicleType;
                            int valueOrDefault = vehicleType.GetValueOrDefault();
                            return recId == valueOrDefault & vehicleType.HasValue;
                        }).Select(s => s.VehicleCode).FirstOrDefault();
                    }
                }
                else
                {
                    // Covers every islem other than Duzeltme, including Yeni.
                    CodegridLookUpEdit2.BringToFront();
                    CodegridLookUpEdit2.Focus();
                }
                // Colour names in this list are left out of the selectable colours.
                List<string> excludedColors = new List<string>();
                excludedColors.Add("ActiveCaption");
                excludedColors.Add("AppWorkspace");
                excludedColors.Add("ControlDark");
                excludedColors.Add("ControlDarkDark");
                excludedColors.Add("ControlText");
                excludedColors.Add("Desktop");
                excludedColors.Add("GrayText");
                excludedColors.Add("ControlDark");
                excludedColors.Add("Highlight");
                excludedColors.Add("HotTrack");
                excludedColors.Add("InactiveCaption");
                excludedColors.Add("InfoText");
                excludedColors.Add("MenuText");
                excludedColors.Add("WindowFrame");
                excludedColors.Add("WindowText");
                excludedColors.Add("Black");
                excludedColors.Add("DarkBlue");
                excludedColors.Add("DarkGreen");
                excludedColors.Add("DarkRed");
                excludedColors.Add("DarkSlateBlue");
                excludedColors.Add("DarkSlateGray");
                excludedColors.Add("DimGray");
                excludedColors.Add("Indigo");
                excludedColors.Add("Maroon");
                excludedColors.Add("MediumBlue");
                excludedColors.Add("MidnightBlue");
                excludedColors.Add("Navy");
                excludedColors.Add("Purple");
                excludedColors.Add("MenuHighlight");
                excludedColors.Add("ButtonShadow");
                excludedColors.Add("SaddleBrown");
                excludedColors.Add("Control");
                excludedColors.Add("ControlLight");
                excludedColors.Add("HighlightText");
                excludedColors.Add("InactiveBorder");
                excludedColors.Add("Info");
                excludedColors.Add("Menu");
                excludedColors.Add("ScrollBar");
                excludedColors.Add("Window");
                excludedColors.Add("DarkGray");
                excludedColors.Add("DarkMagenta");
                excludedColors.Add("Gray");
                excludedColors.Add("Snow");
                excludedColors.Add("MenuBar");
                excludedColors.Add("Bisque");
                excludedColors.Add("GhostWhite");
                excludedColors.Add("Ivory");
                excludedColors.Add("Linen");
                excludedColors.Add("MintCream");
                excludedColors.Add("OldLace");
                excludedColors.Add("Blue");
                excludedColors.Add("SlateGray");
                excludedColors.Add("Teal");
                excludedColors.Add("Transparent");
                excludedColors.Add("HoneyDew");
                excludedColors.Add("FloralWhite");
                excludedColors.Add("White");
                excludedColors.Add("AliceBlue");
                excludedColors.Add("Azure");
                excludedColors.Add("Beige");
                excludedColors.Add("Gainsboro");
                excludedColors.Add("LightCyan");
                excludedColors.Add("Honeydew");
                excludedColors.Add("LavenderBlush");
                excludedColors.Add("LightYellow");
                excludedColors.Add("MistyRose");
                excludedColors.Add("ButtonHighlight");
                excludedColors.Add("Cornsilk");
                excludedColors.Add("PapayaWhip");
                excludedColors.Add("SeaShell");
                excludedColors.Add("WhiteSmoke");
                excludedColors.Add("ButtonFace");
                // A colour is offered only if its name has at most 15 characters and is not
                // excluded. For example, "LightGoldenrodYellow" has 20 characters and is dropped.
                foreach (string allColor in allColors)
                {
                    SednaColors renlatorColors = new SednaColors();
                    renlatorColors.ColorName = allColor;
                    if (renlatorColors.ColorName.ToString().Trim().Length <= 15 && !excludedColors.Contains(allColor))
                        colorList.Add(renlatorColors);
                }
                // The next colour is the list entry right after the last colour used, compared
                // after trimming. With the list [Aqua, Coral, Khaki], a last colour of "Coral"
                // gives Khaki. A last colour of "Khaki", or one not in the list, leaves
                // "ActiveBorder".
                if (oTourVehicle.State == State.New)
                {
                    string lastColor = BelteTixMain.rClient.GetLastColor();
                    bool takeNext = false;
                    string nextColor = "ActiveBorder";
                    foreach (SednaColors renlatorColors in colorList)
                    {
                        if (takeNext)
                        {
                            nextColor = renlatorColors.ColorName;
                            takeNext = false;
                        }
                        if (renlatorColors.ColorName.Trim() == lastColor.Trim())
                            takeNext = true;
                    }
                    oTourVehicle.Color = nextColor;
                }
                // A new vehicle already got a non-empty colour above, so this applies the same
                // rotation only to other vehicles whose colour is empty.
                if (string.IsNullOrEmpty(oTourVehicle.Color))
                {
                    string lastColor = BelteTixMain.rClient.GetLastColor();
                    bool takeNext = false;
                    string nextColor = "ActiveBorder";
                    foreach (SednaColors renlatorColors in colorList)
                    {
                        if (takeNext)
                        {
                            nextColor = renlatorColors.ColorName;
                            takeNext = false;
                        }
                        if (renlatorColors.ColorName.Trim() == lastColor.Trim())
                            takeNext = true;
                    }
                    oTourVehicle.Color = nextColor;
                }
                renlatorColorsBindingSource.DataSource = colorList;
                // The lookup text is read as a colour name through ColorConverter and becomes the
                // editor's background.
                if (!string.IsNullOrEmpty(gridLookUpEdit1.Text))
                {
                    ColorConverter colorConverter = new ColorConverter();
                    System.Drawing.Color color = (System.Drawing.Color)colorConverter.ConvertFromString(gridLookUpEdit1.Text);
                    gridLookUpEdit1.BackColor = color;
                }
            }
            // In Ekle mode, araclist is bound and oTourVehicle is neither reloaded nor given
            // defaults.
            if (Ekle)
            {
                xtraTabControl1.SelectedTabPageIndex = 1;
                tourVehicleBindingSource.DataSource = araclist;
            }
            // All the writes to oTourVehicle above happen before this subscription, so none of
            // them goes through the handler.
            oTourVehicle.PropertyChanged += new PropertyChangedEventHandler(oTourVehicle_PropertyChanged);
            textEdit5.EditValue = "";
            // For Duzeltme the vehicle code is set again, now after the binding; in every other
            // mode the code lookup only takes focus.
            if (islem == islemTipi.Duzeltme)
            {
                if (oTourVehicle.VehicleId.HasValue)
                {
                    CodegridLookUpEdit2.EditValue = BelteTixMain.VehicleList.Where(p =>
                    {
                        int recId =p.RecId;
                        int? vehicleId = oTourVehicle.VehicleId;
                        int valueOrDefault = vehicleId.GetValueOrDefault();
                        return recId == valueOrDefault & vehicleId.HasValue;
                    }).Select(s => s.Code).FirstOrDefault();
                }
            }
            else
            {
                CodegridLookUpEdit2.Focus();
            }
            // DutyCode is written after the subscription, but the handler leaves a New vehicle as
            // New.
            if (oTourVehicle.State == State.New)
                oTourVehicle.DutyCode = DutyCode;
            // The code lookup is made the first tab stop and gets focus last, so it wins over the
            // earlier Focus calls.
            CodegridLookUpEdit2.TabIndex = 0;
            CodegridLookUpEdit2.TabStop = true;
            CodegridLookUpEdit2.Focus();
            // The authority row for form "TransferOperation" with remark "Genel" supplies the id
            // that is checked with islemTipi.Fiyat. Any non-empty trimmed result hides the price
            // label, both price inputs and the check box.
            var authority = BelteTixMain.AuthorityList.Where(cl => cl.FormName == "TransferOperation" && cl.Remark == "Genel").Select(cl => new { Id = cl.RecId }).FirstOrDefault();
            var transferOperationFiyatYetki = BelteTixMain.SecControl("TransferOperation", authority.Id, islemTipi.Fiyat).ToString().Trim();
            if (transferOperationFiyatYetki.Length != 0)
            {
                labelControl17.Visible = false;
                spinEdit1.Visible = false;
                txtspinEdit2.Visible = false;
                checkEdit1.Visible = false;
            }
            // The flag must be exactly true; null counts as false. When it is true, the sign text
            // and its button are disabled.
            if (BelteTixMain.RenlatorParamater.UseGroupCodeForTabelaOnVehicle == true)
            {
                txtTabela.Enabled = false;
                simpleButton1.Enabled = false;
            }
        }

        /// <summary>
        /// An edit of a stored vehicle marks it changed; a new one stays new until it is saved.
        /// </summary>
        private void oTourVehicle_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // State is written only when it is neither New nor already Changed, so repeated edits
            // leave it alone.
            if (oTourVehicle.State != State.New && oTourVehicle.State != State.Changed)
                oTourVehicle.State = State.Changed;
        }
    }
}
