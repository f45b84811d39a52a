using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NORLADOR.Tests
{
    /// <summary>
    /// Drives the program's windows as a user does: each test body runs on a UI thread of its
    /// own, and the modal windows it opens are answered by timers while they pump.
    /// </summary>
    static class Gui
    {
        // Everything the tests write lies below this folder; a test's own folders go when it ends.
        private static readonly string root = Path.Combine(Path.GetTempPath(), "norlador-tests-" + Process.GetCurrentProcess().Id);
        private static readonly List<string> folders = new List<string>();

        static Gui()
        {
            // Mono keeps HKEY_CURRENT_USER in files under $HOME/.mono/registry, a path it reads
            // once: the tests point that store at a folder of their own, so the user's settings
            // are never touched.
            typeof(Registry).Assembly.GetType("Microsoft.Win32.KeyHandler")
                .GetField("user_store", BindingFlags.Static | BindingFlags.NonPublic)
                .SetValue(null, Path.Combine(root, "registry"));
            // Mono's file dialogs start in the last folder named in $HOME/.mono/mwf_config, and
            // refuse a typed path when that folder is gone: the tests keep that file here too.
            FieldInfo config = typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig")
                .GetField("Instance", BindingFlags.Static | BindingFlags.NonPublic);
            GC.SuppressFinalize(config.GetValue(null));
            config.SetValue(null, Activator.CreateInstance(config.FieldType, Path.Combine(root, "mwf_config")));
            // xunit runs the tests in an AppDomain of its own; when it unloads, the folder goes.
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => Directory.Delete(root, true);
        }

        /// <summary>
        /// Runs the body on a fresh STA thread with default settings, then closes every window
        /// it left open.
        /// </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    ResetSettings();
                    body();
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        form.Dispose();
                    foreach (string folder in folders)
                        Directory.Delete(folder, true);
                    folders.Clear();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            // A window that nothing answers would wait for ever.
            Assert.True(thread.Join(TimeSpan.FromMinutes(3)), "a window was left waiting for an answer");
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Forgets every saved setting, as a first start on a new machine.
        /// </summary>
        public static void ResetSettings()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\NORLADOR", false);
            NORLADOR.labelsInFrench = false;
            ProcessingThreadClass.theLanguageStringOffset = 0;
        }

        /// <summary>
        /// Starts the program and accepts the licence, as a user does.
        /// </summary>
        public static NORLADOR StartAccepted()
        {
            When<UnregisteredDialog>(dialog => Click(dialog, "_buttonAccept"));
            NORLADOR main = new NORLADOR();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// Answers the next window of type T once it is shown.
        /// </summary>
        public static void When<T>(Action<T> answer) where T : Form
        {
            When(form => form is T, form => answer((T)form));
        }

        /// <summary>
        /// Answers the next message box with OK, handing on its text.
        /// </summary>
        public static void WhenMessage(Action<string> seen)
        {
            When(form => form.GetType().Name == "MessageBoxForm", form =>
            {
                seen(MessageText(form));
                form.DialogResult = DialogResult.OK;
            });
        }

        private static void When(Func<Form, bool> match, Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                timer.Stop();
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next file dialog by typing the path as its file name and pressing Open.
        /// </summary>
        public static void WhenFileDialog(string path)
        {
            When(form => form.GetType().Name == "DialogForm" && form.Controls.OfType<Button>().Any(b => b.Text == "Open"), form =>
            {
                // Open adds the file to $HOME/.recently-used, which the tests also keep here.
                object files = Field(Field(Field(Field(form, "owner"), "mwfFileView"), "vfs"), "fileSystem");
                files.GetType().GetField("recently_used_path", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(files, Path.Combine(root, ".recently-used"));
                form.Controls.OfType<ComboBox>().First(box => box.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
                form.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            });
        }

        /// <summary>
        /// Answers the next colour dialog by choosing the colour and pressing OK.
        /// </summary>
        public static void WhenColorDialog(System.Drawing.Color color)
        {
            When(form => form.GetType().Name == "DialogForm" && Field(form, "owner") is ColorDialog, form =>
            {
                ((ColorDialog)Field(form, "owner")).Color = color;
                form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
        }

        /// <summary>
        /// The text a message box shows.
        /// </summary>
        public static string MessageText(Form messageBox)
        {
            return string.Join("\n", messageBox.GetType()
                .GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(string))
                .Select(f => (string)f.GetValue(messageBox)));
        }

        public static void Click(Form form, string buttonName)
        {
            ((Button)Field(form, buttonName)).PerformClick();
        }

        public static object Field(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return field.GetValue(owner);
            }
            return null;
        }

        public static Control Control(Form form, string name)
        {
            return (Control)Field(form, name);
        }

        /// <summary>
        /// The test GEDCOM file, and a new empty folder for a site.
        /// </summary>
        public static string Gedcom
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "family.ged"); }
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            folders.Add(folder);
            return folder;
        }

        /// <summary>
        /// Chooses the input file and output folder in the main window.
        /// </summary>
        public static void ChooseFiles(NORLADOR main, string input, string output)
        {
            Control(main, "_textBoxGEDCOMInputFile").Text = input;
            Control(main, "_textBoxOutputFile").Text = output;
        }

        /// <summary>
        /// Presses Create HTML files and pumps the window until the run has ended. Every message
        /// box on the way is answered No (or OK), and their texts are returned.
        /// </summary>
        public static List<string> CreateHTMLFiles(NORLADOR main)
        {
            List<string> messages = new List<string>();
            System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer();
            answerer.Interval = 50;
            answerer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add(MessageText(box));
                    box.DialogResult = DialogResult.No;
                }
            };
            answerer.Start();
            Click(main, "_buttonCreateHTMLFiles");
            WaitFor(() =>
            {
                Thread worker = (Thread)Field(main, "processingThread");
                return worker == null || !worker.IsAlive;
            });
            Application.DoEvents();
            answerer.Dispose();
            return messages;
        }

        /// <summary>
        /// Every page and image that a page or the style sheet of the site names is in the folder.
        /// </summary>
        public static void AssertLinksResolve(string folder)
        {
            foreach (string file in Directory.GetFiles(folder).Where(f => f.EndsWith("htm") || f.EndsWith("html") || f.EndsWith(".css")))
                foreach (Match link in Regex.Matches(File.ReadAllText(file), "(?:href|src)=\"([^\"#:]+)[\"#]|url\\('?([^)':]+)'?\\)", RegexOptions.IgnoreCase))
                {
                    string target = link.Groups[1].Success ? link.Groups[1].Value : link.Groups[2].Value;
                    Assert.True(File.Exists(Path.Combine(folder, target)), Path.GetFileName(file) + " links to a missing " + target);
                }
        }

        public static string Page(string folder, string name)
        {
            return File.ReadAllText(Path.Combine(folder, name));
        }

        /// <summary>
        /// Pumps the window's messages until the condition holds.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 120)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
