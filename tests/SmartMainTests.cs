/*
 * Runs the program end to end on the UI thread and compares the forms it opens with expected
 * lists. The timer stops itself before reading so it records once. Application.Exit then closes
 * all forms and ends the message loops.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SmartBank;
using Xunit;

public class SmartMainTests
{
    List<string> seen = new List<string>();

    // Starts the program as Main does and records its open forms and the shell's menu, then exits.
    void Start(string cloudAisCustID)
    {
        SmartMain.cloudAisCustID = cloudAisCustID;
        seen.Clear();
        Timer timer = new Timer { Interval = 1000 };
        timer.Tick += delegate
        {
            timer.Stop();
            foreach (Form form in Application.OpenForms)
            {
                seen.Add((form.IsMdiChild ? "child " : "") + form.GetType().Name);
                if (form.MainMenuStrip != null)
                    foreach (ToolStripItem item in form.MainMenuStrip.Items)
                        seen.Add(item.Text);
            }
            Application.Exit();
        };
        timer.Start();
        SmartMain.SubMain();
    }

    [Fact]
    public void FirstLoginOfTheDayShowsDueRemindersInsideTheShell()
    {
        // Starting at -1 lets the later check show the program set it to 0.
        WinUI.ChangeCurLocSec.isCtrlDB = -1;
        Start(null);
        Assert.Equal(new[] { "child ReminderTrDetail", "MDIForm", "Reminders" }, seen);
        Assert.Equal(0, WinUI.ChangeCurLocSec.isCtrlDB);
        Assert.True(SmUtils.LangHelper.langTool.HasExited);

        // This start follows one that already stored this run's login time, and it expects no
        // reminder child.
        Start(null);
        Assert.Equal(new[] { "MDIForm", "Reminders" }, seen);
    }

    [Fact]
    public void CloudSetupOpensOnlyTheDatabaseDialog()
    {
        Start("*");
        Assert.Equal(new[] { "DBPermLog" }, seen);
    }
}
