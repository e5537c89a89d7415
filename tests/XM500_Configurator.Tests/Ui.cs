using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace XM500_Configurator.Tests
{
    /// <summary>
    /// Shared test helpers: a private user profile, the main form as the program builds it, its
    /// private members, and answers to the modal dialogs a handler opens.
    /// </summary>
    static class Ui
    {
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "xm500-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
        public static readonly string ExeDir = AppDomain.CurrentDomain.BaseDirectory;

        static Ui()
        {
            // Settings and the app-data copy of the defaults go to a profile of the tests' own.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, "data"));
            Directory.CreateDirectory(Home);
        }

        /// <summary>Starts the main window from the exe's folder, as the README's start command does.</summary>
        public static frmMain NewMain()
        {
            Directory.SetCurrentDirectory(ExeDir);
            frmMain form = new frmMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)Field(owner.GetType(), name).GetValue(owner);
        }

        public static void Set(object owner, string name, object value)
        {
            Field(owner.GetType(), name).SetValue(owner, value);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            MethodInfo m = owner.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
                .First(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m.Invoke(owner, args);
        }

        /// <summary>One field of a record in the form's configuration.</summary>
        public static string Stored(frmMain form, string tag, int field)
        {
            string data = "";
            Get<XmlParser>(form, "myCfg").get(ref data, tag, 1, field);
            return data;
        }

        public static void Click(object owner, string menuItem)
        {
            Get<ToolStripItem>(owner, menuItem).PerformClick();
        }

        private static FieldInfo Field(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
                if (f != null)
                    return f;
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Runs the action and hands each modal dialog it opens, in turn, to the next answer.
        /// Returns "caption: text" of every dialog seen. A dialog beyond the answers is closed.
        /// </summary>
        public static List<string> WithDialogs(Action action, params Action<Form>[] answers)
        {
            List<string> seen = new List<string>();
            HashSet<Form> handled = new HashSet<Form>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
                if (dialog == null)
                    return;
                handled.Add(dialog);
                seen.Add(dialog.Text + ": " + Text(dialog));
                if (seen.Count <= answers.Length)
                    answers[seen.Count - 1](dialog);
                else
                    dialog.Close();
            };
            timer.Start();
            // Closing the main window (Application.Exit) leaves quits queued, and one would end the
            // next modal loop at once. Each DoEvents takes one of them off the queue.
            for (int i = 0; i < 3; i++)
                Application.DoEvents();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>The text of a message box (Mono keeps it in a private field), else the form's text.</summary>
        private static string Text(Form dialog)
        {
            FieldInfo f = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return f != null ? (string)f.GetValue(dialog) : dialog.Text;
        }

        public static Action<Form> Answer(DialogResult result)
        {
            return dialog => dialog.DialogResult = result;
        }

        /// <summary>Types the path into a file dialog's name box and presses its Open/Save button.</summary>
        public static Action<Form> FileName(string path)
        {
            return dialog =>
            {
                Find<ComboBox>(dialog, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Find<Button>(dialog, b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save").PerformClick();
            };
        }

        public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T && match((T)c))
                    return (T)c;
                T inner = Find(c, match);
                if (inner != null)
                    return inner;
            }
            return null;
        }
    }
}
