/*
 * Checks ImageSource and ImageSaveHelper against real files written by System.Drawing in fresh
 * temp folders. Opening gives an image, or null with no exception for unreadable or missing files
 * and for a cancelled dialog. Saving picks the format from the extension, rejects quality values
 * out of range and writes nothing for a path without an extension. A last test saves a display
 * from a worker thread.
 */
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using Cognex.VisionPro;
using Cognex.VisionPro.Display;
using ObbeTec.ImageHelper;
using Xunit;

namespace ObbeTec.Tests
{
    public class ImageTests
    {
        [Fact]
        public void OpenGivesTheImageOfPngAndJpegAndNullForWhatItCannotRead()
        {
            Bitmap bitmap = TestFiles.MakeBitmap(40, 30);
            string png = TestFiles.NewPath("a.png");
            string jpeg = TestFiles.NewPath("a.jpeg");
            // A text file with an image extension must give null rather than throw.
            string text = TestFiles.NewPath("a.bmp");
            bitmap.Save(png, ImageFormat.Png);
            bitmap.Save(jpeg, ImageFormat.Jpeg);
            File.WriteAllText(text, "no image");

            ICogImage image = new ImageSource().Open(png);
            Assert.Equal(bitmap.GetPixel(13, 17), image.Bitmap.GetPixel(13, 17));
            // JPEG is lossy, so only the size is compared.
            Assert.Equal(new Size(40, 30), new ImageSource().Open(jpeg).Bitmap.Size);
            Assert.Null(new ImageSource().Open(text));
            Assert.Null(new ImageSource().Open(TestFiles.NewPath("missing.png")));
        }

        [Fact]
        public void OpenWithDialogOpensThePickedFileAndCancelGivesNull()
        {
            string png = TestFiles.NewPath("picked.png");
            TestFiles.MakeBitmap(20, 10).Save(png, ImageFormat.Png);

            TestFiles.AnswerModal(dialog =>
            {
                // The file-name box is the one editable drop-down combo box in the dialog; typing
                // the path and pressing its accept button stands for a user pick.
                ComboBox fileName = AllControls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                fileName.Text = png;
                ((Button)dialog.AcceptButton).PerformClick();
            });
            Assert.Equal(new Size(20, 10), new ImageSource().Open().Bitmap.Size);

            // Closing the dialog without accepting counts as cancel.
            TestFiles.AnswerModal(dialog => dialog.Close());
            Assert.Null(new ImageSource().Open());
        }

        static Control[] AllControls(Control parent)
        {
            // Flattens the control tree depth first, each parent before its children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c))).ToArray();
        }

        [Fact]
        public void SaveImageWritesTheFormatOfTheExtensionAtTheJpegQuality()
        {
            Bitmap bitmap = TestFiles.MakeBitmap(40, 30);
            ImageSaveHelper helper = ImageSaveHelper.Instance;
            foreach (ImageFormat format in new[] { ImageFormat.Bmp, ImageFormat.Png })
            {
                string path = TestFiles.NewPath("a." + format.ToString().ToLower());
                helper.SaveImage(new CogImage24PlanarColor(bitmap), path);
                using (Bitmap saved = new Bitmap(path))
                {
                    Assert.Equal(format.Guid, saved.RawFormat.Guid);
                    for (int x = 0; x < 40; x++)
                        for (int y = 0; y < 30; y++)
                            Assert.Equal(bitmap.GetPixel(x, y).ToArgb(), saved.GetPixel(x, y).ToArgb());
                }
            }

            string low = TestFiles.NewPath("low.jpg");
            string high = TestFiles.NewPath("high.jpg");
            helper.Quality = 10;
            helper.SaveImage(new CogImage24PlanarColor(bitmap), low);
            helper.Quality = 150;
            // 150 is out of range, so the helper keeps 10.
            Assert.Equal(10, helper.Quality);
            helper.Quality = 100;
            helper.SaveImage(new CogImage24PlanarColor(bitmap), high);
            using (Image saved = Image.FromFile(low))
            {
                Assert.Equal(ImageFormat.Jpeg.Guid, saved.RawFormat.Guid);
                Assert.Equal(new Size(40, 30), saved.Size);
            }
            // The same image at quality 10 must take fewer bytes than at 100.
            Assert.True(new FileInfo(low).Length < new FileInfo(high).Length);

            string noExtension = TestFiles.NewPath("noext");
            helper.SaveImage(new CogImage24PlanarColor(bitmap), noExtension);
            // NewPath gives each path its own new folder, so an empty folder means nothing at all
            // was written.
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(noExtension)));
        }

        [Fact]
        public void SaveImageOfADisplayFromAnotherThreadWritesTheDisplayedImage()
        {
            string path = TestFiles.NewPath("display.png");
            using (Form form = new Form())
            {
                CogDisplay display = new CogDisplay { Dock = DockStyle.Fill, Image = new CogImage24PlanarColor(TestFiles.MakeBitmap(64, 48)) };
                form.Controls.Add(display);
                form.Show();
                Thread worker = new Thread(() => ImageSaveHelper.Instance.SaveImage(display, path));
                worker.Start();
                // The loop pumps the UI thread's messages until the worker ends, so the save can
                // finish even where it must reach the display on its own thread.
                while (worker.IsAlive)
                {
                    Application.DoEvents();
                }
            }
            using (Image saved = Image.FromFile(path))
            {
                // The saved image has the image's 64 by 48 size, not the control's.
                Assert.Equal(new Size(64, 48), saved.Size);
            }
        }
    }
}
