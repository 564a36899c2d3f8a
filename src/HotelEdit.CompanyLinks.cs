/*
 * Adds companies as unchecked rows to the form's company list and tests whether a company or
 * operator service row is already linked to the loaded hotel.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using BelteTix.Data;

namespace BelteTix
{
	public partial class HotelEdit : XtraForm
	{
		/// <summary>
		/// Otel Kayıt Edit
		/// </summary>
		public int RecId
		{
			get;
			set;
		}

		private void AddCompanyInfo(Company r)
		{
			// The row's RecId holds the company's record id, which IsHotelCompany matches against
			// the hotel's linked CompanyId values.
			this.oCompanyInfo.Add(new HotelCompanyInfo {Check = false, Code = r.CompanyCode, RecId = r.RecId, Remark = r.Name});
		}

		private bool IsHotelCompany(HotelCompanyInfo r)
		{
			return this.otel.HotelCompanies.Select((HotelCompany rs) => rs.CompanyId.Value).Contains(r.RecId);
		}

		private bool IsHotelOperatorService(HotelOperatorConnectionInfo r)
		{
			// Works like IsHotelCompany, but matches the row's RecId against the hotel's operator
			// ServiceId values.
			return this.otel.HotelOperatorServices.Select((HotelOperatorService rs) => rs.ServiceId.Value).Contains(r.RecId);
		}
	}
}
