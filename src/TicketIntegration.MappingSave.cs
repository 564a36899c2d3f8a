/*
 * Manages the code-to-cross-code mapping grids of the ticket integration form and sends their
 * edits to the server. The gridView5, 6, 7 and 9 handlers each serve one category of Deffination
 * rows (operator, hotel, region and service), which Save and delete tell apart by a byte type.
 * Validation requires both cells of a row, moving focus saves any changed row through
 * UpdateWebTicketCross, and the delete buttons confirm, send a DeleteTrue state, and then drop the
 * row from its in-memory list and grid. Helpers also post XML to a web address and read the reply
 * into a DataSet, insert flights, and load semicolon-separated CSV files into string tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library;

namespace BelteTix
{
public partial class TicketIntegration : Form
{
	private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Posts requestXml to WebAdress with the process's default credentials and parses the reply.
	/// The reply goes through a temporary file so that DataSet.ReadXml can infer its tables.
	/// Network and parse exceptions are not caught here and reach the caller.
	/// </summary>
	private DataSet GetDataSet(string requestXml, string WebAdress)
	{
		XmlDocument xmlDocument = new XmlDocument();
		// With no resolver, LoadXml does not fetch DTDs or external entities that the reply refers
		// to.
		xmlDocument.XmlResolver = null;
		HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(WebAdress);
		httpWebRequest.Method = "POST";
		httpWebRequest.Credentials = CredentialCache.DefaultCredentials;
		httpWebRequest.ContentType = "text/xml; charset=utf-8";
		// The length is counted in UTF-8 bytes, not characters, so a body containing 'ş' counts
		// two bytes for it. A StreamWriter built on a bare stream writes UTF-8 without a BOM, so
		// the body it sends matches this count.
		httpWebRequest.ContentLength = Encoding.UTF8.GetByteCount(requestXml);
		StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream());
		streamWriter.Write(requestXml);
		// Closing the writer flushes the whole body and closes the request stream before
		// GetResponse is called.
		streamWriter.Close();
		HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
		Stream responseStream = httpWebResponse.GetResponseStream();
		StreamReader streamReader = new StreamReader(responseStream);
		string xml = streamReader.ReadToEnd();
		streamReader.Close();
		responseStream.Close();
		httpWebResponse.Close();
		xmlDocument.LoadXml(xml);
		// The name is month, day, four-digit year, hour, minute and second, each part except the
		// year padded to two digits. Two calls within the same second therefore use the same file
		// name.
		string stampedName = DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0') + DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString().PadLeft(2, '0') + DateTime.Now.Minute.ToString().PadLeft(2, '0') + DateTime.Now.Second.ToString()
			.PadLeft(2, '0') + ".xml";
		string tempPath = Path.GetTempPath();
		string folder = tempPath;
		string fileName = folder + "\\" + stampedName;
		DataSet dataSet = new DataSet();
		xmlDocument.Save(fileName);
		// In Fragment mode the reply's elements are read as data, and the resulting tables and
		// columns follow the reply's structure.
		dataSet.ReadXml(fileName, XmlReadMode.Fragment);
		File.Delete(fileName);
		return dataSet;
	}

	/// <summary>
	/// Validates hotel rows. The handler first clears earlier column errors, then adds one message
	/// for each empty cell and marks the row invalid, which keeps focus on it. If both cells are
	/// empty, ErrorText holds both lines, so the second column's error shows both messages.
	/// </summary>
	private void gridView6_ValidateRow(object sender, ValidateRowEventArgs e)
	{
		e.ErrorText = "";
		gridView6.ClearColumnErrors();
		// Convert.ToString returns an empty string for a null or DBNull cell, so IsNullOrEmpty
		// catches both.
		string code = Convert.ToString(gridView6.GetRowCellValue(e.RowHandle, gridColumn14));
		string description = Convert.ToString(gridView6.GetRowCellValue(e.RowHandle, gridColumn15));
		if (string.IsNullOrEmpty(code))
		{
			e.ErrorText += "Kod Seçiniz...\r\n";
			gridView6.SetColumnError(gridColumn14, e.ErrorText);
			e.Valid = false;
		}
		if (string.IsNullOrEmpty(description))
		{
			e.ErrorText += "Tanım Seçiniz...\r\n";
			gridView6.SetColumnError(gridColumn15, e.ErrorText);
			e.Valid = false;
		}
	}

	/// <summary>
	/// Validates region rows (gridColumn18 and 19) by the same rules as the hotel grid.
	/// </summary>
	private void gridView7_ValidateRow(object sender, ValidateRowEventArgs e)
	{
		e.ErrorText = "";
		gridView7.ClearColumnErrors();
		string code = Convert.ToString(gridView7.GetRowCellValue(e.RowHandle, gridColumn18));
		string description = Convert.ToString(gridView7.GetRowCellValue(e.RowHandle, gridColumn19));
		if (string.IsNullOrEmpty(code))
		{
			e.ErrorText += "Kod Seçiniz...\r\n";
			gridView7.SetColumnError(gridColumn18, e.ErrorText);
			e.Valid = false;
		}
		if (string.IsNullOrEmpty(description))
		{
			e.ErrorText += "Tanım Seçiniz...\r\n";
			gridView7.SetColumnError(gridColumn19, e.ErrorText);
			e.Valid = false;
		}
	}

	/// <summary>
	/// Validates operator rows (gridColumn10 and 11) by the same rules as the hotel grid.
	/// </summary>
	private void gridView5_ValidateRow(object sender, ValidateRowEventArgs e)
	{
		e.ErrorText = "";
		gridView5.ClearColumnErrors();
		string code = Convert.ToString(gridView5.GetRowCellValue(e.RowHandle, gridColumn10));
		string description = Convert.ToString(gridView5.GetRowCellValue(e.RowHandle, gridColumn11));
		if (string.IsNullOrEmpty(code))
		{
			e.ErrorText += "Kod Seçiniz...\r\n";
			gridView5.SetColumnError(gridColumn10, e.ErrorText);
			e.Valid = false;
		}
		if (string.IsNullOrEmpty(description))
		{
			e.ErrorText += "Tanım Seçiniz...\r\n";
			gridView5.SetColumnError(gridColumn11, e.ErrorText);
			e.Valid = false;
		}
	}

	/// <summary>
	/// Validates service rows (gridColumn26 and 27) by the same rules as the hotel grid.
	/// </summary>
	private void gridView9_ValidateRow(object sender, ValidateRowEventArgs e)
	{
		e.ErrorText = "";
		gridView9.ClearColumnErrors();
		string code = Convert.ToString(gridView9.GetRowCellValue(e.RowHandle, gridColumn26));
		string description = Convert.ToString(gridView9.GetRowCellValue(e.RowHandle, gridColumn27));
		if (string.IsNullOrEmpty(code))
		{
			e.ErrorText += "Kod Seçiniz...\r\n";
			gridView9.SetColumnError(gridColumn26, e.ErrorText);
			e.Valid = false;
		}
		if (string.IsNullOrEmpty(description))
		{
			e.ErrorText += "Tanım Seçiniz...\r\n";
			gridView9.SetColumnError(gridColumn27, e.ErrorText);
			e.Valid = false;
		}
	}

	private void gridView8_ValidateRow(object sender, ValidateRowEventArgs e)
	{
	}

	/// <summary>
	/// Sends both the newly focused row and the row just left to Save, so an edit is stored as soon
	/// as focus moves. An invalid handle yields no row, and Save skips a null row.
	/// </summary>
	private void gridView6_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
	{
		Deffination oRow = (Deffination)gridView6.GetRow(e.FocusedRowHandle);
		Deffination oRow2 = (Deffination)gridView6.GetRow(e.PrevFocusedRowHandle);
		Save(oRow, oRow2, 0);
	}

	/// <summary>
	/// Saves each of the two rows only when its State is not UnChange. The type picks which
	/// WebTicketCross pair gets Code and CrossCode: 0 hotel, 1 operator, 2 service, 3 flight, 4
	/// region. State, RecId and OperatorId are always copied. On success the row becomes UnChange
	/// and takes the server's RecId, so a newly inserted row carries its id into later updates.
	/// </summary>
	private void Save(Deffination oRow, Deffination oRow2, byte type)
	{
		if (oRow != null && oRow.State != State.UnChange)
		{
			WebTicketCross webTicketCross = new WebTicketCross();
			if (type == 0)
			{
				webTicketCross.HotelCode = oRow.Code;
				webTicketCross.HotelCrossCode = oRow.CrossCode;
			}
			if (type == 1)
			{
				webTicketCross.OperatorCode = oRow.Code;
				webTicketCross.OperatorCrossCode = oRow.CrossCode;
			}
			if (type == 2)
			{
				webTicketCross.ServiceCode = oRow.Code;
				webTicketCross.ServiceCrossCode = oRow.CrossCode;
			}
			if (type == 3)
			{
				webTicketCross.FlightCode = oRow.Code;
				webTicketCross.FlightCrossCode = oRow.CrossCode;
			}
			if (type == 4)
			{
				webTicketCross.RegionCode = oRow.Code;
				webTicketCross.RegionCrossCode = oRow.CrossCode;
			}
			webTicketCross.State = oRow.State;
			webTicketCross.RecId = oRow.RecId;
			webTicketCross.OperatorId = oRow.OperatorId;
			returnMessage returnMessage = BelteTixMain.rClient.UpdateWebTicketCross(webTicketCross);
			// If the server reports an error for the focused row, the message is shown and the
			// previous row is not sent in this call.
			if (returnMessage.ErrorType != 0)
			{
				MessageBox.Show(returnMessage.Message);
				return;
			}
			oRow.State = State.UnChange;
			oRow.RecId = returnMessage.RecId;
		}
		// The previous row follows the same steps. On failure only the message is shown and its
		// State is kept, so it is sent again when it next takes part in a focus change.
		if (oRow2 == null || oRow2.State == State.UnChange)
		{
			return;
		}
		WebTicketCross webTicketCross2 = new WebTicketCross();
		if (type == 0)
		{
			webTicketCross2.HotelCode = oRow2.Code;
			webTicketCross2.HotelCrossCode = oRow2.CrossCode;
		}
		if (type == 1)
		{
			webTicketCross2.OperatorCode = oRow2.Code;
			webTicketCross2.OperatorCrossCode = oRow2.CrossCode;
		}
		if (type == 2)
		{
			webTicketCross2.ServiceCode = oRow2.Code;
			webTicketCross2.ServiceCrossCode = oRow2.CrossCode;
		}
		if (type == 3)
		{
			webTicketCross2.FlightCode = oRow2.Code;
			webTicketCross2.FlightCrossCode = oRow2.CrossCode;
		}
		if (type == 4)
		{
			webTicketCross2.RegionCode = oRow2.Code;
			webTicketCross2.RegionCrossCode = oRow2.CrossCode;
		}
		webTicketCross2.State = oRow2.State;
		webTicketCross2.RecId = oRow2.RecId;
		webTicketCross2.OperatorId = oRow2.OperatorId;
		returnMessage returnMessage2 = BelteTixMain.rClient.UpdateWebTicketCross(webTicketCross2);
		if (returnMessage2.ErrorType != 0)
		{
			MessageBox.Show(returnMessage2.Message);
		}
		else
		{
			oRow2.State = State.UnChange;
			oRow2.RecId = returnMessage2.RecId;
		}
	}

	/// <summary>
	/// Region grid: saves with type 4.
	/// </summary>
	private void gridView7_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
	{
		Deffination oRow = (Deffination)gridView7.GetRow(e.FocusedRowHandle);
		Deffination oRow2 = (Deffination)gridView7.GetRow(e.PrevFocusedRowHandle);
		Save(oRow, oRow2, 4);
	}

	/// <summary>
	/// Operator grid: saves with type 1.
	/// </summary>
	private void gridView5_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
	{
		Deffination oRow = (Deffination)gridView5.GetRow(e.FocusedRowHandle);
		Deffination oRow2 = (Deffination)gridView5.GetRow(e.PrevFocusedRowHandle);
		Save(oRow, oRow2, 1);
	}

	/// <summary>
	/// Service grid: saves with type 2.
	/// </summary>
	private void gridView9_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
	{
		Deffination oRow = (Deffination)gridView9.GetRow(e.FocusedRowHandle);
		Deffination oRow2 = (Deffination)gridView9.GetRow(e.PrevFocusedRowHandle);
		Save(oRow, oRow2, 2);
	}

	private void gridView8_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
	{
	}

	/// <summary>
	/// Deletes one mapping row after the user confirms. The server is told through
	/// UpdateWebTicketCross with the state DeleteTrue. Only when the server accepts is the row
	/// removed by RecId from its list, the list rebound, and the grid refreshed.
	/// </summary>
	private void delete(Deffination oRow, int type)
	{
		if (oRow == null)
		{
			return;
		}
		if (oRow == null)
		{
			if (type == 0)
			{
				HotelDefination.RemoveAt(HotelDefination.FindIndex((Deffination c) => c.RecId == oRow.RecId));
				OtelCrossbindingSource.DataSource = HotelDefination;
				gridControl6.RefreshDataSource();
			}
			if (type == 1)
			{
				OperatorDefination.RemoveAt(OperatorDefination.FindIndex((Deffination c) => c.RecId == oRow.RecId));
				OperatorCrossbindingSource.DataSource = OperatorDefination;
				gridControl5.RefreshDataSource();
			}
			if (type == 2)
			{
				ServiceTypeDefination.RemoveAt(ServiceTypeDefination.FindIndex((Deffination c) => c.RecId == oRow.RecId));
				ServicetypeCrossbindingSource.DataSource = ServiceTypeDefination;
				gridControl9.RefreshDataSource();
			}
			if (type == 3)
			{
				FlightDefination.RemoveAt(FlightDefination.FindIndex((Deffination c) => c.RecId == oRow.RecId));
				FlightCrossbindingSource.DataSource = FlightDefination;
			}
			if (type == 4)
			{
				RegionDefination.RemoveAt(RegionDefination.FindIndex((Deffination c) => c.RecId == oRow.RecId));
				TransferCrossbindingSource.DataSource = RegionDefination;
				gridControl7.RefreshDataSource();
			}
			return;
		}
		// The prompt text and caption are passed through kelimeKontrol with the form's Name.
		// Answering No leaves the row untouched.
		if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Silinecek Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat!!", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
		{
			return;
		}
		// The row is marked DeleteTrue before the RecId check. A row with RecId 0 or less is only
		// marked here and is not sent or removed.
		oRow.State = State.DeleteTrue;
		if (oRow.RecId <= 0)
		{
			return;
		}
		WebTicketCross webTicketCross = new WebTicketCross();
		if (type == 0)
		{
			webTicketCross.HotelCode = oRow.Code;
			webTicketCross.HotelCrossCode = oRow.CrossCode;
		}
		if (type == 1)
		{
			webTicketCross.OperatorCode = oRow.Code;
			webTicketCross.OperatorCrossCode = oRow.CrossCode;
		}
		if (type == 2)
		{
			webTicketCross.ServiceCode = oRow.Code;
			webTicketCross.ServiceCrossCode = oRow.CrossCode;
		}
		if (type == 3)
		{
			webTicketCross.FlightCode = oRow.Code;
			webTicketCross.FlightCrossCode = oRow.CrossCode;
		}
		if (type == 4)
		{
			webTicketCross.RegionCode = oRow.Code;
			webTicketCross.RegionCrossCode = oRow.CrossCode;
		}
		webTicketCross.State = oRow.State;
		webTicketCross.RecId = oRow.RecId;
		webTicketCross.OperatorId = oRow.OperatorId;
		returnMessage returnMessage = BelteTixMain.rClient.UpdateWebTicketCross(webTicketCross);
		// On a server error the message is shown and the row stays in the grid, still marked
		// DeleteTrue.
		if (returnMessage.ErrorType != 0)
		{
			MessageBox.Show(returnMessage.Message);
			return;
		}
		// FindIndex matches on RecId, so the row removed is the one with the RecId the server just
		// confirmed.
		if (type == 0)
		{
			HotelDefination.RemoveAt(HotelDefination.FindIndex((Deffination c) => c.RecId == oRow.RecId));
			OtelCrossbindingSource.DataSource = HotelDefination;
			gridControl6.RefreshDataSource();
		}
		if (type == 1)
		{
			OperatorDefination.RemoveAt(OperatorDefination.FindIndex((Deffination c) => c.RecId == oRow.RecId));
			OperatorCrossbindingSource.DataSource = OperatorDefination;
			gridControl5.RefreshDataSource();
		}
		if (type == 2)
		{
			ServiceTypeDefination.RemoveAt(ServiceTypeDefination.FindIndex((Deffination c) => c.RecId == oRow.RecId));
			ServicetypeCrossbindingSource.DataSource = ServiceTypeDefination;
			gridControl9.RefreshDataSource();
		}
		if (type == 4)
		{
			RegionDefination.RemoveAt(RegionDefination.FindIndex((Deffination c) => c.RecId == oRow.RecId));
			TransferCrossbindingSource.DataSource = RegionDefination;
			gridControl7.RefreshDataSource();
		}
	}

	/// <summary>
	/// Each delete button passes its grid's focused row and type: this one hotel (0), simpleButton5
	/// operator (1), simpleButton9 service (2), simpleButton7 region (4).
	/// </summary>
	private void simpleButton6_Click(object sender, EventArgs e)
	{
		Deffination definition = (Deffination)gridView6.GetFocusedRow();
		delete(definition, 0);
	}

	private void simpleButton5_Click(object sender, EventArgs e)
	{
		Deffination definition = (Deffination)gridView5.GetFocusedRow();
		delete(definition, 1);
	}

	private void simpleButton9_Click(object sender, EventArgs e)
	{
		Deffination definition = (Deffination)gridView9.GetFocusedRow();
		delete(definition, 2);
	}

	private void simpleButton8_Click(object sender, EventArgs e)
	{
	}

	private void simpleButton7_Click(object sender, EventArgs e)
	{
		Deffination definition = (Deffination)gridView7.GetFocusedRow();
		delete(definition, 4);
	}

	/// <summary>
	/// Inserts a flight whose route uses the regions matching From and To, then caches it in
	/// BelteTixMain.FlightList. Returns the new RecId, or 0 if the server rejects the insert.
	/// </summary>
	private int flightRecord(string FlightCode, int ucakyetki, string From, string To, byte RoundTrip)
	{
		// Null becomes empty and whitespace is trimmed, so region codes are compared exactly.
		FlightCode = (FlightCode ?? "").Trim();
		From = (From ?? "").Trim();
		To = (To ?? "").Trim();
		// When depp is set, From and To are swapped before the region lookup, so the flight is
		// recorded in the opposite direction.
		if (depp)
		{
			string oldFrom = From;
			string oldTo = To;
			From = oldTo;
			To = oldFrom;
		}
		List<Flight> list = new List<Flight>();
		int regionAuthority = BelteTixMain.AuthorityList.Where((Authority r) => r.FormName == "Regions").Select((Authority r) => r.RecId).FirstOrDefault();
		Flight flight = null;
		Region fromRegion = BelteTixMain.regionList.Where((Region p) => p.RegionCode == From).FirstOrDefault();
		Region toRegion = BelteTixMain.regionList.Where((Region p) => p.RegionCode == To).FirstOrDefault();
		// A code with no matching region falls back to a new Region, and that object's RecId is
		// sent as FromId, AirPortId or ToId.
		Region departure = new Region();
		if (fromRegion != null)
		{
			departure = fromRegion;
		}
		Region arrival = new Region();
		if (toRegion != null)
		{
			arrival = toRegion;
		}
		int flightId = 0;
		if (flight == null)
		{
			returnMessage returnMessage = new returnMessage();
			// The insert is tried once. If the call itself throws, the error is shown and the
			// method returns 0. A failure the server reports in returnMessage is not retried; it
			// is shown to the user and the method returns 0.
			while (true)
			{
				try
				{
					// The new flight uses the code as its Remark and the departure region as its
					// airport. RecordUser is "Text " followed by the current user's code, and the
					// validity range is fixed and very wide.
					returnMessage = BelteTixMain.rClient.UpdateFlight(new Flight
					{
						FlightCode = FlightCode,
						Remark = FlightCode,
						Authority = ucakyetki,
						ToId = arrival.RecId,
						FromId = departure.RecId,
						RecordUser = "Text " + BelteTixMain.bizimUser.UserCode,
						RecordDate = DateTime.Now,
						RoundTrip = RoundTrip,
						LineInfo = 0,
						AirPortId = departure.RecId,
						State = State.Insert,
						BeginDate = new DateTime(1900, 1, 1),
						EndDate = new DateTime(2099, 12, 31)
					});
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message + " Uçak Kayıt Edilemedi/" + FlightCode);
					return 0;
				}
				break;
			}
			// ErrorType 0 means the insert succeeded, and RecId is the new flight's id.
			if (returnMessage.ErrorType == 0)
			{
				flightId = returnMessage.RecId;
			}
			else
			{
				MessageBox.Show(returnMessage.Message + " Uçak Kayıt Edilemedi/" + FlightCode);
			}
		}
		else
		{
			flightId = list.Where((Flight p) => ((int?)p.RoundTrip).GetValueOrDefault() == RoundTrip && ((int?)p.RoundTrip).HasValue).FirstOrDefault().RecId;
		}
		// Only a positive id makes the method fetch the stored flight with GetFlight and add it to
		// FlightList, so the cached entry is the server's copy.
		if (flightId > 0)
		{
			BelteTixMain.FlightList.Add(BelteTixMain.rClient.GetFlight(flightId));
		}
		return flightId;
	}

	/// <summary>
	/// Returns the RecId of the first Authority whose FormName is "Flights", or 0 if there is none.
	/// </summary>
	private static int GetFlightsYetkiKodu()
	{
		return BelteTixMain.AuthorityList.Where((Authority r) => r.FormName == "Flights").Select((Authority r) => r.RecId).FirstOrDefault();
	}

	/// <summary>
	/// Reads the file as ISO-8859-9 text and uses the first line's semicolon-separated names as
	/// string columns. Each later line is split on every ';', even inside quotes. In each field,
	/// double quotes become spaces and the result is trimmed: "A";" b " gives A and b. A line with
	/// fewer fields than the header throws, extra fields are dropped, and an empty file throws on
	/// lines[0].
	/// </summary>
	private static DataTable GetDataTableFromCsv(string path, bool isFirstRowHeader)
	{
		string filePath = path;
		string[] lines = File.ReadAllLines(filePath, Encoding.GetEncoding("iso-8859-9"));
		string[] fields = lines[0].Split(new char[1] { ';' });
		int columnCount = fields.GetLength(0);
		DataTable table = new DataTable();
		for (int i = 0; i < columnCount; i++)
		{
			table.Columns.Add(fields[i], typeof(string));
		}
		char quote = '"';
		char space = ' ';
		for (int j = 1; j < lines.GetLength(0); j++)
		{
			fields = lines[j].Split(new char[1] { ';' });
			DataRow row = table.NewRow();
			for (int k = 0; k < columnCount; k++)
			{
				row[k] = fields[k].Replace(quote, space).Trim();
			}
			table.Rows.Add(row);
		}
		return table;
	}
}
}
