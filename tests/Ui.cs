using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Runs an action that opens windows, answering them as a person would: each message box is
    /// read and answered, each other window is handed to the handler. Every window gets its own
    /// timer, so one waiting in a nested dialog does not stop the next from being answered.
    /// </summary>
    public static class Ui
    {
        static readonly FieldInfo MessageText = typeof(MessageBox).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm").GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        public static List<string> Answer(Action action, Action<Form> onWindow = null, DialogResult reply = DialogResult.OK)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            Timer watch = new Timer { Interval = 50 };
            watch.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && seen.Add(f)).ToList())
                {
                    if (form.GetType() == MessageText.DeclaringType)
                    {
                        messages.Add(form.Text + ": " + MessageText.GetValue(form));
                        form.DialogResult = reply;
                    }
                    else if (onWindow != null)
                    {
                        Timer once = new Timer { Interval = 1 };
                        once.Tick += (s2, e2) => { once.Stop(); onWindow(form); };
                        once.Start();
                    }
                }
            };
            watch.Start();
            try
            {
                action();
            }
            finally
            {
                watch.Stop();
            }
            return messages;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
