using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

// Windows Forms tests share one display and the modal-window closer below: run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Map__text.Tests
{
    // The tests' files: one folder a run, so that the program's file dialogs list a few files and no pictures.
    internal static class Files
    {
        private static readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "Map__text.Tests", Guid.NewGuid().ToString("N"))).FullName;

        // A new path ending in ext, holding text when it is given.
        public static string Temp(string ext, string text = null)
        {
            string path = Path.Combine(dir, Guid.NewGuid().ToString("N") + ext);
            if (text != null)
            {
                File.WriteAllText(path, text);
            }
            return path;
        }

        [DllImport("libc")]
        private static extern int readlink(string path, byte[] buffer, int size);

        // How many of this process's open files are the file named.
        public static int OpenHandles(string file)
        {
            byte[] target = new byte[4096];
            return Directory.GetFiles("/proc/self/fd").Count(fd =>
            {
                int n = readlink(fd, target, target.Length);
                return n > 0 && Encoding.UTF8.GetString(target, 0, n).EndsWith(Path.GetFileName(file));
            });
        }
    }

    // Answers the modal windows (message boxes, dialogs) that the program opens while an action runs.
    internal static class Dialogs
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        private static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        // Runs action: each file or folder dialog gets the next of files (typed into a file dialog's name box and
        // Open/Save pressed), and is cancelled when none is left; message boxes are answered with box; returns
        // their texts.
        public static List<string> Answer(Action action, DialogResult box = DialogResult.Cancel, params string[] files)
        {
            Queue<string> queue = new Queue<string>(files);
            List<string> seen = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    Button ok = All(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save");
                    if (ok != null && queue.Count > 0)
                    {
                        // Mono's file list makes image thumbnails on a thread that calls into this one under a lock:
                        // stop it while it is not waiting for us, then press the button.
                        Control view = All(f).FirstOrDefault(c => c.GetType().Name == "MWFFileView");
                        object maker = view == null ? null : view.GetType().GetField("thumbCreator", Any).GetValue(view);
                        object gate = maker == null ? new object() : maker.GetType().GetField("lockobject", Any).GetValue(maker);
                        if (view != null && Monitor.TryEnter(gate))
                        {
                            if (maker != null)
                            {
                                maker.GetType().GetField("stopped", Any).SetValue(maker, true);
                            }
                            Monitor.Exit(gate);
                            All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = queue.Dequeue();
                            ok.PerformClick();
                        }
                        continue;
                    }
                    if (f.Text == "Browse For Folder" && queue.Count > 0)
                    {
                        ((FolderBrowserDialog)f.GetType().GetField("owner", Any).GetValue(f)).SelectedPath = queue.Dequeue();
                        f.DialogResult = DialogResult.OK;
                        f.Close();
                        continue;
                    }
                    FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                    seen.Add(f.Text + ":" + (text == null ? "" : text.GetValue(f)));
                    f.DialogResult = ok != null || f.Text == "Browse For Folder" ? DialogResult.Cancel : box;
                    f.Close();
                }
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
            return seen;
        }
    }

    // The windows read their files beside the program (Application.StartupPath), which in a test run is the
    // test host's folder: what a test needs is copied there from the build output and removed afterwards.
    internal sealed class BesideProgram : IDisposable
    {
        readonly List<string> added = new List<string>();

        public BesideProgram(params string[] names)
        {
            foreach (string name in names)
            {
                string to = Path.Combine(Application.StartupPath, name);
                string top = Path.Combine(Application.StartupPath, name.Split('/')[0]);
                if (File.Exists(to) || Directory.Exists(to))
                {
                    continue;
                }
                added.Add(File.Exists(top) || Directory.Exists(top) ? to : top);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
                if (Directory.Exists(from))
                {
                    Directory.CreateDirectory(to);
                }
                else
                {
                    File.Copy(from, to);
                }
            }
        }

        public void Dispose()
        {
            foreach (string p in added)
            {
                if (Directory.Exists(p))
                {
                    Directory.Delete(p, true);
                }
                else
                {
                    File.Delete(p);
                }
            }
        }
    }

}
