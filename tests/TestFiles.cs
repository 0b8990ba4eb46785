/*
 * Helpers shared by the tests: unique temp paths, patterned bitmaps and answers to modal windows.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace ObbeTec.Tests
{
    static class TestFiles
    {
        public static string NewPath(string name)
        {
            // Each call makes a new GUID folder, so the returned file never exists yet and the
            // folder starts empty.
            string folder = Path.Combine(Path.GetTempPath(), "ObbeTec.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        public static Bitmap MakeBitmap(int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height);
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                    bitmap.SetPixel(x, y, Color.FromArgb(x * 5 % 256, y * 7 % 256, (x + y) % 256));
            return bitmap;
        }

        /// <summary>
        /// Answers the next modal window (message box or file dialog) from the UI thread's own loop.
        /// </summary>
        public static void AnswerModal(Action<Form> answer)
        {
            // A Windows Forms timer ticks on the UI thread while any message loop runs, modal ones
            // included; it disposes itself at the first modal window, so each call answers one
            // window and must come before the action that opens it.
            Timer timer = new Timer { Interval = 1000 };
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (modal != null)
                {
                    timer.Dispose();
                    answer(modal);
                }
            };
            timer.Start();
        }
    }
}
