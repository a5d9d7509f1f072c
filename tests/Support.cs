using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono wants one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LORVOLIA.Tests
{
    /// <summary>
    /// Drives the windows that a job opens, as a user would: each new form gets the next answer.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Runs the action; each form that opens meanwhile is handed to the next answer (closed
        /// when none is left). Returns the titles of the forms, in order. After 30 seconds the forms
        /// that are still open (an answer that did not end its form) are closed and the run fails.
        /// </summary>
        public static List<string> Run(Action action, params Action<Form>[] answers)
        {
            List<string> titles = new List<string>();
            Queue<Action<Form>> pending = new Queue<Action<Form>>(answers);
            HashSet<Form> known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            HashSet<Form> before = new HashSet<Form>(known);
            Exception error = null;
            Stopwatch watch = Stopwatch.StartNew();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 150 };
            timer.Tick += delegate
            {
                if (watch.ElapsedMilliseconds > 30000)
                {
                    error = error ?? new TimeoutException("a window stayed open");
                    Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible && (string)f.Tag != Waiting).ToList().ForEach(f => f.Close());
                    return;
                }
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !known.Contains(f) && f.Visible && (string)f.Tag != Waiting);
                if (form == null)
                {
                    return;
                }
                // The answer runs after the tick: it may open the next form, and the timer ticks
                // only once its handler has returned.
                known.Add(form);
                titles.Add(form.Text);
                Action<Form> answer = pending.Count > 0 ? pending.Dequeue() : f => f.Close();
                // An answer that fails closes its form, so that the job goes on and the test ends
                // with the failure.
                form.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        answer(form);
                    }
                    catch (Exception e)
                    {
                        error = error ?? e;
                        form.Close();
                    }
                }));
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            return titles;
        }

        public static Action<Form> Press(string buttonText)
        {
            return form => Find<Button>(form, b => b.Text == buttonText).PerformClick();
        }

        /// <summary>
        /// Answers a file dialog with the path, once the dialog is ready. Mono's dialog makes the
        /// thumbnails of the pictures it lists on a thread that holds a lock while it waits for this
        /// thread, and Open and Save wait for that lock: the answer waits until the folder is listed
        /// and its thumbnails are made, then presses while it holds the lock itself.
        /// </summary>
        public static Action<Form> ChooseFile(string path, string buttonText)
        {
            return form =>
            {
                ListView files = Find<ListView>(form);
                object thumbnails = null;
                WaitFor(() => thumbnails != null || ThumbnailsMade(files, out thumbnails));
                try
                {
                    Find<ComboBox>(form, c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = path;
                    Press(buttonText)(form);
                }
                finally
                {
                    Monitor.Exit(thumbnails);
                }
            };
        }

        /// <summary>
        /// Whether the file view of Mono's dialog has listed its folder and made the thumbnails of
        /// its pictures; if so, takes the thumbnail maker's lock and hands it out.
        /// </summary>
        private static bool ThumbnailsMade(ListView files, out object thumbnails)
        {
            thumbnails = null;
            object maker = Get<object>(files, "thumbCreator");
            if (maker == null || !files.Items.Cast<ListViewItem>().Select(item => Call(item, "get_FSEntry"))
                .All(entry => !(bool)Call(entry, "IsImageFile") || Call(entry, "get_Image") != null))
            {
                return false;
            }
            object thumbnailLock = Get<object>(maker, "lockobject");
            if (Monitor.TryEnter(thumbnailLock))
            {
                thumbnails = thumbnailLock;
            }
            return thumbnails != null;
        }

        /// <summary>Answers a folder dialog with a folder right under the home folder.</summary>
        public static Action<Form> ChooseHomeFolder(string path)
        {
            return form =>
            {
                TreeNode personal = Find<TreeView>(form).Nodes[0].Nodes[0];
                personal.Expand();
                TreeNode folder = personal.Nodes.Cast<TreeNode>().First(n => (string)n.GetType().GetProperty("RealPath").GetValue(n) == path);
                folder.TreeView.SelectedNode = folder;
                Press("OK")(form);
            };
        }

        public static T Find<T>(Control root, Func<T, bool> match = null) where T : Control
        {
            foreach (Control control in root.Controls)
            {
                T found = control as T;
                if (found != null && (match == null || match(found)))
                {
                    return found;
                }
                found = Find(control, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs a message loop (as Application.Run does: timers, idle time, posted work) until the
        /// condition holds.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            Exception error = null;
            using (Form loop = new Form { Tag = Waiting, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(-3000, -3000), Size = new System.Drawing.Size(10, 10) })
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 })
            {
                timer.Tick += delegate
                {
                    // A condition that throws ends the loop; the exception then fails the test.
                    try
                    {
                        if (condition() || watch.ElapsedMilliseconds > milliseconds)
                        {
                            loop.Close();
                        }
                    }
                    catch (Exception e)
                    {
                        error = error ?? e;
                        loop.Close();
                    }
                };
                loop.Shown += delegate { timer.Start(); };
                loop.ShowDialog();
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            Assert.True(condition(), "timed out");
        }

        private const string Waiting = "waiting";

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo info = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length);
            return info.Invoke(target is Type ? null : target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }

    /// <summary>
    /// A stand-in or server that a test starts on loopback and stops after.
    /// </summary>
    internal sealed class Server : IDisposable
    {
        private readonly Process _process;
        private readonly StringBuilder _output = new StringBuilder();

        public Server(string arguments, int port)
        {
            Port = port;
            _process = Process.Start(new ProcessStartInfo("/usr/bin/python3", arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            _process.OutputDataReceived += (s, e) => { lock (_output) { _output.AppendLine(e.Data); } };
            _process.ErrorDataReceived += (s, e) => { lock (_output) { _output.AppendLine(e.Data); } };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 15000)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("server did not start: " + Output);
        }

        public int Port { get; private set; }

        public string Output
        {
            get { lock (_output) { return _output.ToString(); } }
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static string Stub(string name)
        {
            return Path.Combine(Repo.Root, "stubs", name);
        }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                _process.Kill();
            }
            _process.WaitForExit();
        }
    }

    internal static class Repo
    {
        public static string Root
        {
            get
            {
                string folder = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(folder, "LORVOLIA.sln")))
                {
                    folder = Path.GetDirectoryName(folder.TrimEnd('/'));
                }
                return folder;
            }
        }

        /// <summary>A new empty folder under the home folder (where the folder dialog reaches).</summary>
        public static string NewFolder()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "lorvolia-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
