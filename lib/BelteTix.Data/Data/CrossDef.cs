// BelteTix.Data.CrossDef: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class CrossDef
    {
        /// <summary>The operator whose cross record this is.</summary>
        public int OperatorRecId { get; set; }
        public List<CrossBoard> CrossBoardList { get; set; }
        public List<CrossCurrency> CrossCurrencyList { get; set; }
        public List<CrossGuide> CrossGuideList { get; set; }
        public List<CrossHotelOperator> CrossHotelOperatorList { get; set; }
        public List<CrossOperator> CrossOperators { get; set; }
        public List<CrossRegion> CrossRegionList { get; set; }
        public List<CrossRoomType> CrossRoomTypeList { get; set; }
        public List<CrossSeason> CrossSeasonList { get; set; }
        public List<CrossTour> CrossTourList { get; set; }
        public List<CrossTransferType> CrossTransferTypes { get; set; }
    }
}
