using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RakutenBlogBackup.Tests
{
    /// <summary>
    /// Drives FormMain through its controls. Modal dialogs block their caller under Mono, so each
    /// is answered from a timer that finds it among the open forms.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Answers each modal dialog that opens while the returned timer runs.
        /// </summary>
        public static Timer Answer(Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form.Modal) { answer(form); return; }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Shows FormMain and answers the confirmation dialog with the named button.
        /// </summary>
        public static FormMain Start(string kakuninButton = "buttonOK")
        {
            FormMain main = new FormMain();
            using (Answer(dialog => Get<Button>(dialog, kakuninButton).PerformClick()))
                main.Show();
            return main;
        }

        public static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Clicks the button and returns the text of each message box that it shows, closing each.
        /// The text is read from the field in which Mono's message box form keeps it.
        /// </summary>
        public static List<string> Click(Form form, string button)
        {
            List<string> messages = new List<string>();
            FieldInfo text = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic).GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            using (Answer(box => { messages.Add((string)text.GetValue(box)); box.Close(); }))
                Get<Button>(form, button).PerformClick();
            return messages;
        }
    }
}
