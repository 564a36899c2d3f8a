/*
 * Rewrites the accommodation-type code of every row in the form's row list into a display label,
 * editing the rows in place rather than building a new list. It runs in two stages: first the
 * QDLP+14, QDLP+15 and QDLP+16 prefixes become 4ADL+14, 4ADL+15 and 4ADL+16; then whole codes TRP,
 * QDLP and 1ADL to 16ADL are swapped for fixed labels. Any code that matches no rule is left as it
 * is.
 */
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using DevExpress.Data.Filtering;
using BelteTix.Properties;

namespace BelteTix
{    
    public partial class ContractCatalogExcel: DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the rows shared by the form's methods. It starts empty, so calling the
        /// normalization before any rows are added changes nothing.
        /// </summary>
        private List<ContractExcelRep> dtContractExcelRep = new List<ContractExcelRep>();

        /// <summary>
        /// Every row must have a non-null AcType, because each pass calls StartsWith on it or
        /// compares it. Each pass picks its matches with ToList and then sets AcType on those same
        /// row objects, so the change shows up in dtContractExcelRep.
        /// </summary>
        private void NormalizeAccommodationTypes()
        {
            // The prefix passes run before the exact-match passes. "QDLP+14" becomes "4ADL+14",
            // which is not exactly "4ADL", so the later 4ADL pass leaves it alone.
            List<ContractExcelRep> dsK = dtContractExcelRep.Where(p => p.AcType.StartsWith("QDLP+14"))
                .ToList();

            dsK.ForEach(delegate (ContractExcelRep c)
            {
                // Replace changes every occurrence, not just the leading one. For example,
                // "QDLP+140" becomes "4ADL+140".
                c.AcType = c.AcType.Replace("QDLP+14", "4ADL+14");
            });

            List<ContractExcelRep> dsK1 = dtContractExcelRep.Where(p => p.AcType.StartsWith("QDLP+15"))
                .ToList();

            dsK1.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = c.AcType.Replace("QDLP+15", "4ADL+15");
            });

            // No pass handles other suffixes. "QDLP+17" matches none of the three prefixes and is
            // not exactly "QDLP", so it keeps its original text.
            List<ContractExcelRep> dsK2 = dtContractExcelRep.Where(p => p.AcType.StartsWith("QDLP+16"))
                .ToList();

            dsK2.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = c.AcType.Replace("QDLP+16", "4ADL+16");
            });
            // From here on, each pass uses == to compare the whole code, case-sensitively. So
            // "trp" or "TRP " with a trailing space is not relabelled.
            List<ContractExcelRep> dsTRP = dtContractExcelRep.Where(p => p.AcType == "TRP")
                .ToList();

            dsTRP.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = "DBL+EXT BED";
            });

            // A plain "QDLP" gets the same label as "4ADL" further down. After this method runs,
            // the two codes can no longer be told apart.
            List<ContractExcelRep> dsQDLP = dtContractExcelRep.Where(p => p.AcType == "QDLP")
                .ToList();

            dsQDLP.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = "4 ADULT";
            });

            // None of the new labels equals any code matched later, so the passes do not feed into
            // each other. For example, "1ADL" becomes "1 ADULT" and no pass changes it again.
            List<ContractExcelRep> dsAdl1 = dtContractExcelRep.Where(p => p.AcType == "1ADL")
                .ToList();

            dsAdl1.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = "1 ADULT";
            });
            
            List<ContractExcelRep> dsAdl2 = dtContractExcelRep.Where(p => p.AcType == "2ADL")
                .ToList();

            dsAdl2.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = "2 ADULT";
            });
           
            List<ContractExcelRep> dsAdl3 = dtContractExcelRep.Where(p => p.AcType == "3ADL")
                .ToList();

            dsAdl3.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = "3 ADULT";
            });
           
            // The digits in a code carry over into its label. For example, "4ADL" becomes "4
            // ADULT", matching the earlier QDLP label.
            List<ContractExcelRep> dsAdl4 = dtContractExcelRep.Where(p => p.AcType == "4ADL")
                .ToList();

            dsAdl4.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = "4 ADULT";
            });
            
            List<ContractExcelRep> dsAdl5 = dtContractExcelRep.Where(p => p.AcType == "5ADL")
                .ToList();

            dsAdl5.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = "5 ADULT";
            });
          
            List<ContractExcelRep> dsAdl6 = dtContractExcelRep.Where(p => p.AcType == "6ADL")
                .ToList();

            dsAdl6.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = "6 ADULT";
            });
           
            List<ContractExcelRep> dsAdl7 = dtContractExcelRep.Where(p => p.AcType == "7ADL")
                .ToList();

            dsAdl7.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = "7 ADULT";
            });
            
            List<ContractExcelRep> dsAdl8 = dtContractExcelRep.Where(p => p.AcType == "8ADL")
                .ToList();

            dsAdl8.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = "8 ADULT";
            });
            
            List<ContractExcelRep> dsAdl9 = dtContractExcelRep.Where(p => p.AcType == "9ADL")
                .ToList();

            dsAdl9.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = "9 ADULT";
            });
           
            // The two-digit codes work the same way. For example, "10ADL" becomes "10 ADULT".
            List<ContractExcelRep> dsAdl10 = dtContractExcelRep.Where(p => p.AcType == "10ADL")
                .ToList();

            dsAdl10.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = "10 ADULT";
            });
           
            List<ContractExcelRep> dsAdl11 = dtContractExcelRep.Where(p => p.AcType == "11ADL")
                .ToList();

            dsAdl11.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = "11 ADULT";
            });
            
            List<ContractExcelRep> dsAdl12 = dtContractExcelRep.Where(p => p.AcType == "12ADL")
                .ToList();

            dsAdl12.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = "12 ADULT";
            });

            List<ContractExcelRep> dsAdl13 = dtContractExcelRep.Where(p => p.AcType == "13ADL")
                .ToList();

            dsAdl13.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = "13 ADULT";
            });
            
            List<ContractExcelRep> dsAdl14 = dtContractExcelRep.Where(p => p.AcType == "14ADL")
                .ToList();

            dsAdl14.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = "14 ADULT";
            });
           
            List<ContractExcelRep> dsAdl15 = dtContractExcelRep.Where(p => p.AcType == "15ADL")
                .ToList();

            dsAdl15.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = "15 ADULT";
            });
           
            // 16ADL is the highest code handled. A code such as "17ADL" passes through every step
            // unchanged.
            List<ContractExcelRep> dsAdl16 = dtContractExcelRep.Where(p => p.AcType == "16ADL")
                .ToList();

            dsAdl16.ForEach(delegate (ContractExcelRep c)
            {
                c.AcType = "16 ADULT";
            });
        }
    }
}
