/*
 * Checks a stop-sale model for required input and, only if it passes, hands the model to the next
 * handler in the chain. Every check runs before returning, so one result can carry several
 * messages. The checks cover the authority code, both dates and their order, and any of Code1 to
 * Code3 that the caption list marks as forced for StopSale.
 */
using BelteTix.Data;
using System;
using System.Linq;

namespace BelteTix.Helpers.StopSale
{
    public class StopSaleFieldControl : StopSaleBase
    {
        public override NotificationForWeb Execute(ResStopSale model)
        {
            if (!model.Authority.HasValue)
            {
                ErrorsResult.Errors.Add(new WebMessage() { Description = BelteTixMain.kelimeKontrol("", "Yetki kodunu Seçiniz") });
            }

            // A null date turns into DateTime.MinValue through GetValueOrDefault, so a missing
            // date and one set to 1 Jan of year 1 are both reported.
            if (model.BeginDate.GetValueOrDefault() == new DateTime(1, 1, 1) || model.EndDate.GetValueOrDefault() == new DateTime(1, 1, 1))
            {
                ErrorsResult.Errors.Add(new WebMessage() { Description = BelteTixMain.kelimeKontrol("", "Stop Sale Tarihi giriniz") });
            }

            // Comparing nullable dates gives false when either one is null, so a missing date only
            // gets the message above and not this one.
            if (model.BeginDate > model.EndDate)
            {
                ErrorsResult.Errors.Add(new WebMessage() { Description = BelteTixMain.kelimeKontrol("", "Başlangıc Tarihi Bitiş Tarihinden büyük olamaz") });
            }

            // Each caption row with TableName "StopSale" and Forced == 1 names a model field that
            // must be filled, and its Caption is used in the message.
            var cfcl = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == "StopSale" && cl.Forced == 1).ToList();
            string cfcpt = "";
            foreach (var cfcID in cfcl)
            {
                var CodeName = cfcID.CodeName;
                cfcpt = cfcID.Caption;
                // Only the CodeName values Code1, Code2 and Code3 are checked; forced rows with
                // any other CodeName add no error.
                if (CodeName == "Code1")
                {
                    if (string.IsNullOrEmpty(model.Code1))
                    {
                        ErrorsResult.Errors.Add(new WebMessage() { Description = BelteTixMain.kelimeKontrol("", "Lütfen " + cfcpt + " Seçiniz...") });

                    }
                }
                if (CodeName == "Code2")
                {
                    if (string.IsNullOrEmpty(model.Code2))
                    {
                        ErrorsResult.Errors.Add(new WebMessage() { Description = BelteTixMain.kelimeKontrol("", "Lütfen " + cfcpt + " Seçiniz...") });

                    }
                }
                if (CodeName == "Code3")
                {
                    if (string.IsNullOrEmpty(model.Code3))
                    {
                        ErrorsResult.Errors.Add(new WebMessage() { Description = BelteTixMain.kelimeKontrol("", "Lütfen " + cfcpt + " Seçiniz...") });

                    }
                }
            }
            // Any error ends the chain here, so later handlers never see a model with errors.
            if (ErrorsResult.Errors.Count > 0)
                return ErrorsResult;

            else
                if (Successor != null) { return Successor.Execute(model); }
            return ErrorsResult;

        }
    }
}
