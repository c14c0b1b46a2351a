/*
 * A WinForms timer ticks on the UI thread whenever messages are pumped, including inside a modal
 * ShowDialog. On each tick it scans the open forms, hands the first matching one to the oldest
 * queued handler, and records and closes message boxes. Static helpers reach controls and methods
 * by name through reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Melvatix.Tests
{
    // Plays the user at the add-in's windows: answers each modal form as it opens, in order, and
    // closes and records the message boxes (showmsg, showmsgwithtextonly) that nobody expected.
    public sealed class Ui : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Handlers in the order their forms are expected. Only the head of the queue is matched,
        /// so a form of another type is skipped on this tick and looked at again on the next.
        /// </summary>
        readonly Queue<KeyValuePair<Type, Action<Form>>> expected = new Queue<KeyValuePair<Type, Action<Form>>>();
        /// <summary>
        /// Forms already handled. The action runs later through BeginInvoke, so without this set
        /// the next tick would handle the same form again.
        /// </summary>
        readonly HashSet<Form> seen = new HashSet<Form>();
        readonly Timer timer = new Timer { Interval = 50 };

        public Ui()
        {
            timer.Tick += delegate { Step(); };
            timer.Start();
        }

        public Ui On<T>(Action<T> act) where T : Form
        {
            expected.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
            return this;
        }

        /// <summary>
        /// True once every queued handler has been given a form, not necessarily after its action
        /// has run.
        /// </summary>
        public bool Done { get { return expected.Count == 0; } }

        void Step()
        {
            // A snapshot is taken because closing forms changes Application.OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || seen.Contains(f)) continue;
                if (expected.Count > 0 && expected.Peek().Key.IsInstanceOfType(f))
                {
                    seen.Add(f);
                    Action<Form> act = expected.Dequeue().Value;
                    // Deferred so the action runs outside this tick, on the form's thread.
                    f.BeginInvoke((MethodInvoker)delegate { act(f); });
                }
                else if (f is showmsg || f is showmsgwithtextonly)
                {
                    seen.Add(f);
                    Messages.Add(Get<Label>(f, "labelmessagebox").Text);
                    f.BeginInvoke((MethodInvoker)f.Close);
                }
            }
        }

        public static T Get<T>(object owner, string field)
        {
            // Walks up the base classes because GetField does not return private fields declared
            // on a base type.
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (fi != null) return (T)fi.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        // Reads the error list ("item: reason") into the list and closes it.
        public static Action<Errform> Errors(List<string> into)
        {
            return f => { into.AddRange(f.dataGridView1.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[0].Value + ": " + x.Cells[1].Value)); f.Close(); };
        }

        public static string[] Items(object owner, string list)
        {
            return Get<ListBox>(owner, list).Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        public static void Click(object owner, string button)
        {
            Get<Button>(owner, button).PerformClick();
        }

        public static void Invoke(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(owner, args);
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            // The timer is stopped first; this then closes every open form, including any the test
            // left open.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
        }
    }
}
