using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace WebMonitor.Tests
{
    /// <summary>
    /// Answers the modal message boxes and dialogs a form under test opens: while it is in use, a
    /// timer on the test's thread closes each new message box (recording its text) with the given
    /// result, and hands any other new form to OnForm.
    /// </summary>
    public sealed class ModalAnswerer : IDisposable
    {
        private static readonly Type BoxType = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly HashSet<Form> known;

        public List<string> Messages { get; } = new List<string>();

        public DialogResult Answer { get; set; }

        public Action<Form> OnForm { get; set; }

        public ModalAnswerer(DialogResult answer = DialogResult.OK)
        {
            Answer = answer;
            known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!known.Add(form))
                        continue;
                    if (form.GetType() == BoxType)
                    {
                        Messages.Add((string)BoxType.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        form.DialogResult = Answer;
                        form.Close();
                    }
                    else if (OnForm != null)
                    {
                        OnForm(form);
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
