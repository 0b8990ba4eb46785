/*
 * Does the host program's part: opens the project's helpers and dialogs on the files given.
 *   save IMAGE OUT [QUALITY]   display IMAGE OUT   zone IMAGE PRODUCT   block IMAGE BLOCKFILE
 * IMAGE "-" picks the image in a file dialog.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Cognex.VisionPro;
using Cognex.VisionPro.Display;
using Cognex.VisionPro.ToolBlock;
using ObbeTec;
using ObbeTec.ImageHelper;

namespace Example
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            ImageSource source = new ImageSource();
            // args[1] is an image path or "-" for a file dialog; ImageTests shows that a missing,
            // unreadable or cancelled image gives null, not an exception.
            ICogImage image = args[1] == "-" ? source.Open() : source.Open(args[1]);
            // report only checks that args[2] exists, so a file left from an earlier run also
            // reads as written.
            Action report = () => Console.WriteLine("{0} {1}: {2}", args[0], args[2], File.Exists(args[2]) ? "written" : "nothing saved");
            // A null image is only reported: save and display then skip, while zone and block
            // still open their forms without one.
            if (image == null)
            {
                Console.WriteLine("图片打开失败: " + args[1]);
            }
            if (args[0] == "save" && image != null)
            {
                if (args.Length > 3)
                {
                    // An optional fourth argument sets the helper's JPEG quality; ImageTests shows
                    // that an out-of-range value keeps the previous one.
                    ImageSaveHelper.Instance.Quality = int.Parse(args[3]);
                }
                ImageSaveHelper.Instance.SaveImage(image, args[2]);
                report();
            }
            else if (args[0] == "display" && image != null)
            {
                Form form = new Form();
                CogDisplay display = new CogDisplay { Dock = DockStyle.Fill, Image = image };
                form.Controls.Add(display);
                // Saving waits for Shown so the display is sized and fitted; it runs on a worker
                // while Application.Run pumps messages, as in ImageTests, and the form is closed
                // through BeginInvoke on its own thread, which ends Application.Run.
                form.Shown += (s, e) =>
                {
                    display.Fit(false);
                    new Thread(() =>
                    {
                        ImageSaveHelper.Instance.SaveImage(display, args[2]);
                        form.BeginInvoke(new Action(form.Close));
                    }).Start();
                };
                Application.Run(form);
                report();
            }
            else if (args[0] == "zone")
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Product));
                Product product;
                // An existing product file is edited; otherwise a one-zone default is used and the
                // file is created below.
                if (File.Exists(args[2]))
                {
                    using (StreamReader reader = new StreamReader(args[2]))
                    {
                        product = (Product)serializer.Deserialize(reader);
                    }
                }
                else
                {
                    product = new Product { Name = "Product1", ZoneCount = 1 };
                    product.Zones = new[] { new Product.Zone { Location_X = 20, Location_Y = 220, Width = 200, Height = 200, row = 2, col = 2, gap_X = 10, gap_Y = 10 } };
                }
                ObbeTec.ObbeTec.FormEditLocation form = new ObbeTec.ObbeTec.FormEditLocation(image, product.Zones[0]);
                form.ShowDialog();
                // The zone is read back however the dialog closed, and the file is always
                // rewritten.
                product.Zones[0] = form._ZonePrame;
                using (StreamWriter writer = new StreamWriter(args[2]))
                {
                    serializer.Serialize(writer, product);
                }
                Product.Zone z = product.Zones[0];
                Console.WriteLine("zone: Location_X={0} Location_Y={1} Width={2} Height={3} row={4} col={5} gap_X={6} gap_Y={7}",
                    z.Location_X, z.Location_Y, z.Width, z.Height, z.row, z.col, z.gap_X, z.gap_Y);
            }
            else if (args[0] == "block")
            {
                CogToolBlock block = new CogToolBlock();
                // FormTests shows that InputImage is stored in the input named InputImage, so the
                // block needs that terminal first.
                block.Inputs.Add(new CogToolBlockTerminal("InputImage", null));
                FormToolBlockEditer form = new FormToolBlockEditer(block, args[2]);
                form.InputImage = image;
                Application.Run(form);
                report();
            }
        }
    }
}
