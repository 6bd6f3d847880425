using System;
using System.Windows.Forms;

/// <summary>
/// Answers the next message box the code under test shows, by clicking the button named for choice (Yes, No, OK, Cancel).
/// </summary>
static class Answer
{
    public static T With<T>(DialogResult choice, Func<T> show)
    {
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            foreach (Form form in Application.OpenForms)
                foreach (Control control in form.Controls)
                {
                    Button button = control as Button;
                    if (button != null && button.Text.Replace("&", "") == choice.ToString())
                    {
                        timer.Stop();
                        button.PerformClick();
                        return;
                    }
                }
        };
        timer.Start();
        try
        {
            return show();
        }
        finally
        {
            timer.Dispose();
        }
    }
}
