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
    /// <summary>Each test starts clean and closes the forms it opened.</summary>
    public abstract class FormTests : IDisposable
    {
        static FormTests()
        {
            // Under Mono, System.Web's first HttpUtility call reads its settings through the web
            // configuration, which empties appSettings in the test host's AppDomain (not in
            // Catcher.exe). With the encoder set, that reading never happens.
            System.Web.Util.HttpEncoder.Current = new System.Web.Util.HttpEncoder();
        }

        protected FormTests()
        {
            Ui.Clean();
        }

        public void Dispose()
        {
            foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            SingleRecord.networkMessageHandle = null;
            Application.DoEvents();
        }
    }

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

        public static Field Field(string name)
        {
            return Config.Environment.CurrentBag.getField(name);
        }

        public static DataGridViewRow Row(SingleRecord form, string field)
        {
            return Get<DataGridView>(form, "dv").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == field);
        }

        public static string[] RowNames(SingleRecord form)
        {
            return Get<DataGridView>(form, "dv").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
        }

        /// <summary>A click on the field's row: the grid's current cell moves there, then dv_Click.</summary>
        public static void Select(SingleRecord form, string field)
        {
            Get<DataGridView>(form, "dv").CurrentCell = Row(form, field).Cells[0];
            Click(form, "dv_Click");
        }

        /// <summary>Typing into the editor: its text changes, then the key comes up.</summary>
        public static void Type(SingleRecord form, string field, string text)
        {
            Select(form, field);
            Get<TextBox>(form, "tbFieldContent").Text = text;
            Call(form, "tbFieldContent_KeyUp", null, new KeyEventArgs(Keys.A));
        }

        /// <summary>Fills every field that the meeting bag checks, so that 保存 sends the record.</summary>
        public static void FillMeeting(SingleRecord form, string title)
        {
            Type(form, "title", title);
            Type(form, "organizer", "中国科学院");
            Click(form, "btnSuggestionSearch_Click");
            Type(form, "start_date", "2024-03-05");
            Type(form, "online", "true");
        }

        public static DragEventArgs Drop(DataObject data, int x = 0, int y = 0, int keyState = 0)
        {
            return new DragEventArgs(data, keyState, x, y, DragDropEffects.Copy, DragDropEffects.Copy);
        }

        /// <summary>Copied HTML as a browser puts it on the clipboard, with the page's SourceURL.</summary>
        public static DataObject Html(string sourceUrl, string fragment, string text = null)
        {
            var data = new DataObject();
            data.SetData(DataFormats.Html, "Version:0.9\r\nSourceURL:" + sourceUrl + "\r\n<html><body><!--StartFragment-->" + fragment + "<!--EndFragment--></body></html>");
            if (text != null)
                data.SetData(DataFormats.StringFormat, text);
            return data;
        }

        public static string Server(string path)
        {
            using (var client = new System.Net.Http.HttpClient())
                return client.GetStringAsync(Config.Url.bagBaseUrl + path).Result;
        }
    }
}
