using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DradaRel.Tests
{
    /// <summary>
    /// Runs test code on one STA thread, the way the program runs, and answers every MessageBox the
    /// code shows: it records "caption|text" and closes the box with <see cref="Answer"/>.
    /// </summary>
    public static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        public static readonly List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.OK;

        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static T Run<T>(Func<T> body)
        {
            T result = default(T);
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                work.Add(() =>
                {
                    Messages.Clear();
                    Answer = DialogResult.OK;
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                    timer.Tick += (s, e) => CloseMessageBoxes();
                    timer.Start();
                    try { result = body(); }
                    catch (Exception ex) { error = ex; }
                    finally { timer.Dispose(); done.Set(); }
                });
                done.WaitOne();
            }
            if (error != null) throw new TargetInvocationException(error);
            return result;
        }

        public static void Run(Action body)
        {
            Run<object>(() => { body(); return null; });
        }

        static void CloseMessageBoxes()
        {
            foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text == null) continue;
                Messages.Add(form.Text + "|" + text.GetValue(form));
                form.DialogResult = Answer;
            }
        }

        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }

        /// <summary>Reads a private field of the program's object.</summary>
        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>Calls a private method of the program's object.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }
    }
}
