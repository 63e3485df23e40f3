using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// Windows Forms tests share one display and the modal-window closer below: run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Map__text.Tests
{
    // Answers the modal windows (message boxes, dialogs) that the program opens while an action runs.
    internal static class Dialogs
    {
        // Runs action; every modal form that opens is closed with the result chosen by answer (Cancel when null),
        // and its caption and text are returned.
        public static List<string> Answer(Action action, Func<Form, DialogResult> answer = null)
        {
            List<string> seen = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    seen.Add(f.Text + ":" + (text == null ? "" : text.GetValue(f)));
                    f.DialogResult = answer == null ? DialogResult.Cancel : answer(f);
                    f.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }
    }
}
