/*
 * Starts the desktop application: Main keeps an optional first command-line argument and calls
 * SubMain, which sets the thread culture and then picks one of two paths. With the argument "*",
 * the language tool is skipped and only the local database dialog is shown modally; otherwise the
 * language tool is started and the MDI main form runs with a handler that adjusts menus by
 * configuration. Errors on either path are shown as a message, and LangHelper.LangStopDirect runs
 * afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Configuration;
using WinUI;
using BusinessRules;
using MidUI;
using Common;
using System.Globalization;
using System.Threading;
using System.Security.Cryptography;
using SmUtils;

namespace SmartBank
{
    class SmartMain : System.Windows.Forms.Form
    {
        #region Designer generated code

        private System.ComponentModel.Container components;
        #endregion
        /// <summary>
        /// Set only from args[0]; it stays null without an argument, which SubMain treats like any
        /// value other than "*", giving the MDI path.
        /// </summary>
        public static string cloudAisCustID;

        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
                cloudAisCustID = args[0];
            SubMain();
        }

        private void SmartMain_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Raised by the MDI form with its menu dataset; after resetting the items, a reminder form
        /// is shown as an MDI child only when config #CM439 is 1, the last login date is before
        /// today and the form reports isAutoProcess, otherwise it is disposed.
        /// </summary>
        static void mdif_OnhideMenuAsConfig(DataSet tempMenuItemDs, MDIForm mdif)
        {
            WinUIHelper wh = new WinUIHelper();
            wh.resetMenutItemDsAsPerConfig(tempMenuItemDs, WinUIHelper.loginModel);
            BusinessRules.ConfigMast configMast = new BusinessRules.ConfigMast(WinUIHelper.loginModel);

            if (((int)configMast.getConfigNByID("#CM439", WinUIHelper.loginModel) == 1) && (DateTime.Parse(WinUIHelper.loginModel.UserModel.lastLogDt) < DateTime.Parse(Common.Utility.CleanDate(WinUIHelper.loginModel.UserModel.today))))
            {
                ReminderTrDetail reminderDetail = new ReminderTrDetail(true);
                if (reminderDetail.isAutoProcess)
                {
                    MenuMast mnuMast = new MenuMast(WinUIHelper.loginModel);
                    reminderDetail.strMenuID = mnuMast.getMenuItemIdByFormID("MidUI.ReminderTrDetail");
                    reminderDetail.MdiParent = mdif;
                    reminderDetail.Show();
                }
                else
                    reminderDetail.Dispose();
            }
           // Runs whether or not the reminder branch was taken.
           WinUI.ChangeCurLocSec.isCtrlDB = (int)configMast.getConfigNByID("#CM467", WinUI.WinUIHelper.loginModel);
        }

        public SmartMain()
        {
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // SmartMain
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Name = "SmartMain";
            this.Text = "SmartMain";
            this.Load += new System.EventHandler(this.SmartMain_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region Processing

        public static void SubMain()
        {
            // Sits outside the try block, so a missing AppCulture setting or an unknown culture
            // name throws before any form exists.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(ConfigurationManager.AppSettings["AppCulture"].ToString());
            if (cloudAisCustID != "*")
            {
                //launch erp lang tool
                try
                {
                    WinUIHelper.startLanguageTool();
                }
                catch
                {
                    WinUIHelper.msgbox("Language tool not loaded");
                }
            }

            // Both calls come before the forms below are created, as
            // SetCompatibleTextRenderingDefault must precede the first window.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                if (cloudAisCustID == "*")
                {
                    //set cloud ais local database
                    DBPermLog oDBPermLog = new DBPermLog();
                    oDBPermLog.ShowDialog();
                }
                else
                {
                    MDIForm mdif = new MDIForm();
                    // Run is reached only if the form is still undisposed after its constructor;
                    // otherwise nothing is shown.
                    if (!mdif.IsDisposed)
                    {
                        // Attached before Run so the handler is in place when the form raises the
                        // event.
                        mdif.OnhideMenuAsConfig += new MDIForm.hideMenuAsConfig(mdif_OnhideMenuAsConfig); 
                        Application.Run(mdif);
                    }
                }
            }
            catch (Exception err){
                WinUIHelper.msgbox("Error:"+err.Message.ToString());
            }
            // Also reached after a caught exception.
            LangHelper.LangStopDirect();
        }
        #endregion
    }
}
