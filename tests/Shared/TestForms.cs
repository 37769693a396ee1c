using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Suite.Tests
{
    /// <summary>Reaches the private fields and handlers of a screen, as the tests drive it.</summary>
    public static class TestForms
    {
        /// <summary>A field of the object or of one of its base classes, public or not.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>Calls an instance method of the object's own class, public or not.</summary>
        public static void Call(object owner, string method, params object[] args) =>
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);

        /// <summary>The controls of a type anywhere under the parent.</summary>
        public static IEnumerable<T> FindAll<T>(Control parent) where T : Control =>
            parent.Controls.Cast<Control>().SelectMany(c => (c is T t ? new[] { t } : new T[0]).Concat(FindAll<T>(c)));

        /// <summary>
        /// Whether the control lies inside the visible area of each parent up to the form (a scrolling panel scrolled to
        /// it first, as a user does) and is the control found at its centre, so that a click there reaches it.
        /// </summary>
        public static bool InSight(Form form, Control control)
        {
            for (Control p = control.Parent; p != form; p = p.Parent)
                if (p is Panel panel && !(p is TabPage) && panel.AutoScroll) panel.ScrollControlIntoView(control);
            Rectangle bounds = control.RectangleToScreen(control.ClientRectangle), view = form.RectangleToScreen(form.ClientRectangle);
            for (Control p = control.Parent; p != form; p = p.Parent) view.Intersect(p.RectangleToScreen(p.ClientRectangle));
            var centre = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
            Control hit = form;
            for (Control child; (child = hit.GetChildAtPoint(hit.PointToClient(centre), GetChildAtPointSkip.Invisible)) != null;) hit = child;
            return view.Contains(bounds) && hit == control;
        }

        /// <summary>In Mono's save file dialog (other windows are left): the file name in place of the suggested one of the same kind, then Save.</summary>
        public static void SaveAs(Form dialog, string file)
        {
            if (!dialog.GetType().FullName.EndsWith("CommonDialog+DialogForm")) return;
            FindAll<ComboBox>(dialog).First(b => b.Text.EndsWith(System.IO.Path.GetExtension(file))).Text = file;
            FindAll<Button>(dialog).First(b => b.Text == "Save" || b.Text == "保存").PerformClick();
        }

        /// <summary>
        /// Does the action while a timer hands each modal window it opens, the newest first and each once, to
        /// answer. Mono's timer does not tick while its handler runs, so an answer that opens another dialog
        /// presses its buttons through BeginInvoke.
        /// </summary>
        public static void WhileModal(Action action, Action<Form> answer) => WhileModal(action, f => { answer(f); return true; });

        /// <summary>As above; a window for which answer returns false is handed to it again when it is on top later.</summary>
        public static void WhileModal(Action action, Func<Form, bool> answer)
        {
            var done = new HashSet<Form>();
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !done.Contains(f));
                if (top == null) return;
                done.Add(top);
                if (!answer(top)) done.Remove(top);
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }
    }
}
