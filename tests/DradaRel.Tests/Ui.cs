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

        /// <summary>Called on every tick while the body runs (for a form run by Application.Run).</summary>
        public static Action Watch;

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
                    Watch = null;
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                    timer.Tick += (s, e) => { CloseMessageBoxes(); if (Watch != null) Watch(); };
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

        /// <summary>The open form of the given type, or null.</summary>
        public static T Open<T>() where T : Form
        {
            foreach (Form f in Application.OpenForms.Cast())
                if (f is T) return (T)f;
            return null;
        }

        /// <summary>Reads a private field of the program's object.</summary>
        public static T Field<T>(object target, string name)
        {
            Type type = target.GetType();
            while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null) type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>Sets a private field of the program's object.</summary>
        public static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        /// <summary>Calls a private method of the program's object.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }
    }
}
