/*
 * Pulls master data and reservations out of a SQL Server database and turns each row into a new
 * entity marked State.AddNew, stamped with the current time, the code of BelteTixMain.bizimUser
 * and an authority id taken from BelteTixMain.yetki. Every reader builds a command with
 * CreateCommand and runs it through GetDataTable, which opens and closes its own connection, then
 * maps the rows with LINQ or a row loop. Lookups read whatever lists BelteTixMain holds at call
 * time, so operators, regions, boards, hotels and flights should already be cached there before
 * reservations and customers are read. A row whose code finds no match keeps its default ids.
 * GetReservationDetails calls the three-argument GetCustomers once per detail line and attaches
 * only the customers whose first name appears in the list the caller passes.
 */
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace BelteTix.ProductImport
{
    /// <summary>
    /// Reads rows from the older agency database and maps them into new-system records marked
    /// State.AddNew. Links to operators, regions, hotels, boards and flights go through the lists
    /// cached on BelteTixMain, matched by code.
    /// </summary>
    public class DbOperation
    {
        /// <summary>
        /// Set once by the constructor and read by CreateCommand. Every command created afterward
        /// connects with this value unless the property is reassigned.
        /// </summary>
        public string ConnectionString { get; set; }
        public DbOperation()
        {
            // The string is fetched through the remote client at construction, so one DbOperation
            // instance keeps the same database target for its whole lifetime.
            ConnectionString = BelteTixMain.rClient.GetConnecttionStringFromDb();
        }
        /// <summary>
        /// Returns a command bound to a new, unopened SqlConnection. The caller sets CommandText
        /// and parameters, and GetDataTable opens and closes the connection. Each call produces its
        /// own connection, so no two commands share one.
        /// </summary>
        public System.Data.SqlClient.SqlCommand CreateCommand()
        {
            this.ConnectionString = ConnectionString;
            SqlConnection connection = new SqlConnection(this.ConnectionString);
            SqlCommand command = new SqlCommand();
            command.Connection = connection;
            // A timeout of zero makes ADO.NET wait indefinitely for the query instead of applying
            // the default limit.
            command.CommandTimeout = 0;
            return command;
        }
        /// <summary>
        /// Opens the command's connection, reads the whole result set into a new DataTable and
        /// returns it. Exceptions reach the caller. The connection is closed in finally whether the
        /// load succeeds or fails.
        /// </summary>
        public static System.Data.DataTable GetDataTable(SqlCommand command)
        {
            DataTable dataTable = new DataTable();

            try
            {
                command.Connection.Open();
                SqlDataReader dataReader = command.ExecuteReader();

                // Data başvurusunu doldur

                dataTable = new System.Data.DataTable();

                // BeginLoadData suspends notifications, index maintenance and constraints while
                // Load copies the rows, and EndLoadData restores them afterward.
                dataTable.BeginLoadData();

                // Load creates the table's columns from the reader's schema, so every column name
                // used by the mappers below has to appear in the corresponding SELECT list.
                dataTable.Load(dataReader);

                /* From the SQLDataReader to the dataTable */

                dataTable.EndLoadData();

                dataReader.Close();

                dataReader.Dispose();

                dataReader = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs after both success and an exception, so a failed query does not leave the
                // connection open.
                command.Connection.Close();
            }

            return dataTable;
        }
        /// <summary>
        /// Reads every row of Turop into an Operator. Kodu and Adi become the code and name, and
        /// Adr1, Adr2 and Sehir become the two address lines and the city.
        /// </summary>
        public List<Operator> GetOperators()
        {

            System.Data.DataTable dataTable = new System.Data.DataTable();
            System.Data.SqlClient.SqlCommand cm = CreateCommand();
            cm.CommandText = "select * from Turop ";

            dataTable = DbOperation.GetDataTable(cm);
            // The first entry returned by yetki("Operators") supplies the Authority id for every
            // row. The call must return at least one entry, otherwise indexing [0] throws before
            // any row is mapped.
            int authority = BelteTixMain.yetki("Operators")[0].RecId;
            // Field<string> yields null for a database null, so a missing address part is stored
            // as null, not as an empty string.
            List<Operator> results = dataTable.AsEnumerable().Select(row => new Operator
            {
                OperatorCode = row.Field<string>("Kodu"),
                OperatorName = row.Field<string>("Adi"),
                State = State.AddNew,
                Address1 = row.Field<string>("Adr1"),
                Address2 = row.Field<string>("Adr2"),
                City = row.Field<string>("Sehir"),
                RecordDate = DateTime.Now,
                RecordUser = BelteTixMain.bizimUser.UserCode,
                Authority = authority
            }).ToList();
            return results;

        }
        /// <summary>
        /// Maps Bolge rows to Region and attaches all of them to one subregion and one main region,
        /// both with code MAIN. If that subregion is not cached yet, the two records are created
        /// first.
        /// </summary>
        public List<Region> GetRegions()
        {

            System.Data.DataTable dataTable = new System.Data.DataTable();
            System.Data.SqlClient.SqlCommand cm = CreateCommand();
            cm.CommandText = "select * from Bolge ";

            dataTable = DbOperation.GetDataTable(cm);
            int authority = BelteTixMain.yetki("Regions")[0].RecId;
            // The lookup uses the cached SubregionList. If several entries carry code MAIN,
            // FirstOrDefault takes the first one.
            var subregion = BelteTixMain.SubregionList.FirstOrDefault(r => r.Code == "MAIN");

            // Both ids stay 0 when a save below reports an error, and the regions are then mapped
            // with 0.
            int subregionId = 0;
            int mainRegionId = 0;
            if (subregion != null)
            {
                subregionId = subregion.RecId;
                mainRegionId = subregion.MainRegionId;
            }
            else
            {
                // The main region is saved before the subregion because the subregion needs the
                // RecId that UpdateMainRegion returns.
                MainRegion mainRegion = new MainRegion();
                mainRegion.Code = "MAIN";
                mainRegion.Remark = "MAIN";
                mainRegion.RecordDate = DateTime.Now;
                mainRegion.State = State.AddNew;
                mainRegion.RecordUser = BelteTixMain.bizimUser.UserCode;
                mainRegion.Authority = BelteTixMain.yetki("MainRegions")[0].RecId;
                var returnMessage = BelteTixMain.rClient.UpdateMainRegion(mainRegion);
                // An id is taken only from a result whose ErrorType is not Error. On Error,
                // mainRegionId stays 0 and the subregion is still saved with that 0.
                if (returnMessage.ErrorType != BelteTix.Framework.enErrorTypes.Error)
                {
                    mainRegionId = returnMessage.RecId;
                }
                subregion = new SubRegion();
                subregion.Code = "MAIN";
                subregion.Remark = "MAIN";
                subregion.MainRegionId = mainRegionId;
                subregion.State = State.AddNew;
                subregion.RecordDate = DateTime.Now;
                subregion.RecordUser = BelteTixMain.bizimUser.UserCode;
                subregion.Authority = BelteTixMain.yetki("SubRegions")[0].RecId;
                returnMessage = BelteTixMain.rClient.UpdateSubRegion(subregion);
                if (returnMessage.ErrorType != BelteTix.Framework.enErrorTypes.Error)
                {
                    subregionId = returnMessage.RecId;
                }
                // Reloading both cached lists lets a later call find the new MAIN subregion
                // instead of creating another one.
                BelteTixMain.MainregionList = BelteTixMain.rClient.GetMainRegionlist();
                BelteTixMain.SubregionList = BelteTixMain.rClient.GetSubRegionlist();
            }
            // Every Region gets the same pair of ids. For example, with MAIN cached as RecId 7
            // under main region 3, each Bolge row gets SubRegionId 7 and MainRegionId 3.
            List<Region> results = dataTable.AsEnumerable().Select(row => new Region
            {
                RegionCode = row.Field<string>("KOD"),
                RegionName = row.Field<string>("ADI"),
                State = State.AddNew,
                SubRegionId = subregionId,
                MainRegionId = mainRegionId,
                RecordDate = DateTime.Now,
                RecordUser = BelteTixMain.bizimUser.UserCode,
                Authority = authority
            }).ToList();
            return results;

        }
        public List<Hotel> GetHotels()
        {
            // Only the listed columns are read. Fax and EMail are selected but not mapped below.
            string query = "select Otel,Adi,Bolge,Kategori,Tel1,Fax,EMail,Turu from Otel ";

            System.Data.DataTable dataTable = new System.Data.DataTable();
            System.Data.SqlClient.SqlCommand cm = CreateCommand();
            cm.CommandText = query;

            dataTable = DbOperation.GetDataTable(cm);
            int authority = BelteTixMain.yetki("Hotels")[0].RecId;
            // Bolge and Kategori are kept as raw codes in Code1 and Code2 for the lookup loop.
            // IsProduct is 1 only when Turu is exactly "U"; any other value, including null, gives
            // 0.
            List<Hotel> results = dataTable.AsEnumerable().Select(row => new Hotel
            {
                HotelCode = row.Field<string>("Otel"),
                HotelName = row.Field<string>("Adi"),

                State = State.AddNew,
                RecordDate = DateTime.Now,
                RecordUser = BelteTixMain.bizimUser.UserCode,
                Authority = authority,
                Phone1 = row.Field<string>("Tel1"),
                Code1 = row.Field<string>("Bolge"),
                Code2 = row.Field<string>("Kategori"),
                IsProduct = Convert.ToByte(row.Field<string>("Turu") == "U" ? 1 : 0),
            }).ToList();
            // Code1 is matched against RegionCode in regionList as cached at call time. On a
            // match, Region and TransferRegion both receive that region's RecId. A hotel with no
            // match keeps its default values.
            foreach (Hotel item in results)
            {
                var region = BelteTixMain.regionList.FirstOrDefault(r => r.RegionCode == item.Code1);
                if (region != null)
                {
                    item.Region = region.RecId;
                    item.TransferRegion = region.RecId;
                }
            }
            return results;

        }
        /// <summary>
        /// Maps Kodu and Tanim to Code and Remark. No links are resolved here; the reservation
        /// readers later look boards up by Code.
        /// </summary>
        public List<Board> GetBoards()
        {
            string query = "select Kodu,Tanim from Pansiyon ";

            System.Data.DataTable dataTable = new System.Data.DataTable();
            System.Data.SqlClient.SqlCommand cm = CreateCommand();
            cm.CommandText = query;

            dataTable = DbOperation.GetDataTable(cm);
            int authority = BelteTixMain.yetki("Boards")[0].RecId;
            List<Board> results = dataTable.AsEnumerable().Select(row => new Board
            {
                Code = row.Field<string>("Kodu"),
                Remark = row.Field<string>("Tanim"),
                State = State.AddNew,
                RecordDate = DateTime.Now,
                RecordUser = BelteTixMain.bizimUser.UserCode,
                Authority = authority,
            }).ToList();

            return results;

        }
        public List<Flight> GetFlights()
        {
            string query = "select UcusNo,Yon1,Yon2,GelDon from Ucus ";

            System.Data.DataTable dataTable = new System.Data.DataTable();
            System.Data.SqlClient.SqlCommand cm = CreateCommand();
            cm.CommandText = query;

            dataTable = DbOperation.GetDataTable(cm);
            int authority = BelteTixMain.yetki("Flights")[0].RecId;
            // UcusNo fills both FlightCode and Remark. Yon1, Yon2 and GelDon are kept in Code1 to
            // Code3 for the loop below.
            List<Flight> results = dataTable.AsEnumerable().Select(row => new Flight
            {
                FlightCode = row.Field<string>("UcusNo"),
                Remark = row.Field<string>("UcusNo"),
                State = State.AddNew,
                Code1 = row.Field<string>("Yon1"),
                Code2 = row.Field<string>("Yon2"),
                Code3 = row.Field<string>("GelDon"),
                RecordDate = DateTime.Now,
                RecordUser = BelteTixMain.bizimUser.UserCode,
                Authority = authority,
            }).ToList();
            // Code1 resolves to FromId and Code2 to ToId through regionList. Either id keeps its
            // default when its code is not cached.
            foreach (Flight item in results)
            {
                var region = BelteTixMain.regionList.FirstOrDefault(r => r.RegionCode == item.Code1);
                if (region != null)
                {
                    item.FromId = region.RecId;

                }
                var to = BelteTixMain.regionList.FirstOrDefault(r => r.RegionCode == item.Code2);
                if (to != null)
                {
                    item.ToId = to.RecId;

                }
                // RoundTrip is reset to 0 and becomes 1 only when GelDon is exactly "D".
                item.RoundTrip = 0;
                if (item.Code3 == "D")
                {
                    item.RoundTrip = 1;
                }
                // Every imported flight receives the same fixed, wide validity window instead of
                // dates from the source table.
                item.BeginDate = new DateTime(1900, 1, 1);
                item.EndDate = new DateTime(2099, 1, 1);
            }
            return results;

        }
        /// <summary>
        /// Returns one summary row per Voucher and TurOp pair from RezotelUrun, filtered by the
        /// request. Operator, board and hotel ids are then resolved from the cached lists.
        /// </summary>
        public List<ReservationDetailInfo> GetReservations(GetReservationDetailRequest request)
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            System.Data.SqlClient.SqlCommand cm = CreateCommand();
            // For each pair the query takes the earliest GirisTarihi, the latest CikisTarihi and
            // the Max of the group codes, Pans and note. It sums the counts through isnull, so a
            // null adds 0; rows with Yet 2 and null give Yet 2. The trailing 1=1 lets each
            // optional filter be appended with "and".
            string query = " select Voucher,TurOp,Min(GirisTarihi) as GirisTarihi,Max(CikisTarihi) as CikisTarihi,Max(Grup1) as Grup1,Max(Grup2) as Grup2,Max(Grup3) as Grup3,Max(Grup4) as Grup4,Max(Grup5) as Grup5,Max(Pans) as Pans,Sum(isnull(Yet,0)) as Yet,Sum(isnull(Coc,0)) as Coc,Sum(isnull(Beb,0)) as Beb,Sum(isnull(OdaSayi,0)) as OdaSayi,Max(isnull(RezNotu,'')) as RezNotu "
            + " from RezotelUrun where 1=1 ";

            // A bound earlier than the cutoff constant, such as an unset DateTime.MinValue, counts
            // as absent and adds no condition. Each of the four date bounds is checked on its own.
            if (request.checkin.BeginDate >= new System.DateTime(2014, 1, 1))
            {
                query += " and GirisTarihi >= @checkinBegin ";
            }
            if (request.checkin.EndDate >= new System.DateTime(2014, 1, 1))
            {
                query += " and GirisTarihi <= @checkinend ";
            }
            if (request.checkOut.BeginDate >= new System.DateTime(2014, 1, 1))
            {
                query += " and CikisTarihi >=@checkoutBegin ";
            }
            if (request.checkOut.EndDate >= new System.DateTime(2014, 1, 1))
            {
                query += " and CikisTarihi <=@checkoutEnd ";
            }
            // A group filter is added only for a non-empty value and matches that value exactly.
            // Its parameter is added at the same time as its text.
            if (!string.IsNullOrEmpty(request.Group1))
            {
                query += " and Grup1 =@group1 ";
                cm.Parameters.AddWithValue("@group1", request.Group1);
            }
            if (!string.IsNullOrEmpty(request.Group2))
            {
                query += " and Grup2 =@group2 ";
                cm.Parameters.AddWithValue("@group2", request.Group2);
            }
            if (!string.IsNullOrEmpty(request.Group3))
            {
                query += " and Grup3 =@group3 ";
                cm.Parameters.AddWithValue("@group3", request.Group3);
            }
            if (!string.IsNullOrEmpty(request.Group4))
            {
                query += " and Grup4 =@group4 ";
                cm.Parameters.AddWithValue("@group4", request.Group4);
            }
            if (!string.IsNullOrEmpty(request.Group5))
            {
                query += " and Grup5 =@group5 ";
                cm.Parameters.AddWithValue("@group5", request.Group5);
            }
            if (!string.IsNullOrEmpty(request.voucherNo))
            {
                query += " and Voucher =@voucherNo ";
                cm.Parameters.AddWithValue("@voucherNo", request.voucherNo);
            }
            query += " Group by Voucher,Turop ";
            query += " order by Voucher ";
            cm.CommandText = query;
            // The four date parameters are added whether or not their conditions were appended to
            // the text. SQL Server accepts parameters that the statement does not reference.
            SqlParameter[] par = new SqlParameter[] { new SqlParameter("checkinBegin", request.checkin.BeginDate),
                new SqlParameter("checkinend", request.checkin.EndDate),
                new SqlParameter("checkoutBegin", request.checkOut.BeginDate),
                new SqlParameter("checkoutEnd", request.checkOut.EndDate)
            };
            cm.Parameters.AddRange(par);
            dataTable = DbOperation.GetDataTable(cm);
            int authority = BelteTixMain.yetki("Reservations")[0].RecId;
            // After isnull and Sum every group has a count, so .Value does not meet null. Each int
            // is cast to short for the count properties.
            List<ReservationDetailInfo> results = dataTable.AsEnumerable().Select(row => new ReservationDetailInfo
            {
                Voucher = row.Field<string>("Voucher"),
                CheckinDate = row.Field<DateTime?>("GirisTarihi"),
                CheckOutDate = row.Field<DateTime?>("CikisTarihi"),
                Remark = row.Field<string>("RezNotu"),
                RecordDate = DateTime.Now,
                RecordUser = BelteTixMain.bizimUser.UserCode,
                Authority = authority,
                GroupCode1 = row.Field<string>("Grup1"),
                GroupCode2 = row.Field<string>("Grup2"),
                GroupCode3 = row.Field<string>("Grup3"),
                GroupCode4 = row.Field<string>("Grup4"),
                GroupCode5 = row.Field<string>("Grup5"),
                Code1 = row.Field<string>("Pans"),
                Code2 = row.Field<string>("Turop"),
                Adult = (short)row.Field<int?>("Yet").Value,
                Child = (short)row.Field<int?>("Coc").Value,
                Baby = (short)row.Field<int?>("Beb").Value,
                RoomNumber = (short)row.Field<int?>("OdaSayi").Value,
            }).ToList();

            // OperatorId is resolved from Turop, BoardId from Pans, and HotelId from GroupCode1,
            // which is matched as a hotel code. An id with no cached match keeps its default.
            foreach (ReservationDetailInfo it in results)
            {
                var oper = BelteTixMain.operatorList.FirstOrDefault(r => r.OperatorCode == it.Code2);
                if (oper != null)
                {
                    it.OperatorId = oper.RecId;

                }
                var board = BelteTixMain.BoardList.FirstOrDefault(r => r.Code == it.Code1);
                if (board != null)
                {
                    it.BoardId = board.RecId;

                }
                var hotel = BelteTixMain.hotelList.FirstOrDefault(r => r.HotelCode == it.GroupCode1);
                if (hotel != null)
                {
                    it.HotelId = hotel.RecId;

                }
            }
            return results;
        }
        /// <summary>
        /// Reads RezOtel rows, optionally filtered by voucher, Grup1 and Turop, into
        /// ReservationDetail objects for productId. The buy and sale sides get the same dates,
        /// operator, board and hotel. Customers from RezMusV are then linked to each line.
        /// </summary>
        public List<ReservationDetail> GetReservationDetails(string voucher, string productCode, string operatorCode, int productId, List<BelteTix.Data.ReservationCustomer> customers)
        {

            System.Data.DataTable dataTable = new System.Data.DataTable();
            System.Data.SqlClient.SqlCommand cm = CreateCommand();
            string query = " select  R.Urun,R.Voucher,R.Turop,  R.GirisTarihi, R.CikisTarihi, R.Pans, R.Otel, "
                + " R.SatTarihi, R.Yet, R.Coc, R.Beb, R.Grup1, R.Grup2, R.Grup3, R.Grup4, R.Grup5, "
            + " R.Sira, R.OdaSayi, R.RezNotu, R.DipNotu, R.TrfNotu, R.Crt_Date, R.RezType "
             + " from RezOtel R "
             + "  where 1=1 ";
            // Each filter applies only when its argument is non-empty. With all three arguments
            // empty, the whole RezOtel table is read.
            if (!string.IsNullOrEmpty(voucher))
            {
                query += " and R.Voucher = @voucher";
                cm.Parameters.AddWithValue("@voucher", voucher);
            }
            if (!string.IsNullOrEmpty(productCode))
            {
                query += " and R.Grup1 = @productCode";
                cm.Parameters.AddWithValue("@productCode", productCode);
            }
            if (!string.IsNullOrEmpty(operatorCode))
            {
                query += " and R.Turop = @operatorCode";
                cm.Parameters.AddWithValue("@operatorCode", operatorCode);
            }
            cm.CommandText = query;
            dataTable = DbOperation.GetDataTable(cm);
            int authority = BelteTixMain.yetki("Reservations")[0].RecId;
            // Sira drives three values: Sira 3 gives OrderNumber 4, DailyPlanId 3 and RecId -3. A
            // null Sira makes these casts throw InvalidOperationException.
            List<ReservationDetail> results = dataTable.AsEnumerable().Select(row => new ReservationDetail
            {
                CheckinDate = row.Field<DateTime?>("GirisTarihi"),
                CheckOutDate = row.Field<DateTime?>("CikisTarihi"),
                BuyCheckinDate = row.Field<DateTime?>("GirisTarihi"),
                BuyCheckOutDate = row.Field<DateTime?>("CikisTarihi"),
                SaleCheckinDate = row.Field<DateTime?>("GirisTarihi"),
                SaleCheckOutDate = row.Field<DateTime?>("CikisTarihi"),
                Remark = row.Field<string>("RezNotu"),
                State = State.AddNew,
                RecordDate = DateTime.Now,
                RecordUser = BelteTixMain.bizimUser.UserCode,
                Authority = authority,
                GroupCode1 = row.Field<string>("Grup1"),
                GroupCode2 = row.Field<string>("Grup2"),
                GroupCode3 = row.Field<string>("Grup3"),
                GroupCode4 = row.Field<string>("Grup4"),
                GroupCode5 = row.Field<string>("Grup5"),
                Code1 = row.Field<string>("Pans"),
                Code2 = row.Field<string>("Turop"),
                Code3 = row.Field<string>("Otel"),
                Adult = row.Field<short?>("Yet"),
                Child = row.Field<short?>("Coc"),
                Baby = row.Field<short?>("Beb"),
                RoomNumber = row.Field<short?>("OdaSayi"),
                OrderNumber = (short)(row.Field<short?>("Sira") + 1),
                BuyInvoice = 1,
                SaleInvoice = 0,
                ReservationType = 1,
                RecordSource = 1,
                Balloon = 0,
                ProductId = productId,
                DailyPlanId = (int)row.Field<short?>("Sira"),
                RecId = (int)row.Field<short?>("Sira") * -1,
                SaleDate = row.Field<DateTime?>("SatTarihi"),
                BuySaleDate = row.Field<DateTime?>("SatTarihi"),

            }).ToList();
            int RecId = int.MinValue;
            foreach (ReservationDetail it in results)
            {
                var oper = BelteTixMain.operatorList.FirstOrDefault(r => r.OperatorCode == it.Code2);
                if (oper != null)
                {
                    it.BuyOperatorId = oper.RecId;
                    it.SaleOperatorId = oper.RecId;
                }
                // The board id is copied to the buy and sale sides here.
                var board = BelteTixMain.BoardList.FirstOrDefault(r => r.Code == it.Code1);
                if (board != null)
                {
                    it.BoardId = board.RecId;
                    it.BuyBoardId = board.RecId;
                    it.SaleBoardId = board.RecId;
                }
                var hotel = BelteTixMain.hotelList.FirstOrDefault(r => r.HotelCode == it.Code3);
                if (hotel != null)
                {
                    it.HotelId = hotel.RecId;
                    it.BuyHotelId = hotel.RecId;
                    it.SaleHotelId = hotel.RecId;
                }
                // Each detail starts with a null summary and empty child collections. Only the
                // customer links added below fill any of them.
                it.ReservationSummary = null;
                it.ReservationDetailCustomers = new List<ReservationDetailCustomer>();
                it.InvoiceCalcControls = new List<InvoiceCalcControl>();
                it.ResDailyDetails = new List<ResDailyDetail>();
                it.ReservationB2BMarkup = new List<ReservationB2BMarkup>();
                // Negating RecId restores Sira, so -3 becomes "3" and RezMusV is filtered by
                // RezSira to this line's customers. Sira 0 gives "0", which still filters. The
                // method's voucher argument is passed through, and GetCustomers sends null as an
                // empty string.
                var crustomers = GetCustomers(voucher, operatorCode, (it.RecId * -1).ToString());
                foreach (ReservationCustomer it2 in crustomers)
                {
                    // Customers are matched by first name only, and the first caller entry with
                    // that name wins. Rows with no match are skipped. The caller's list and each
                    // entry's Customer must be non-null for this lookup to run.
                    var customer = customers.FirstOrDefault(r => r.Customer.FirstName == it2.Customer.FirstName);
                    if (customer == null)
                    {
                        continue;
                    }
                    // Builds a new link row with RecId 0 that points at the detail's negative
                    // RecId. It copies the matched entry's customer id, flights, hotels, regions
                    // and transfer dates and types. Both transfer flags are reset to 0, and
                    // Customer is nulled so only the id carries the reference.
                    ReservationDetailCustomer customer1 = new ReservationDetailCustomer();
                    customer1.ReservationDetailId = it.RecId;

                    customer1.State = State.AddNew;
                    customer1.RecId = 0;
                    customer1.CustomerId = customer.CustomerId;
                    customer1.Customer = null;
                    customer1.SrcFlightId = customer.SrcFlightId;
                    customer1.SrcHotelId = customer.SrcHotelId;
                    customer1.SrcRegionId = customer.SrcRegionId;
                    customer1.SrcTransfer = 0;
                    customer1.TrgFlightId = customer.TrgFlightId;
                    customer1.TrgHotelId = customer.TrgHotelId;
                    customer1.TrgRegionId = customer.TrgRegionId;
                    customer1.TrgTransfer = 0;
                    customer1.TrgTransferDate = customer.TrgTransferDate;
                    customer1.SrcTransferDate = customer.SrcTransferDate;
                    customer1.SrcTransferType = customer.SrcTransferType;
                    customer1.TrgTransferType = customer.TrgTransferType;

                    it.ReservationDetailCustomers.Add(customer1);
                    RecId += 1;
                }
            }
            return results;

        }
        /// <summary>
        /// Reads the MusteriUrun rows for one voucher and operator into ReservationCustomer
        /// objects, each holding a new Customer. Both objects are marked AddNew.
        /// </summary>
        public List<ReservationCustomer> GetCustomers(string voucher, string operatorCode)
        {
            List<ReservationCustomer> customers = new List<ReservationCustomer>();
            try
            {

                System.Data.DataTable dataTable = new System.Data.DataTable();
                System.Data.SqlClient.SqlCommand cm = CreateCommand();
                string query = "select * from MusteriUrun where Voucher =@voucher and Turop = @operatorCode";
                // A null argument is sent as an empty string, so a null voucher matches only rows
                // whose Voucher is empty and does not raise an error.
                cm.Parameters.AddWithValue("@voucher", voucher ?? string.Empty);
                cm.Parameters.AddWithValue("@operatorCode", operatorCode ?? string.Empty);
                cm.CommandText = query;
                dataTable = DbOperation.GetDataTable(cm);
                // Each row gets a distinct negative id: the first int.MinValue, the second
                // int.MinValue + 1, and so on. The sequence restarts on every call, so ids from
                // separate calls can repeat.
                int RecId = int.MinValue;
                foreach (System.Data.DataRow item in dataTable.Rows)
                {
                    ReservationCustomer reservationCustomer = new ReservationCustomer();
                    reservationCustomer.Customer = new BelteTix.Data.Customer();
                    reservationCustomer.Customer.Titler = item["Unvan"].ToString();

                    // A name longer than 28 characters keeps only its first 28; a 30-character
                    // name loses its last two. A database null converts to an empty string here.
                    if (item["Adi"].ToString().Length > 28)
                        reservationCustomer.Customer.FirstName = item["Adi"].ToString().Substring(0, 28);
                    else
                        reservationCustomer.Customer.FirstName = item["Adi"].ToString();
                    // The whole name from Adi goes into FirstName, and LastName is fixed to ".".
                    reservationCustomer.Customer.LastName = ".";
                    reservationCustomer.Customer.RecId = RecId;

                    reservationCustomer.Customer.State = State.AddNew;
                    // An empty or null Yasi becomes 0. Any other text must parse as a number from
                    // 0 to 255, or Convert.ToByte throws.
                    reservationCustomer.Customer.Age = Convert.ToByte((item["Yasi"].ToString() == "" ? "0" : item["Yasi"].ToString()));
                    reservationCustomer.RecId = RecId;
                    reservationCustomer.CustomerId = RecId;
                    // GelYeri is matched against FlightCode in the cached FlightList to set
                    // SrcFlightId, and DonYeri likewise sets TrgFlightId. An empty code or one
                    // with no match leaves the id unset.
                    if (!string.IsNullOrEmpty(item["GelYeri"].ToString()))
                    {
                        var gelFlight = BelteTixMain.FlightList.FirstOrDefault(r => r.FlightCode == item["GelYeri"].ToString());
                        if (gelFlight != null)
                        {
                            reservationCustomer.SrcFlightId = (int?)gelFlight.RecId;

                        }
                    }
                    if (!string.IsNullOrEmpty(item["DonYeri"].ToString()))
                    {
                        var donFlight = BelteTixMain.FlightList.FirstOrDefault(r => r.FlightCode == item["DonYeri"].ToString());
                        if (donFlight != null)
                        {
                            reservationCustomer.TrgFlightId = (int?)donFlight.RecId;

                        }
                    }
                    customers.Add(reservationCustomer);
                    RecId += 1;

                }
            }
            catch (Exception)
            {

                // The bare throw rethrows the original exception with its stack trace. Failures
                // from GetDataTable or the row mapping reach the caller unchanged.
                throw;
            }
            return customers;
        }
        /// <summary>
        /// Runs the same MusteriUrun query and mapping as the two-argument GetCustomers. It returns
        /// ReservationDetailCustomer objects instead, with Customer filled and the flight ids set
        /// on the link object itself.
        /// </summary>
        public List<ReservationDetailCustomer> GetCustomersForProduct(string voucher, string operatorCode)
        {
            List<ReservationDetailCustomer> customers = new List<ReservationDetailCustomer>();
            try
            {

                System.Data.DataTable dataTable = new System.Data.DataTable();
                System.Data.SqlClient.SqlCommand cm = CreateCommand();
                string query = "select * from MusteriUrun where Voucher =@voucher and Turop = @operatorCode";
                cm.Parameters.AddWithValue("@voucher", voucher ?? string.Empty);
                cm.Parameters.AddWithValue("@operatorCode", operatorCode ?? string.Empty);
                cm.CommandText = query;
                dataTable = DbOperation.GetDataTable(cm);
                // Uses the same per-call negative id sequence starting at int.MinValue, assigned
                // to the link, its CustomerId and the nested Customer.
                int RecId = int.MinValue;
                foreach (System.Data.DataRow item in dataTable.Rows)
                {
                    ReservationDetailCustomer reservationCustomer = new ReservationDetailCustomer();
                    reservationCustomer.Customer = new BelteTix.Data.Customer();
                    reservationCustomer.Customer.Titler = item["Unvan"].ToString();

                    if (item["Adi"].ToString().Length > 28)
                        reservationCustomer.Customer.FirstName = item["Adi"].ToString().Substring(0, 28);
                    else
                        reservationCustomer.Customer.FirstName = item["Adi"].ToString();
                    reservationCustomer.Customer.LastName = ".";
                    reservationCustomer.Customer.RecId = RecId;

                    reservationCustomer.Customer.State = State.AddNew;
                    // Empty or null Yasi gives age 0. Non-numeric text, or a value outside 0 to
                    // 255, throws.
                    reservationCustomer.Customer.Age = Convert.ToByte((item["Yasi"].ToString() == "" ? "0" : item["Yasi"].ToString()));
                    reservationCustomer.RecId = RecId;
                    reservationCustomer.CustomerId = RecId;
                    if (!string.IsNullOrEmpty(item["GelYeri"].ToString()))
                    {
                        var gelFlight = BelteTixMain.FlightList.FirstOrDefault(r => r.FlightCode == item["GelYeri"].ToString());
                        if (gelFlight != null)
                        {
                            reservationCustomer.SrcFlightId = (int?)gelFlight.RecId;

                        }
                    }
                    if (!string.IsNullOrEmpty(item["DonYeri"].ToString()))
                    {
                        var donFlight = BelteTixMain.FlightList.FirstOrDefault(r => r.FlightCode == item["DonYeri"].ToString());
                        if (donFlight != null)
                        {
                            reservationCustomer.TrgFlightId = (int?)donFlight.RecId;

                        }
                    }
                    customers.Add(reservationCustomer);
                    RecId += 1;

                }
            }
            catch (Exception)
            {

                throw;
            }
            return customers;
        }
        /// <summary>
        /// Reads customers from RezMusV rather than MusteriUrun, optionally narrowed to one
        /// reservation line through RezSira. GetReservationDetails calls it once per detail. Unlike
        /// the MusteriUrun readers, this one leaves LastName unset.
        /// </summary>
        public List<ReservationCustomer> GetCustomers(string voucher, string operatorCode, string sira)
        {
            List<ReservationCustomer> customers = new List<ReservationCustomer>();
            try
            {

                System.Data.DataTable dataTable = new System.Data.DataTable();
                System.Data.SqlClient.SqlCommand cm = CreateCommand();
                string query = "select * from RezMusV where Voucher =@voucher and Turop = @operatorCode";
                cm.Parameters.AddWithValue("@voucher", voucher ?? string.Empty);
                cm.Parameters.AddWithValue("@operatorCode", operatorCode ?? string.Empty);
                if (!string.IsNullOrEmpty(sira))
                {
                    // When sira is empty, every customer of the voucher and operator is returned
                    // regardless of line.
                    query += " and RezSira = @sira";
                    cm.Parameters.AddWithValue("@sira", sira);
                }
                cm.CommandText = query;
                dataTable = DbOperation.GetDataTable(cm);
                int RecId = int.MinValue;
                foreach (System.Data.DataRow item in dataTable.Rows)
                {
                    ReservationCustomer reservationCustomer = new ReservationCustomer();
                    reservationCustomer.Customer = new BelteTix.Data.Customer();
                    reservationCustomer.Customer.Titler = item["Unvan"].ToString();

                    // The same 28-character cut is applied here, so first names compared in
                    // GetReservationDetails line up with caller entries built by the other
                    // readers.
                    if (item["Adi"].ToString().Length > 28)
                        reservationCustomer.Customer.FirstName = item["Adi"].ToString().Substring(0, 28);
                    else
                        reservationCustomer.Customer.FirstName = item["Adi"].ToString();
                    reservationCustomer.Customer.RecId = RecId;

                    reservationCustomer.Customer.State = State.AddNew;
                    // Same age rule: empty or null gives 0, and anything outside 0 to 255 throws.
                    reservationCustomer.Customer.Age = Convert.ToByte((item["Yasi"].ToString() == "" ? "0" : item["Yasi"].ToString()));
                    reservationCustomer.RecId = RecId;
                    reservationCustomer.CustomerId = RecId;
                    if (!string.IsNullOrEmpty(item["GelYeri"].ToString()))
                    {
                        var gelFlight = BelteTixMain.FlightList.FirstOrDefault(r => r.FlightCode == item["GelYeri"].ToString());
                        if (gelFlight != null)
                        {
                            reservationCustomer.SrcFlightId = (int?)gelFlight.RecId;

                        }
                    }
                    if (!string.IsNullOrEmpty(item["DonYeri"].ToString()))
                    {
                        var donFlight = BelteTixMain.FlightList.FirstOrDefault(r => r.FlightCode == item["DonYeri"].ToString());
                        if (donFlight != null)
                        {
                            reservationCustomer.TrgFlightId = (int?)donFlight.RecId;

                        }
                    }
                    customers.Add(reservationCustomer);
                    // Advances the negative id so the next customer from this call gets a distinct
                    // value.
                    RecId += 1;

                }
            }
            catch (Exception)
            {

                throw;
            }
            return customers;
        }

    }
}
