/*
 * Re-logs a user in on the main form and makes a few background calls to a task service. LogOut
 * stops the four timers and shows Login as a modal dialog. It then either closes the form, or
 * restores the user's toolbar layout and skin from server-stored grid settings, reloads reference
 * data through refreshDefaults and rebuilds the coded form list. ProductionControlTask hands back
 * an unstarted task whose check reports through the IsProductLegalResult callback. startNgen runs
 * ngen install on the executable only on the first run of a network deployment, logging each step
 * to a text file.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using BelteTix.Data;
using BelteTix.Integrations;
using Sedna.Library;
using System.Runtime.InteropServices;
using DevExpress.LookAndFeel;
using System.Deployment.Application;
using BelteTix.WebApiClient;

namespace BelteTix
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private async Task ConnectToSednaTask()
        {
            try
            {
                RestClient restClient = new RestClient("http://taskapi.example/Api");
                // Sends the task user code, the current user code, the product version and the
                // machine name. Any exception is swallowed.
                restClient.UpdateCustomerInformationTask(BelteTixMain.SednaParamater.SednaTaskUserCode, BelteTixMain.bizimUser.UserCode, Application.ProductVersion.ToString(), Environment.MachineName);
            }
            catch (Exception) { }
        }

        private Task<bool> ProductionControlTask()
        {
            // The task is created but not started, so a caller has to start it before awaiting it.
            Task<bool> ProductionControlTask = new Task<bool>(() => ProductionControl());
            return ProductionControlTask;
        }
        private bool ProductionControl()
        {
            bool prodControl = true;
            try
            {
                RestClient restClient = new RestClient("http://taskapi.example/Api");
                // The legality answer goes to IsProductLegalResult, not to the return value, so
                // prodControl is returned as true whatever the server replies.
                restClient.IsProductLegalAsync(BelteTixMain.SednaParamater.SednaTaskUserCode, IsProductLegalResult);
            }
            catch
            {
            }
            return prodControl;
        }

        public void IsProductLegalResult(bool x)
        {
            // A false answer throws from inside the callback rather than from ProductionControl.
            if (x==false)
                throw new InvalidOperationException("An error occurred while connecting to the server. please try again later");
        }

        private static async Task startNgen()
        {
            if (ApplicationDeployment.IsNetworkDeployed && ApplicationDeployment.CurrentDeployment.IsFirstRun)
            {
                    if (!Directory.Exists(@"c:\SednaErr"))
                    {
                        Directory.CreateDirectory(@"c:\SednaErr");
                    }
                    // The log is deleted first, so it holds only this ngen pass.
                    File.Delete(@"c:\SednaErr\log.txt");
                    File.AppendAllText(@"c:\SednaErr\log.txt", "starting ngen:" + DateTime.Now.ToString() + Environment.NewLine);
                    try
                    {
                        string runtimeStr = RuntimeEnvironment.GetRuntimeDirectory();
                        string ngenStr = Path.Combine(runtimeStr, @"ngen.exe");
                        Process process = new Process();
                        // Configure the process using the StartInfo properties.
                        process.StartInfo.FileName = ngenStr;

                        string assemblyPath = Application.StartupPath;
                        process.StartInfo.Arguments = "install \"" + assemblyPath + "\\beltetix.exe\"";
                        process.StartInfo.UseShellExecute = false;
                        process.StartInfo.CreateNoWindow = true;
                        process.StartInfo.RedirectStandardOutput = true;
                        process.StartInfo.RedirectStandardInput = true;
                        process.EnableRaisingEvents = true;
                        string dosData = "";

                        process.OutputDataReceived += (sender, args) => dosData += (args.Data);
                        process.Start();

                        // Output is read to the end before WaitForExit, so the child process
                        // cannot stall on a full output pipe.
                        string output = process.StandardOutput.ReadToEnd();
                        process.WaitForExit();

                        File.AppendAllText(@"c:\SednaErr\log.txt", Environment.NewLine + "Ngen Finish:" + DateTime.Now.ToString() + Environment.NewLine + output);

                    }

                    catch (Exception ex)
                    {
                        File.AppendAllText(@"c:\SednaErr\log.txt", "error" + ex.ToString());
                    }
            }

        }


        public void LogOut()
        {
            CloseAllMenu();
            try
            {
                this.timer4.Stop();
                this.timer3.Stop();
                this.timer1.Stop();
                this.timer2.Stop();

                
                Login frm = new Login();
                frm.Baglimi = true;
                frm.Owner = this;
                frm.ShowDialog();

                // A null user or a close request after the dialog closes the form with mesajsizcik
                // set, and the rest of the reload is skipped.
                if ((BelteTixMain.bizimUser==null)||BelteTixMain.ProgramClose)
                {
                    mesajsizcik = true;
                    this.Close();
                    return;
                }


                // timer2 runs only when AllowedTrackCount is positive and the user code, in upper
                // case, is not SEDNA.
                if (BelteTixMain.SednaParamater.AllowedTrackCount > 0&&BelteTixMain.bizimUser.UserCode.ToUpper()!="SEDNA")
                {
                    timer2.Start();
                }

                verBarStaticItem.Caption = Application.ProductVersion.ToString();
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                loginBitti = true;
                // The path joins xmlPath, the user code, the form Name and "MainForm.xml". For
                // example, user ADMIN on a form named MainForm gives xmlPath plus
                // ADMINMainFormMainForm.xml.
                xmlFileName = BelteTixMain.xmlPath + BelteTixMain.bizimUser.UserCode + this.Name + "MainForm.xml";
                try
                {

                    GridSetting s = BelteTixMain.rClient.getGridSetting(BelteTixMain.bizimUser.UserCode, this.Name, "MainForm");
                    if (s != null)
                    {
                        // A server copy overwrites the local file before the restore below reads
                        // it.
                        StreamWriter fx = new StreamWriter(xmlFileName);
                        fx.Write(s.XmlData);
                        fx.Flush();
                        fx.Close();
                        BelteTixMain.guncelGridler.Add(s);

                    }
                    // A local file left from an earlier session is still restored when the server
                    // has no setting.
                    if (File.Exists(xmlFileName))
                        ribbonControl.Toolbar.RestoreLayoutFromXml(xmlFileName);

                    // The skin is stored as a grid setting keyed SkinName, and its XmlData holds
                    // the skin name.
                    s = BelteTixMain.rClient.getGridSetting(BelteTixMain.bizimUser.UserCode, this.Name, "SkinName");
                    if (s != null)
                    {

                        UserLookAndFeel.Default.UseWindowsXPTheme = false;
                        UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
                        UserLookAndFeel.Default.SkinName = s.XmlData;
                    }





                }
                catch
                {

                }
                siKullanici.Caption = BelteTixMain.bizimUser.UserName;
                // The server caption is the trimmed Remark of the settings row at settingId.
                siSunucu.Caption = BelteTixMain.tblSetings.Rows[BelteTixMain.settingId]["Remark"].ToString().Trim(); 
                // Passing true keeps the user loaded at login instead of reloading it by code.
                refreshDefaults(true);
                BelteTixMain.guncelGridler = BelteTixMain.rClient.getGridSettingList(BelteTixMain.bizimUser.UserCode);
                CreateKodluFormList();
                this.Cursor = System.Windows.Forms.Cursors.Default;

            }
            catch (Exception e1)
            {
                // Any failure shows the message, source and stack trace in turn, then ends the UI
                // thread.
                MessageBox.Show(e1.Message);
                MessageBox.Show(e1.Source);
                MessageBox.Show(e1.StackTrace);
                Application.ExitThread();
            }
            Control.CheckForIllegalCrossThreadCalls = false;
            timer3.Start();

        }
    }
}
