using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelteTix.Data;
using Xunit;
using static BelteTix.Tests.MainFormTests;

namespace BelteTix.Tests
{
    /// <summary>Every ribbon item of the main window reaches its handler and opens its screen once: a second
    /// click finds the open one (formAcikmi) and brings it to the front.</summary>
    public class MainFormWalkTests
    {
        [Fact]
        public void Every_ribbon_item_opens_its_screen_and_a_second_click_finds_the_open_one()
        {
            // A company's code lists hold its currencies: the contract catalogue starts on the USD entry.
            var main = Open(() => BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = "USD" }));
            var faults = new List<string>();
            int opened = 0, dialogs = 0;
            string current = null;
            // An exception a screen's own handler (its Load or Shown) leaves to the message loop is a fault of
            // the item that opened it (without a handler Mono's loop ends the program on it).
            ThreadExceptionEventHandler loopFault = (s, e) => faults.Add(current + ": " + Describe(e.Exception));
            Application.ThreadException += loopFault;
            try
            {
                foreach (var item in Ribbon(main).Items.Where(HasHandler).Where(i => !NotWalked.Contains(i.Name)).ToList())
                {
                    current = item.Name + " (" + item.Caption + ")";
                    var before = main.MdiChildren.ToList();
                    var modal = new List<string>();
                    try
                    {
                        Dialogs.Answer(DialogResult.No, item.PerformClick, d => { modal.Add(d.Name); d.Close(); });
                        var added = main.MdiChildren.Except(before).ToList();
                        if (added.Count > 1)
                            faults.Add(item.Name + ": opened " + added.Count + " screens");
                        else if (added.Count == 1)
                        {
                            opened++;
                            Dialogs.Answer(DialogResult.No, item.PerformClick, d => d.Close());
                            var again = main.MdiChildren.Except(before).ToList();
                            if (again.Count != 1)
                                faults.Add(item.Name + ": the second click opened " + added[0].Name + " again");
                            else if (main.ActiveMdiChild != added[0])
                                faults.Add(item.Name + ": the second click did not bring " + added[0].Name + " to the front");
                        }
                        dialogs += modal.Count;
                    }
                    catch (Exception e)
                    {
                        faults.Add(current + ": " + Describe(e));
                    }
                    finally { CloseAll(main); }
                }
            }
            finally
            {
                Application.ThreadException -= loopFault;
                Dialogs.Answer(DialogResult.Yes, main.Close);
            }
            Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
            Assert.True(opened > 150, opened + " screens opened");
            Assert.True(dialogs > 50, dialogs + " dialogs opened");
        }
    }
}
