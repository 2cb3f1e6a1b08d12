/*
 * A form listing each ReminderTr row from the shared login model whose due date is today or
 * earlier.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WinUI;

namespace MidUI
{
    public class ReminderTrDetail : Form
    {
        public bool isAutoProcess;
        public string strMenuID;

        public ReminderTrDetail(bool isAutoProcess)
        {
            ListBox reminders = new ListBox();
            reminders.Dock = DockStyle.Fill;
            foreach (DataRow row in WinUIHelper.loginModel.DB.Tables["ReminderTr"].Rows)
                if (DateTime.Parse((string)row["DueDt"]).Date <= DateTime.Today)
                    reminders.Items.Add(row["DueDt"] + " " + row["Remark"]);
            Controls.Add(reminders);
            Text = "Reminders";
            // The flag stays true only if the caller asked for it and at least one reminder is
            // due.
            this.isAutoProcess = isAutoProcess && reminders.Items.Count > 0;
        }
    }
}
