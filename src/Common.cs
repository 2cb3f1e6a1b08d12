/*
 * Session state: login times kept as strings and a DataSet whose tables other classes read by
 * name. CleanDate rewrites a date string in the culture's short form.
 */
using System;
using System.Data;

namespace Common
{
    public class UserModel
    {
        public string lastLogDt;
        public string today;
    }

    public class LoginModel
    {
        public UserModel UserModel = new UserModel();
        public DataSet DB = new DataSet();
    }

    public static class Utility
    {
        public static string CleanDate(string date)
        {
            return DateTime.Parse(date).ToShortDateString();
        }
    }
}
