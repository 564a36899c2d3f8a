// Members of B2CManagement that its other parts call: the slider list, the
// hotels of a module item, and the route path made from a page's title.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraNavBar;

namespace BelteTix
{
    public partial class B2CManagement : Form
    {
        /// <summary>Shows the slider tab with the stored slides, the item marked as the chosen one.</summary>
        private void getslidelist(NavBarItem item)
        {
            setbaritemcolor(item);
            xtraTabControl1.SelectedTabPageIndex = 1;
            B2CSliderModuleList = BelteTixMain.rClient.GetB2CSliderModule(0);
            SliderModulebindingSource1.DataSource = B2CSliderModuleList;
            gridControl2.RefreshDataSource();
        }

        /// <summary>Lists every hotel for the module item, ticked where the item holds it; nothing without an item.</summary>
        private void changed(B2CHotelModuleGroupItem item)
        {
            if (item == null)
            {
                gridControl5.DataSource = null;
                return;
            }
            var chosen = item.B2CModuleGroupHotel ?? new List<B2CModuleGroupHotel>();
            gridControl5.DataSource = BelteTixMain.hotelList
                .Select(h => new hotelselect { HotelId = h.RecId, _select = chosen.Any(c => c.HotelId == h.RecId) })
                .ToList();
        }

        /// <summary>The route path of a page from its title: lower case, Turkish and accented letters as plain
        /// Latin ones, every other run of characters one '-'. A page's own path (<paramref name="page"/>)
        /// starts at the site root ("/about-us"); a parent's is its segment alone ("about-us").</summary>
        private string Generate(string title, bool page)
        {
            var text = (title ?? "").Replace('ı', 'i').Replace('İ', 'i').ToLowerInvariant().Normalize(NormalizationForm.FormD);
            var slug = new StringBuilder();
            foreach (var c in text)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark)
                    continue;
                if (c < 128 && char.IsLetterOrDigit(c))
                    slug.Append(c);
                else if (slug.Length > 0 && slug[slug.Length - 1] != '-')
                    slug.Append('-');
            }
            var segment = slug.ToString().Trim('-');
            return page ? "/" + segment : segment;
        }
    }
}
