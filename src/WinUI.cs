/*
 * Builds the main shell window and its helpers. MDIForm's constructor loads the XML data file
 * named in app settings into a new shared LoginModel. It records the previous login time, stamps
 * the current one and writes the file back. OnLoad then copies the menu table and lets
 * OnhideMenuAsConfig subscribers prune it. It adds one menu item per remaining row. WinUIHelper
 * offers a pruner that drops menus whose config value is 0, and DBPermLog lets the user repoint
 * the DataFile setting.
 */
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Common;
using SmUtils;

namespace WinUI
{
    public class WinUIHelper
    {
        public static LoginModel loginModel;

        public void resetMenutItemDsAsPerConfig(DataSet menuItemDs, LoginModel loginModel)
        {
            BusinessRules.ConfigMast configMast = new BusinessRules.ConfigMast(loginModel);
            // Select() returns an array snapshot, so deleting rows inside the loop does not
            // disturb it. Its default row state also leaves deleted rows out of the later Select
            // in OnLoad.
            foreach (DataRow row in menuItemDs.Tables["MenuMast"].Select())
                if (configMast.getConfigNByID((string)row["ConfigID"], loginModel) == 0)
                    row.Delete();
        }

        public static void startLanguageTool()
        {
            LangHelper.langTool = Process.Start(ConfigurationManager.AppSettings["LangTool"]);
        }

        public static void msgbox(string text)
        {
            MessageBox.Show(text);
        }
    }

    public class ChangeCurLocSec
    {
        public static int isCtrlDB;
    }

    public class MDIForm : Form
    {
        public delegate void hideMenuAsConfig(DataSet tempMenuItemDs, MDIForm mdif);
        public event hideMenuAsConfig OnhideMenuAsConfig;
        MenuStrip menu = new MenuStrip();

        public MDIForm()
        {
            string dataFile = ConfigurationManager.AppSettings["DataFile"];
            LoginModel login = WinUIHelper.loginModel = new LoginModel();
            login.DB.ReadXml(dataFile);
            // Only the first UserMast row is used.
            DataRow user = login.DB.Tables["UserMast"].Rows[0];
            login.UserModel.lastLogDt = (string)user["lastLogDt"];
            login.UserModel.today = DateTime.Now.ToString();
            // The old value is read into the model before this overwrite and save, so the next
            // start sees this run's time as the last login.
            user["lastLogDt"] = login.UserModel.today;
            login.DB.WriteXml(dataFile);
            IsMdiContainer = true;
            MainMenuStrip = menu;
            Controls.Add(menu);
            Text = "SmartBank";
        }

        protected override void OnLoad(EventArgs e)
        {
            DataSet menuItemDs = new DataSet();
            // Pruning works on a copy, so handlers that delete rows leave the shared MenuMast
            // table intact.
            menuItemDs.Tables.Add(WinUIHelper.loginModel.DB.Tables["MenuMast"].Copy());
            OnhideMenuAsConfig?.Invoke(menuItemDs, this);
            foreach (DataRow row in menuItemDs.Tables["MenuMast"].Select())
                menu.Items.Add((string)row["MenuText"]);
            base.OnLoad(e);
        }
    }

    public class DBPermLog : Form
    {
        TextBox dataFile = new TextBox();

        public DBPermLog()
        {
            Button save = new Button();
            save.Text = "Save";
            save.Top = 30;
            save.Click += save_Click;
            dataFile.Width = 250;
            dataFile.Text = ConfigurationManager.AppSettings["DataFile"];
            Controls.Add(dataFile);
            Controls.Add(save);
            Text = "Cloud database";
        }

        void save_Click(object sender, EventArgs e)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings["DataFile"].Value = dataFile.Text;
            config.Save();
            Close();
        }
    }
}
