using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Catcher.Entity;
using Catcher.views;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Catcher.Tests
{
    /// <summary>
    /// Drives the forms as a user would: opens a bag the way Program.Main does, calls the handlers
    /// that the controls' events reach, and answers the dialogs that open meanwhile.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>Each test starts with no saved sort, history, usage count or last record.</summary>
        public static void Clean()
        {
            foreach (var f in Directory.GetFiles(".", "*.txt"))
                File.Delete(f);
            var appData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            foreach (var bag in new[] { "meeting", "links" })
                if (Directory.Exists(Path.Combine(appData, bag)))
                    Directory.Delete(Path.Combine(appData, bag), true);
            Config.Environment.CurrentUser = null;
            Config.Environment.CurrentField = null;
        }

        /// <summary>Program.Main's path without its message loop: sign in, set the bag, show SingleRecord.</summary>
        public static SingleRecord Open(string bagCode)
        {
            Clean();
            Functional.User.MacLogin();
            Config.Environment.CurrentBag = new Bag { bagCode = bagCode };
            var form = new SingleRecord();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Runs act while a timer answers each modal dialog: message boxes are closed and their texts
        /// returned; any other dialog goes to onDialog, which closes it.
        /// </summary>
        public static List<string> Answering(Action act, Action<Form> onDialog = null)
        {
            var texts = new List<string>();
            var seen = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || !seen.Add(f))
                        continue;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                        f.Close();
                    }
                    else if (onDialog != null)
                        onDialog(f);
                    else
                        f.Close();
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        public static object Call(object target, string method, params object[] args)
        {
            var type = target as Type ?? target.GetType();
            var m = type.GetMethods(Any).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try
            {
                return m.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>A handler of the form that takes (sender, EventArgs.Empty).</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }
    }
}
