/*
 * Predicates that each take one row and report whether it matches the report's current selection.
 * Room types and boards match by id. Currencies match the CurrencyId of the first row of a
 * contract or discounted buy or sale price list held in data. Adult price rows match by adult
 * count. They read the form's shared roomTypeId, filters and data, so those must be set before the
 * predicates run.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.Reports
{
public partial class ContractAnalyseReport : XtraForm
{
	private bool IsSelectedRoomType(HotelRoomType p)
	{
		return p.RecId == roomTypeId;
	}

	private bool IsSelectedBoard(Board p)
	{
		return p.RecId == filters.BoardId;
	}

	private bool IsContractBuyCurrency(Currency p)
	{
		// Only the first row's CurrencyId is consulted, so later rows do not affect the match.
		return p.RecId == data.ContractBuyPrices.FirstOrDefault().CurrencyId;
	}

	private bool IsMatchingBuyAdultPrice(PacketAccAdultPrice p)
	{
		int? adult = p.Adult;
		// An Adult of 0 matches any filter: with filters.Adult 2, Adult 0 gives true and Adult 3
		// gives false.
		if (adult == 0)
		{
			return true;
		}
		return adult == filters.Adult;
	}

	private bool IsContractSaleCurrency(Currency p)
	{
		return p.RecId == data.ContractSalePrices.FirstOrDefault().CurrencyId;
	}

	private bool IsMatchingSaleAdultPrice(PacketAccAdultPrice p)
	{
		int? adult = p.Adult;
		// Applies the same rule as the buy-side adult predicate.
		if (adult == 0)
		{
			return true;
		}
		return adult == filters.Adult;
	}

	private bool IsDiscountedBuyCurrency(Currency p)
	{
		return p.RecId == data.DiscountedBuyPrices.FirstOrDefault().CurrencyId;
	}

	private bool IsDiscountedSaleCurrency(Currency p)
	{
		return p.RecId == data.DiscountedSalePrices.FirstOrDefault().CurrencyId;
	}

	/// <summary>
	/// Compares against the same first discounted buy price as IsDiscountedBuyCurrency, as do the
	/// numbered variants below.
	/// </summary>
	private bool IsDiscountedBuyCurrency2(Currency p)
	{
		return p.RecId == data.DiscountedBuyPrices.FirstOrDefault().CurrencyId;
	}

	private bool IsDiscountedBuyCurrency3(Currency p)
	{
		return p.RecId == data.DiscountedBuyPrices.FirstOrDefault().CurrencyId;
	}

	private bool IsDiscountedBuyCurrency4(Currency p)
	{
		return p.RecId == data.DiscountedBuyPrices.FirstOrDefault().CurrencyId;
	}

	private bool IsDiscountedBuyCurrency5(Currency p)
	{
		return p.RecId == data.DiscountedBuyPrices.FirstOrDefault().CurrencyId;
	}

	private bool IsDiscountedBuyCurrency6(Currency p)
	{
		return p.RecId == data.DiscountedBuyPrices.FirstOrDefault().CurrencyId;
	}

	private bool IsDiscountedBuyCurrency7(Currency p)
	{
		return p.RecId == data.DiscountedBuyPrices.FirstOrDefault().CurrencyId;
	}
}
}
