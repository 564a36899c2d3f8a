/*
 * Loads code lists from the selected operator's SOAP web service and the saved code-to-code cross
 * rows for that operator, binds both to grids, and writes cross rows back as the user edits them.
 * GetDefinations runs the load: it checks the operator setup, posts one SOAP request per list, and
 * turns the first table of each reply into Hotel, Region, Tour, ServiceType, Operator or Flight
 * items. It then splits the WebTicketCross rows from BelteTixMain.rClient into one Deffination
 * list per kind. The grid handlers mark each Deffination Insert or Edit as it changes. When the
 * focused row moves, a changed row is sent to UpdateWebTicketCross and set back to NoChange.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using System.Net;
using System.IO;
using System.Xml;
using Region = BelteTix.Data.Region;
namespace BelteTix
{
    public partial class TicketIntegration : Form
    {

        /// <summary>
        /// Fills the lookup lists and cross-definition lists for the operator chosen in
        /// lookUpEdit1. Each request reads the address from the operator record and the credentials
        /// from rClient.GetUser. It stops with a message and no network call if no operator is
        /// selected or if the operator has no user or address. Network, HTTP status and XML errors
        /// are not caught here, so they reach the caller. A failure partway leaves the lists that
        /// were already filled in place, and the binding sources are not updated.
        /// </summary>
        private void GetDefinations(int Parameter)
        {
            Operator op = null;
            // Only these three lists are recreated per load; the service type, operator and flight
            // lists further down are added to as they stand.
            RegionList = new List<Region>();
            Hotellist=new List<Hotel>();
            TourList=new List<Tour>();

            if (lookUpEdit1.EditValue == null)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen Operatör seçiniz", false));
                return;
            }
            else
            {
                // Looks the operator up by RecId in the cached list held by BelteTixMain.
                op =
                    BelteTixMain.operatorList.FirstOrDefault(
                        c => c.RecId == Convert.ToInt32(lookUpEdit1.EditValue));
            }
            // WebIntegrationUser is a nullable id; its Value is passed to GetUser below, so a
            // missing user must stop the load here.
            if (op.WebIntegrationUser==null)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operatöre Kullanıcı Tanımlanmamış", false));
                return;
            }
            if (String.IsNullOrEmpty(op.WebIntegrationAddress))
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operatöre Adres Tanımlanmamış", false));
                return;
            }
            string WebIntegrationAddress = "";
            // A star splits the stored address: the text before the first star is the endpoint and
            // the text after it goes to Suppliers. For example "addr*S1" gives endpoint "addr" and
            // Suppliers "S1". Contains guarantees at least two parts, and any text after a second
            // star is dropped.
            if (op.WebIntegrationAddress.Contains(Convert.ToChar("*")))
            {
                var AddressList = op.WebIntegrationAddress.Split(Convert.ToChar("*"));
                if (AddressList.Count() > 0)
                {
                    WebIntegrationAddress = AddressList[0];
                    Suppliers = AddressList[1];
                }

               
                
            }
       else
            {
                WebIntegrationAddress = op.WebIntegrationAddress;
            }
            
            // UserCode and Pasword are kept in fields, and every request envelope built below
            // reads them from there.
            var usr = BelteTixMain.rClient.GetUser(op.WebIntegrationUser.Value);

            UserCode = usr.UserCode;
            Pasword = usr.Password;
            XmlDocument doc = new XmlDocument();
            // SecurityElement.Escape turns &, <, >, quotes and apostrophes into entities, so such
            // characters in the user code or password stay text inside the User and Password
            // elements.
            string webserviceRequest =
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n                  <soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">\r\n                  <soap:Body>\r\n                  <GetHotelList xmlns=\"http://tempuri.org/\"><User>" +
                System.Security.SecurityElement.Escape(UserCode) + "</User><Password>" + System.Security.SecurityElement.Escape(Pasword) + "</Password></GetHotelList></soap:Body></soap:Envelope>";
            // Each call needs a fresh HttpWebRequest, because a request object can be sent only
            // once; the region and tour loads below build their own.
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(WebIntegrationAddress);
            request.Method = "POST";
            // DefaultCredentials sends the Windows identity of the running user if the server asks
            // for authentication; the SOAP user and password travel in the body regardless.
            request.Credentials = CredentialCache.DefaultCredentials;
            request.ContentType = "text/xml; charset=utf-8";

            // ContentLength must equal the bytes actually written. StreamWriter over a stream
            // writes UTF-8 without a byte order mark, so the UTF-8 byte count of the string
            // matches.
            request.ContentLength = System.Text.Encoding.UTF8.GetByteCount(webserviceRequest);

            // Closing the writer flushes the body and closes the request stream, and that must
            // happen before GetResponse.
            StreamWriter requestWriter = new StreamWriter(request.GetRequestStream());
            requestWriter.Write(webserviceRequest);
            requestWriter.Close();

            // GetResponse throws WebException for error status codes, which ends the whole load
            // here.
            HttpWebResponse resp = (HttpWebResponse)request.GetResponse();

            Stream respStream = resp.GetResponseStream();
            StreamReader respReader = new StreamReader(respStream);

            string xmlResponse = respReader.ReadToEnd();
            respReader.Close();
            respStream.Close();
            resp.Close();
            // LoadXml throws XmlException if the reply is not well-formed XML.
            doc.LoadXml(xmlResponse);
            // File name is month, day, four-digit year, hour, minute and second, each two-digit
            // part zero-padded. For example month 3 and day 7 give "0307…" and the name ends in
            // ".xml". Two calls in the same second get the same name. Each file is read back at
            // once and then deleted, so only the newest
            // response is ever used.
            string TempCarFileName = DateTime.Now.Month.ToString().PadLeft(2, '0') +
                                     DateTime.Now.Day.ToString().PadLeft(2, '0') +
                                     DateTime.Now.Year.ToString() +
                                     DateTime.Now.Hour.ToString().PadLeft(2, '0') +
                                     DateTime.Now.Minute.ToString().PadLeft(2, '0') +
                                     DateTime.Now.Second.ToString().PadLeft(2, '0') + ".xml";
            var tempDirectoryPath = Path.GetTempPath();

            var tempCarFolderPath = tempDirectoryPath;
            var tempCarFilePath = tempCarFolderPath + "\\" + TempCarFileName;
            DataSet dsa = new DataSet();
            // The parsed reply goes through a temp file so DataSet.ReadXml can infer tables from
            // it in Fragment mode.
            doc.Save(tempCarFilePath);

            dsa.ReadXml(tempCarFilePath, XmlReadMode.Fragment);
            File.Delete(tempCarFilePath);
            // Only the first inferred table is read. A missing HotelCode or HotelName column makes
            // the row indexer throw, and an empty table leaves Hotellist empty.
            for (int i = 0; i < dsa.Tables[0].Rows.Count; i++)
            {
                Hotel h = new Hotel();
                // Items from the service are lookup values, not stored rows, so they get RecId 0
                // and NoChange.
                h.State=State.NoChange;
                h.RecId = 0;
                h.HotelCode = dsa.Tables[0].Rows[i]["HotelCode"].ToString();
                h.HotelName = dsa.Tables[0].Rows[i]["HotelName"].ToString();
                Hotellist.Add(h);
            }

             // The region list uses the same request, temp file and first-table steps as the hotel
             // list, with the GetRegionList method name.
             doc = new XmlDocument();
             webserviceRequest =
                 "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n                  <soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">\r\n                  <soap:Body>\r\n                  <GetRegionList xmlns=\"http://tempuri.org/\"><User>" +
                 System.Security.SecurityElement.Escape(UserCode) + "</User><Password>" + System.Security.SecurityElement.Escape(Pasword) + "</Password></GetRegionList></soap:Body></soap:Envelope>";
             request = (HttpWebRequest)HttpWebRequest.Create(WebIntegrationAddress);
            request.Method = "POST";
            request.Credentials = CredentialCache.DefaultCredentials;
            request.ContentType = "text/xml; charset=utf-8";

            request.ContentLength = System.Text.Encoding.UTF8.GetByteCount(webserviceRequest);

             requestWriter = new StreamWriter(request.GetRequestStream());
            requestWriter.Write(webserviceRequest);
            requestWriter.Close();

             resp = (HttpWebResponse)request.GetResponse();

             respStream = resp.GetResponseStream();
             respReader = new StreamReader(respStream);

             xmlResponse = respReader.ReadToEnd();
            respReader.Close();
            respStream.Close();
            resp.Close();
            doc.LoadXml(xmlResponse);
             TempCarFileName = DateTime.Now.Month.ToString().PadLeft(2, '0') +
                 DateTime.Now.Day.ToString().PadLeft(2, '0') +
                 DateTime.Now.Year.ToString() +
                 DateTime.Now.Hour.ToString().PadLeft(2, '0') +
                 DateTime.Now.Minute.ToString().PadLeft(2, '0') +
                 DateTime.Now.Second.ToString().PadLeft(2, '0') + ".xml";
             tempDirectoryPath = Path.GetTempPath();

            tempCarFolderPath = tempDirectoryPath;
             tempCarFilePath = tempCarFolderPath + "\\" + TempCarFileName;
            dsa = new DataSet();
            doc.Save(tempCarFilePath);

            dsa.ReadXml(tempCarFilePath, XmlReadMode.Fragment);
            File.Delete(tempCarFilePath);
            // Each row of the first table becomes a Region built from its RegionCode and
            // RegionName columns.
            for (int i = 0; i < dsa.Tables[0].Rows.Count; i++)
            {
              
                Region r = new Region();
                r.State = State.NoChange;
                r.RecId = 0;
                r.RegionCode = dsa.Tables[0].Rows[i]["RegionCode"].ToString();
                r.RegionName = dsa.Tables[0].Rows[i]["RegionName"].ToString();
                RegionList.Add(r);
             
            }
            // ImportType 0 also loads tours. For any other value TourList stays empty from the
            // reset above.
            if (ImportType == 0)
            {
                doc = new XmlDocument();
                webserviceRequest =
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n                  <soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">\r\n                  <soap:Body>\r\n                  <GetTourList xmlns=\"http://tempuri.org/\"><User>" +
                    System.Security.SecurityElement.Escape(UserCode) + "</User><Password>" + System.Security.SecurityElement.Escape(Pasword) + "</Password></GetTourList></soap:Body></soap:Envelope>";
                request = (HttpWebRequest)HttpWebRequest.Create(WebIntegrationAddress);
                request.Method = "POST";
                request.Credentials = CredentialCache.DefaultCredentials;
                request.ContentType = "text/xml; charset=utf-8";

                request.ContentLength = System.Text.Encoding.UTF8.GetByteCount(webserviceRequest);

                requestWriter = new StreamWriter(request.GetRequestStream());
                requestWriter.Write(webserviceRequest);
                requestWriter.Close();

                resp = (HttpWebResponse)request.GetResponse();

                respStream = resp.GetResponseStream();
                respReader = new StreamReader(respStream);

                xmlResponse = respReader.ReadToEnd();
                respReader.Close();
                respStream.Close();
                resp.Close();
                doc.LoadXml(xmlResponse);
                TempCarFileName = DateTime.Now.Month.ToString().PadLeft(2, '0') +
                                  DateTime.Now.Day.ToString().PadLeft(2, '0') +
                                  DateTime.Now.Year.ToString() +
                                  DateTime.Now.Hour.ToString().PadLeft(2, '0') +
                                  DateTime.Now.Minute.ToString().PadLeft(2, '0') +
                                  DateTime.Now.Second.ToString().PadLeft(2, '0') + ".xml";
                tempDirectoryPath = Path.GetTempPath();

                tempCarFolderPath = tempDirectoryPath;
                tempCarFilePath = tempCarFolderPath + "\\" + TempCarFileName;
                dsa = new DataSet();
                doc.Save(tempCarFilePath);

                dsa.ReadXml(tempCarFilePath, XmlReadMode.Fragment);
                File.Delete(tempCarFilePath);
                for (int i = 0; i < dsa.Tables[0].Rows.Count; i++)
                {

                    Tour r = new Tour();
                    r.State = State.NoChange;
                    r.RecId = 0;
                    r.TourCode = dsa.Tables[0].Rows[i]["TourCode"].ToString();
                    r.TourName = dsa.Tables[0].Rows[i]["TourName"].ToString();
                    TourList.Add(r);

                }
            }

            // ImportType 1 loads service types, operators and flights through GetDataSet with the
            // same endpoint and credentials. The rows are read from the first table of each
            // returned DataSet.
            if (ImportType == 1)
            {
                var webserviceRequest1 =
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n               <soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">\r\n               <soap:Body>\r\n               <GetServiceType xmlns=\"http://tempuri.org/\"><User>" +
                    System.Security.SecurityElement.Escape(UserCode) + "</User><Password>" + System.Security.SecurityElement.Escape(Pasword) + "</Password></GetServiceType></soap:Body></soap:Envelope>";

                DataSet ds1 = new DataSet();
                ds1 = GetDataSet(webserviceRequest1, WebIntegrationAddress);
              for(int i = 0; i < ds1.Tables[0].Rows.Count; i++)
                {
                    ServiceType h = new ServiceType();
                    h.State = State.NoChange;
                    h.RecId = 0;
                    h.Code = ds1.Tables[0].Rows[i]["Code"].ToString();
                    h.Remark = ds1.Tables[0].Rows[i]["Remark"].ToString();
                    // ServiceTypeList is not cleared in this method, so a second load adds the
                    // same codes again.
                    ServiceTypeList.Add(h);
                }

                var webserviceRequest2 =
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n               <soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">\r\n               <soap:Body>\r\n               <GetOperators xmlns=\"http://tempuri.org/\"><User>" +
                    System.Security.SecurityElement.Escape(UserCode) + "</User><Password>" + System.Security.SecurityElement.Escape(Pasword) + "</Password></GetOperators></soap:Body></soap:Envelope>";

                DataSet ds2 = new DataSet();
                ds2 = GetDataSet(webserviceRequest2, WebIntegrationAddress);
                for (int i = 0; i < ds2.Tables[0].Rows.Count; i++)
                {
                    // These Operator objects come from the remote service and hold only a code and
                    // a name; they are separate from BelteTixMain.operatorList.
                    Operator h = new Operator();
                    h.State = State.NoChange;
                    h.RecId = 0;
                    h.OperatorCode = ds2.Tables[0].Rows[i]["OperatorCode"].ToString();
                    h.OperatorName = ds2.Tables[0].Rows[i]["OperatorName"].ToString();
                    OperatorList.Add(h);
                }

                var webserviceRequest3 =
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n            <soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">\r\n            <soap:Body>\r\n            <GetFlights xmlns=\"http://tempuri.org/\"><User>" +
                    System.Security.SecurityElement.Escape(UserCode) + "</User><Password>" + System.Security.SecurityElement.Escape(Pasword) + "</Password></GetFlights></soap:Body></soap:Envelope>";

                DataSet ds3 = new DataSet();
                ds3 = GetDataSet(webserviceRequest3, WebIntegrationAddress);
                for (int i = 0; i < ds3.Tables[0].Rows.Count; i++)
                {
                    Flight h = new Flight();
                    h.State = State.NoChange;
                    h.RecId = 0;
                    h.FlightCode = ds3.Tables[0].Rows[i]["FlightCode"].ToString();
                    h.Remark = ds3.Tables[0].Rows[i]["Remark"].ToString();
                    // FlightList, like OperatorList, is only appended to here.
                    FlightList.Add(h);
                }
              
            }

             // All six lookup binding sources are reassigned on each load, including lists left
             // empty by the ImportType branch.
             HotelbindingSource2.DataSource = Hotellist;
             RegionbindingSource2.DataSource = RegionList;
             TourbindingSource2.DataSource = TourList;
             OperatorbindingSource2.DataSource = OperatorList;
             ServiceTypebindingSource2.DataSource = ServiceTypeList;
             FligtbindingSource2.DataSource = FlightList;
            List<WebTicketCross> tc = new List<WebTicketCross>();
            // Cross rows are fetched for the selected operator. A null EditValue would become 0,
            // but the guard at the top has already returned in that case.
            tc = BelteTixMain.rClient.GetWebTicketCross(0, Convert.ToInt32(lookUpEdit1.EditValue ?? 0));
            // One cross row can carry several code pairs. It lands in every list whose code is
            // neither null nor empty, and each copy keeps the row's RecId, so entries in different
            // lists can share one RecId.
            TourDefination = tc.Where(cl => (cl.TourCode ?? "") != "").Select(cl => new Deffination
            {
                State = State.NoChange,
                Code = cl.TourCode,
                RecId = cl.RecId,
                CrossCode = cl.TourCrossCode,
                OperatorId = cl.OperatorId
            }).ToList();
            RegionDefination = tc.Where(cl => (cl.RegionCode ?? "") != "").Select(cl => new Deffination { State = State.NoChange, Code = cl.RegionCode, RecId = cl.RecId, CrossCode = cl.RegionCrossCode, OperatorId = cl.OperatorId }).ToList();
            HotelDefination = tc.Where(cl => (cl.HotelCode ?? "") != "").Select(cl => new Deffination { State = State.NoChange, Code = cl.HotelCode, RecId = cl.RecId, CrossCode = cl.HotelCrossCode, OperatorId = cl.OperatorId }).ToList();
            OperatorDefination = tc.Where(cl => (cl.OperatorCode ?? "") != "").Select(cl => new Deffination { State = State.NoChange, Code = cl.OperatorCode, RecId = cl.RecId, CrossCode = cl.OperatorCrossCode, OperatorId = cl.OperatorId }).ToList();
            FlightDefination = tc.Where(cl => (cl.FlightCode ?? "") != "").Select(cl => new Deffination { State = State.NoChange, Code = cl.FlightCode, RecId = cl.RecId, CrossCode = cl.FlightCrossCode, OperatorId = cl.OperatorId }).ToList();
            ServiceTypeDefination = tc.Where(cl => (cl.ServiceCode ?? "") != "").Select(cl => new Deffination { State = State.NoChange, Code = cl.ServiceCode, RecId = cl.RecId, CrossCode = cl.ServiceCrossCode, OperatorId = cl.OperatorId }).ToList();
            // The hotel definitions go to OtelCrossbindingSource and the region definitions to
            // TransferCrossbindingSource.
            OtelCrossbindingSource.DataSource = HotelDefination;
            TourCrossbindingSource.DataSource = TourDefination;
            TransferCrossbindingSource.DataSource = RegionDefination;
            OperatorCrossbindingSource.DataSource = OperatorDefination;
            ServicetypeCrossbindingSource.DataSource = ServiceTypeDefination;
            FlightCrossbindingSource.DataSource = FlightDefination;
        }

        

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {

        }

        /// <summary>
        /// Any edit marks the row Edit, except a row still waiting for its first save, which must
        /// stay Insert so the save creates it. A cast that fails leaves q1 null, and the row is
        /// then skipped.
        /// </summary>
        private void gridView2_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            var q1 = gridView2.GetRow(e.RowHandle) as Deffination;
            if (q1 != null)
            {
                if (q1.State != State.Insert)
                {
                    q1.State = State.Edit;
                }
            }

        }

        private void gridView3_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            var q1 = gridView3.GetRow(e.RowHandle) as Deffination;
            if (q1 != null)
            {
                if (q1.State != State.Insert)
                {
                    q1.State = State.Edit;
                }
            }
        }

        /// <summary>
        /// Shared version of the handlers above that takes the view from sender, so it can serve
        /// any grid whose rows are Deffination objects.
        /// </summary>
        private void CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            GridView view = sender as GridView;
            var q1 = view.GetRow(e.RowHandle) as Deffination;
            if (q1 != null)
            {
                if (q1.State != State.Insert)
                {
                    q1.State = State.Edit;
                }
            }
        }

        private void gridView4_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            var q1 = gridView4.GetRow(e.RowHandle) as Deffination;
            if (q1 != null)
            {
                if (q1.State != State.Insert)
                {
                    q1.State = State.Edit;
                }
            }
        }

        /// <summary>
        /// A new row belongs to the operator selected now and has RecId 0 until the first save
        /// returns the server's id. Convert.ToInt32 turns a null EditValue into 0.
        /// </summary>
        private void gridView2_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            var q1 = gridView2.GetRow(e.RowHandle) as Deffination;
            q1.OperatorId = Convert.ToInt32(lookUpEdit1.EditValue);
            q1.State = State.Insert;
            q1.RecId = 0;
        }

        private void gridView3_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            var q1 = gridView3.GetRow(e.RowHandle) as Deffination;
            q1.OperatorId = Convert.ToInt32(lookUpEdit1.EditValue);
            q1.State = State.Insert;
            q1.RecId = 0;
        }

        /// <summary>
        /// Shared version that reads the view from sender; like the named ones, it expects the new
        /// row to be a Deffination.
        /// </summary>
        private void InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            GridView view = sender as GridView;
            var q1 = view.GetRow(e.RowHandle) as Deffination;
            q1.OperatorId = Convert.ToInt32(lookUpEdit1.EditValue);
            q1.State = State.Insert;
            q1.RecId = 0;
        }

        private void gridView4_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            var q1 = gridView4.GetRow(e.RowHandle) as Deffination;
            q1.OperatorId = Convert.ToInt32(lookUpEdit1.EditValue);
            q1.State = State.Insert;
            q1.RecId = 0;
        }

        /// <summary>
        /// Saves hotel cross rows when focus moves. The newly focused row is saved first, then the
        /// row just left. A Deffination that is NoChange is not sent. GetRow returns null for a
        /// handle with no row, and that half is then skipped.
        /// </summary>
        private void gridView2_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            var cla = gridView2.GetRow(e.FocusedRowHandle) as Deffination;
            var cla1 = gridView2.GetRow(e.PrevFocusedRowHandle) as Deffination;
            if (cla != null)
            {
                if (cla.State != State.NoChange)
                {
                    // Only the hotel fields and the shared id, state and operator are filled, so
                    // this call sends the hotel pair alone.
                    WebTicketCross clo = new WebTicketCross();
                    clo.HotelCode = cla.Code;
                    clo.HotelCrossCode = cla.CrossCode;
                    clo.State = cla.State;
                    clo.RecId = cla.RecId;
                    clo.OperatorId = cla.OperatorId;
                    var s = BelteTixMain.rClient.UpdateWebTicketCross(clo);
                    // A nonzero ErrorType shows the message and returns. The row keeps its Insert
                    // or Edit state and is sent again on the next focus change, and in that case
                    // the previous row is not saved in this call.
                    if (s.ErrorType != 0)
                    {
                        MessageBox.Show(s.Message);
                        return;
                    }

                    // On success the row is back to NoChange, and RecId takes the returned id. An
                    // inserted row therefore has its id, and later edits go out as Edit.
                    cla.State = State.NoChange;
                    cla.RecId = s.RecId;

                }
                
            }
          
                // The row that just lost focus is saved the same way. This is usually where a
                // finished edit gets written.
                if (cla1 != null)
                {
                    if (cla1.State != State.NoChange)
                    {
                        WebTicketCross clo = new WebTicketCross();
                        clo.HotelCode = cla1.Code;
                        clo.HotelCrossCode = cla1.CrossCode;
                        clo.State = cla1.State;
                        clo.RecId = cla1.RecId;
                        clo.OperatorId = cla1.OperatorId;
                        var s = BelteTixMain.rClient.UpdateWebTicketCross(clo);
                        if (s.ErrorType != 0)
                        {
                            MessageBox.Show(s.Message);
                            return;

                        }
                        cla1.State = State.NoChange;
                        cla1.RecId = s.RecId;
                    }
                }
            
        }

        /// <summary>
        /// Same save-on-focus-change steps as the hotel grid, for tour cross rows: only TourCode
        /// and TourCrossCode are filled.
        /// </summary>
        private void gridView3_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            var cla = gridView3.GetRow(e.FocusedRowHandle) as Deffination;
            var cla1 = gridView3.GetRow(e.PrevFocusedRowHandle) as Deffination;
            if (cla != null)
            {
                if (cla.State != State.NoChange)
                {
                    WebTicketCross clo = new WebTicketCross();
                    clo.TourCode = cla.Code;
                    clo.TourCrossCode = cla.CrossCode;
                    clo.State = cla.State;
                    clo.RecId = cla.RecId;
                    clo.OperatorId = cla.OperatorId;
                    // An error leaves this row in Insert or Edit and stops before the previous row
                    // is tried.
                    var s = BelteTixMain.rClient.UpdateWebTicketCross(clo);
                    if (s.ErrorType != 0)
                    {
                        MessageBox.Show(s.Message);
                        return;
                    }

                    cla.State = State.NoChange;
                    cla.RecId = s.RecId;

                }
              
            }
            // The row just left is saved next; on success it becomes NoChange with the returned
            // RecId.
            if (cla1 != null)
            {
                if (cla1.State != State.NoChange)
                {
                    WebTicketCross clo = new WebTicketCross();
                    clo.TourCode = cla1.Code;
                    clo.TourCrossCode = cla1.CrossCode;
                    clo.State = cla1.State;
                    clo.RecId = cla1.RecId;
                    clo.OperatorId = cla1.OperatorId;
                    var s = BelteTixMain.rClient.UpdateWebTicketCross(clo);
                    if (s.ErrorType != 0)
                    {
                        MessageBox.Show(s.Message);
                        return;

                    }
                    cla1.State = State.NoChange;
                    cla1.RecId = s.RecId;
                }
            }
            }

     

        /// <summary>
        /// Same save-on-focus-change steps for region cross rows, which are bound through
        /// TransferCrossbindingSource: only RegionCode and RegionCrossCode are filled.
        /// </summary>
        private void gridView4_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            var cla = gridView4.GetRow(e.FocusedRowHandle) as Deffination;
            var cla1 = gridView4.GetRow(e.PrevFocusedRowHandle) as Deffination;
            if (cla != null)
            {
                if (cla.State != State.NoChange)
                {
                    WebTicketCross clo = new WebTicketCross();
                    clo.RegionCode = cla.Code;
                    clo.RegionCrossCode = cla.CrossCode;
                    clo.State = cla.State;
                    clo.RecId = cla.RecId;
                    clo.OperatorId = cla.OperatorId;
                    // A nonzero ErrorType shows the server message and returns, leaving both rows
                    // unsaved until focus moves again.
                    var s = BelteTixMain.rClient.UpdateWebTicketCross(clo);
                    if (s.ErrorType != 0)
                    {
                        MessageBox.Show(s.Message);
                        return;
                    }

                    cla.State = State.NoChange;
                    cla.RecId = s.RecId;
                }
                
            }
            // The row that lost focus is saved last, and its state and RecId are updated only when
            // the call succeeds.
            if (cla1 != null)
            {
                if (cla1.State != State.NoChange)
                {
                    WebTicketCross clo = new WebTicketCross();
                    clo.RegionCode = cla1.Code;
                    clo.RegionCrossCode = cla1.CrossCode;
                    clo.State = cla1.State;
                    clo.RecId = cla1.RecId;
                    clo.OperatorId = cla1.OperatorId;
                    var s = BelteTixMain.rClient.UpdateWebTicketCross(clo);
                    if (s.ErrorType != 0)
                    {
                        MessageBox.Show(s.Message);
                        return;

                    }
                    cla1.State = State.NoChange;
                    cla1.RecId = s.RecId;
                }
            }
            }
        }
    }
