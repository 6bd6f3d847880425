using System;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Answers the next message box the code under test shows, by clicking the button named for choice
/// (Yes, No, OK, Cancel); a box without that button is closed after five seconds, so the test fails
/// instead of hanging.
/// </summary>
static class Answer
{
    public static T With<T>(DialogResult choice, Func<T> show)
    {
        int ticks = 0;
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                Button button = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == choice.ToString());
                if (button != null)
                    button.PerformClick();
                else if (++ticks > 50)
                    form.Close();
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
