/*
 * Looks up values in the shared DataSet held by a LoginModel: a config's number by its ID, and a
 * menu's ID by the form it opens. Both scan the named table row by row and return the first match.
 */
using System;
using System.Data;
using Common;

namespace BusinessRules
{
    public class ConfigMast
    {
        public ConfigMast(LoginModel loginModel)
        {
        }

        public decimal getConfigNByID(string configID, LoginModel loginModel)
        {
            foreach (DataRow row in loginModel.DB.Tables["ConfigMast"].Rows)
                if ((string)row["ConfigID"] == configID)
                    return Convert.ToDecimal(row["ConfigN"]);
            // An unknown config ID gives 0, and the WinUI menu filter treats 0 as switched off.
            return 0;
        }
    }

    public class MenuMast
    {
        LoginModel loginModel;

        public MenuMast(LoginModel loginModel)
        {
            this.loginModel = loginModel;
        }

        public string getMenuItemIdByFormID(string formID)
        {
            foreach (DataRow row in loginModel.DB.Tables["MenuMast"].Rows)
                if ((string)row["FormID"] == formID)
                    return (string)row["MenuID"];
            return null;
        }
    }
}
