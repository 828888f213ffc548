/*
 * Drives WinForms dialogs from tests through reflection and captures every message box they raise.
 * A background thread started by the static constructor polls the open forms every 100 ms. For
 * each form whose type is named MessageBoxForm, it reads the private text, records it in the
 * shared messages list and closes the box on the form's own thread through Invoke. Expect and
 * PumpUntil keep the UI thread pumping with Application.DoEvents while they wait, so handlers and
 * boxes make progress. Test parallelization is turned off for the whole assembly because messages,
 * Program's static fields and Application.OpenForms are shared by every test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Install.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: private handlers are called through
    /// reflection, and every message box the program shows is recorded and closed.
    /// </summary>
    static class FormDriver
    {
        /// <summary>
        /// This list is touched by the poller thread and the test thread, so every access takes a
        /// lock on it.
        /// </summary>
        static readonly List<string> messages = new List<string>();

        static FormDriver()
        {
            Thread closer = new Thread(() =>
            {
                // The loop never ends; IsBackground lets the test process exit while the loop is
                // still running.
                while (true)
                {
                    Thread.Sleep(100);
                    foreach (Form f in OpenForms().Where(f => f.GetType().Name == "MessageBoxForm"))
                    {
                        try
                        {
                            string text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                            // The Visible check runs on the UI thread inside Invoke, so a box
                            // already closed between the poll and the Invoke is neither recorded
                            // again nor closed twice.
                            f.Invoke(new Action(() => { if (f.Visible) { lock (messages) messages.Add(text); f.Close(); } }));
                        }
                        catch { }
                    }
                }
            });
            closer.IsBackground = true;
            closer.Start();
        }

        static List<Form> OpenForms()
        {
            // OpenForms is copied into a list. If enumerating it throws, for instance because it
            // changed meanwhile, the caller gets an empty list and simply tries again on its next
            // pass.
            try { return Application.OpenForms.Cast<Form>().ToList(); }
            catch { return new List<Form>(); }
        }

        public static T Field<T>(object form, string name)
        {
            // The walk uses DeclaredOnly on each base type because GetField does not return
            // private fields declared in a base class. If no level has the name,
            // MissingFieldException is thrown, and a wrong T fails the cast.
            for (System.Type type = form.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo f = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null)
                    return (T)f.GetValue(form);
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object form, string method, params object[] args)
        {
            Type type = form.GetType();
            MethodInfo m = null;
            // The walk searches each type level in turn, as Field does. If nothing matches, m
            // stays null and the Invoke line throws; static methods are invoked with a null
            // target.
            while (m == null && type != null)
            {
                m = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
                type = type.BaseType;
            }
            return m.Invoke(m.IsStatic ? null : form, args);
        }

        public static void Click(object form, string handler)
        {
            // A null sender and EventArgs.Empty match the (object, EventArgs) shape of event
            // handlers.
            Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Runs action, pumping the UI thread until a message box containing expected has been
        /// shown and closed; returns the messages shown meanwhile.
        /// </summary>
        public static List<string> Expect(string expected, Action action, int seconds = 60)
        {
            // Clearing first stops a message from an earlier step from satisfying this wait.
            lock (messages) messages.Clear();
            // The action runs on the test thread, and a modal box it shows is closed by the
            // poller, which lets it return. Messages raised later by background work are caught by
            // the pumping loop that follows.
            action();
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                lock (messages)
                    if (messages.Any(m => m.Contains(expected)))
                        return messages.ToList();
                Thread.Sleep(20);
            }
            // The timeout text lists every message seen, so a wrong or misspelt box shows up in
            // the failure.
            lock (messages)
                throw new TimeoutException("No message \"" + expected + "\"; shown: " + string.Join(" | ", messages));
        }

        /// <summary>
        /// Pumps the UI thread until done holds.
        /// </summary>
        public static void PumpUntil(Func<bool> done, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // The condition is checked before the deadline, so one that already holds returns at
            // once without pumping.
            while (!done())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>The newest open form of type T.</summary>
        public static T Open<T>() where T : Form
        {
            // Takes the last matching form in Application.OpenForms order; Last throws when none
            // is open.
            return OpenForms().OfType<T>().Last();
        }

        public static string NewFolder()
        {
            // The "N" format gives 32 hex digits without hyphens, so every call yields a new
            // folder under temp\install-tests; nothing here deletes these folders.
            string dir = Path.Combine(Path.GetTempPath(), "install-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
