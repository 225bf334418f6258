using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TALNELIA.Tests
{
    /// <summary>
    /// Plays the user at the dialogs: each step acts on the form on top, once another form has come on top (a timer ticks inside the modal loops;
    /// the step runs after the tick, so that a dialog it opens has a loop of its own).
    /// </summary>
    internal sealed class FormScript : IDisposable
    {
        private readonly Queue<Action<Form>> _steps;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread's message loop, which keeps running inside
        /// ShowDialog.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 100 };
        private readonly List<Form> _seen = new List<Form>();
        private Form _last;
        private int _unexpected;

        public FormScript(params Action<Form>[] steps)
        {
            _steps = new Queue<Action<Form>>(steps);
            _timer.Tick += Tick;
            _timer.Start();
        }

        /// <summary>Steps not played, less the forms that came with no step left (those are closed).</summary>
        public int StepsLeft { get { return _steps.Count - _unexpected; } }

        private void Tick(object sender, EventArgs e)
        {
            _seen.AddRange(Application.OpenForms.Cast<Form>().Where(f => f.Visible && !_seen.Contains(f)));
            // Forms are kept in the order first seen, so this is the newest still shown. When a
            // dialog closes, the form under it becomes the target again and gets the next step.
            Form form = _seen.LastOrDefault(f => f.Visible && !f.IsDisposed);
            if (form == null || form == _last)
                return;
            _last = form;
            // A form that comes with no step left is closed and counted, which makes StepsLeft
            // negative.
            if (_steps.Count == 0)
                _unexpected++;
            form.BeginInvoke(_steps.Count > 0 ? _steps.Dequeue() : f => f.Close(), form);
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            // Nested controls are searched too; Single throws when the name is missing or used
            // twice.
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
