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

        /// <summary>
        /// The message boxes answered by the running Answer, "caption: text".
        /// </summary>
        public static List<string> Messages { get; } = new List<string>();

        public static List<string> Answer(Action action, Action<Form> onWindow = null, DialogResult reply = DialogResult.OK)
        {
            List<string> messages = Messages;
            messages.Clear();
            Exception failure = null;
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
                        once.Tick += (s2, e2) =>
                        {
                            once.Stop();
                            try
                            {
                                onWindow(form);
                            }
                            catch (Exception ex)
                            {
                                failure = failure ?? ex;
                                form.Close();
                            }
                        };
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
            if (failure != null)
                throw new Exception("In a window: " + failure.Message, failure);
            return new List<string>(messages);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }
    }
}
