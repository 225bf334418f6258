using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TALNELIA.Tests
{
    /// <summary>
    /// Plays the user at the dialogs: each step acts on the next form that opens (a timer ticks inside the modal loops).
    /// </summary>
    internal sealed class FormScript : IDisposable
    {
        private readonly Queue<Action<Form>> _steps;
        private readonly Timer _timer = new Timer { Interval = 100 };
        private Form _last;

        public FormScript(params Action<Form>[] steps)
        {
            _steps = new Queue<Action<Form>>(steps);
            _timer.Tick += Tick;
            _timer.Start();
        }

        public int StepsLeft { get { return _steps.Count; } }

        private void Tick(object sender, EventArgs e)
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
            if (form == null || form == _last || _steps.Count == 0)
                return;
            _last = form;
            _steps.Dequeue()(form);
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static Action<Form> Click(string button)
        {
            return form => Find<Button>(form, button).PerformClick();
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
