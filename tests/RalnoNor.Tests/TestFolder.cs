using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tests change the process's current directory, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalnoNor
{
    /// <summary>
    /// Runs each test in a new temporary folder, made the current directory, that holds a copy of
    /// the shipped CONFIG/.
    /// </summary>
    public abstract class TestFolder : IDisposable
    {
        private readonly string _OldDir = Directory.GetCurrentDirectory();
        private readonly string _Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected TestFolder()
        {
            Directory.CreateDirectory(Path.Combine(_Dir, "CONFIG"));
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CONFIG")))
            {
                File.Copy(f, Path.Combine(_Dir, "CONFIG", Path.GetFileName(f)));
            }
            Directory.SetCurrentDirectory(_Dir);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(_OldDir);
            Directory.Delete(_Dir, true);
        }

        /// <summary>
        /// Saves a small picture of one colour under path, creating its folder.
        /// </summary>
        protected static string Picture(string path, Color color)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            using (Bitmap bmp = new Bitmap(4, 4))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(color);
                }
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        protected static int Pixel(Image image)
        {
            return ((Bitmap)image).GetPixel(0, 0).ToArgb();
        }

        /// <summary>
        /// Answers the next modal dialog other than editForm from a Timer: runs choose on it, then
        /// clicks its button with the given text.
        /// </summary>
        protected static void Answer(string button, Action<Form> choose = null)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal && !(form is editForm))
                    {
                        timer.Dispose();
                        if (choose != null)
                        {
                            choose(form);
                        }
                        foreach (Control c in form.Controls)
                        {
                            if (c is Button && c.Text == button)
                            {
                                ((Button)c).PerformClick();
                            }
                        }
                        return;
                    }
                }
            };
            timer.Start();
        }

        protected static T Get<T>(object obj, string field)
        {
            return (T)obj.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        /// <summary>
        /// Raises a control's protected event method, such as OnDragDrop, as the window would.
        /// </summary>
        protected static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }
    }
}
