using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tests.MetadataWizard
{
    /// <summary>Answers the modal forms that the code under test opens, chosen by the name of the form's type, from a
    /// timer on the test's thread (it keeps ticking in a modal form's message loop); keeps the names of those shown.
    /// Message boxes and exception forms are closed unless told otherwise.</summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly Dictionary<string, Action<Form>> answers = new Dictionary<string, Action<Form>>();
        private readonly HashSet<Form> answered = new HashSet<Form>();
        public readonly List<string> Shown = new List<string>();

        public Dialogs()
        {
            Answer("MessageBoxForm", form => form.Close());
            Answer("DisplayExceptionForm", form => form.Close());
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    Action<Form> answer;
                    if (form.Visible && answers.TryGetValue(form.GetType().Name, out answer) && answered.Add(form))
                    {
                        Shown.Add(form.GetType().Name);
                        answer(form);
                    }
                }
            };
            timer.Start();
        }

        public void Answer(string formType, Action<Form> answer)
        {
            answers[formType] = answer;
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
