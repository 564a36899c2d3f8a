using System;

namespace BelteTix
{
    public partial class GuideManagement
    {
        /// <summary>A row of a filter popup's tick list: Sec ticked, id the record it stands for, Kod and Ad its
        /// code and name.</summary>
        private class secim
        {
            public int id { get; set; }
            public Boolean Sec { get; set; }
            public String Kod { get; set; }
            public String Ad { get; set; }
        }
    }
}
