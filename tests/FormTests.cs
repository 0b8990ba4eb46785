/*
 * Drives the project's two forms through their own controls. FormToolBlockEditer must show its
 * path as title and put InputImage into the block. On either save button it must write the block
 * with BinaryFormatter and close, or warn and stay open when the folder is missing.
 * FormEditLocation is shown over a 120 by 100 image: menu item 0 shows and then stores the whole
 * region, item 1 shows and then stores the gaps, and item 2 redraws the cells of _ZonePrame.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using Cognex.VisionPro;
using Cognex.VisionPro.Display;
using Cognex.VisionPro.ToolBlock;
using ObbeTec.ObbeTec;
using Xunit;

namespace ObbeTec.Tests
{
    public class FormTests
    {
        [Fact]
        public void ToolBlockEditerBindsInputImageAndBothButtonsSaveTheBlockAndClose()
        {
            foreach (string button in new[] { "btnSave", "btnSaveAndClose" })
            {
                CogToolBlock block = new CogToolBlock();
                block.Inputs.Add(new CogToolBlockTerminal("InputImage", null));
                string path = TestFiles.NewPath("block.vpp");
                FormToolBlockEditer form = new FormToolBlockEditer(block, path);
                form.Show();
                Assert.Equal(path, form.Text);
                ICogImage image = new CogImage24PlanarColor(TestFiles.MakeBitmap(8, 6));
                form.InputImage = image;
                Assert.Same(image, block.Inputs["InputImage"].Value);

                ((Button)form.Controls.Find(button, true)[0]).PerformClick();
                Assert.True(form.IsDisposed);
                using (FileStream stream = File.OpenRead(path))
                {
                    CogToolBlock read = (CogToolBlock)new BinaryFormatter().Deserialize(stream);
                    Assert.Equal(new[] { "InputImage" }, read.Inputs.Select(t => t.Name));
                    Assert.Equal(image.Bitmap.Size, ((ICogImage)read.Inputs["InputImage"].Value).Bitmap.Size);
                }
            }

            // NewPath makes its own folder but no folder named missing inside it, so saving under
            // this path fails.
            string missing = Path.Combine(TestFiles.NewPath("missing"), "block.vpp");
            FormToolBlockEditer failing = new FormToolBlockEditer(new CogToolBlock(), missing);
            failing.Show();
            foreach (string button in new[] { "btnSave", "btnSaveAndClose" })
            {
                string warning = null;
                // AnswerModal is set before the click because the warning box is modal and the
                // click returns only once it is closed.
                TestFiles.AnswerModal(box => { warning = box.Text; box.Close(); });
                ((Button)failing.Controls.Find(button, true)[0]).PerformClick();
                Assert.Equal("提示", warning);
                Assert.False(failing.IsDisposed);
            }
            Assert.False(File.Exists(missing));
            failing.Close();
        }

        /// <summary>
        /// With these numbers the 2 by 3 cells are 60 by 50 with gaps of 3 and 2; Location_Y of 90
        /// works as the bottom edge of the region, which shows at Y 40 = 90 - 50.
        /// </summary>
        static readonly Product.Zone Zone = new Product.Zone { Location_X = 10, Location_Y = 90, Width = 60, Height = 50, row = 2, col = 3, gap_X = 3, gap_Y = 2 };

        static CogGraphicCollection ShowZone(FormEditLocation form)
        {
            form.Show();
            return form.Controls.OfType<CogDisplay>().Single().InteractiveGraphics;
        }

        [Fact]
        public void EditLocationShowsTheCellsThenEditsAndStoresTheRegion()
        {
            FormEditLocation form = new FormEditLocation(new CogImage24PlanarColor(TestFiles.MakeBitmap(120, 100)), Zone);
            CogGraphicCollection graphics = ShowZone(form);
            // One rectangle per cell: 2 rows times 3 columns.
            Assert.Equal(6, graphics.Count);

            form.MainMenuStrip.Items[0].PerformClick();
            CogRectangle region = graphics.Single();
            Assert.Equal(new[] { 10.0, 40, 60, 50 }, new[] { region.X, region.Y, region.Width, region.Height });
            region.X = 20;
            region.Y = 30;
            region.Width = 80;
            region.Height = 40;
            form.MainMenuStrip.Items[0].PerformClick();
            Product.Zone stored = form._ZonePrame;
            // Storing turns the bottom back into Location_Y: 30 + 40 = 70.
            Assert.Equal(new[] { 20.0, 70, 80, 40 }, new[] { stored.Location_X, stored.Location_Y, stored.Width, stored.Height });
            form.Close();
        }

        [Fact]
        public void EditLocationStoresTheGapsBetweenTheCellsAndKeepsThemWhenNegative()
        {
            FormEditLocation form = new FormEditLocation(new CogImage24PlanarColor(TestFiles.MakeBitmap(120, 100)), Zone);
            CogGraphicCollection graphics = ShowZone(form);
            form.MainMenuStrip.Items[1].PerformClick();
            // The gap editor shows only the first cell and its neighbours to the right and in the
            // next row.
            Assert.Equal(new[] { "（1,1）", "（1,2）", "（2,1）" }, graphics.Select(r => r.TipText));
            graphics[1].X += 4;
            graphics[2].Y -= 5;
            form.MainMenuStrip.Items[1].PerformClick();
            Product.Zone stored = form._ZonePrame;
            Assert.Equal(7, stored.gap_X, 6);
            // 4 added to a gap of 3 gives 7; moving the (2,1) cell up by 5 turns a gap of 2 into
            // 7, so the second row lies above the first.
            Assert.Equal(7, stored.gap_Y, 6);

            form.MainMenuStrip.Items[1].PerformClick();
            // Stacking the (1,2) cell on the first makes the horizontal gap negative, which must
            // warn and leave the stored zone unchanged.
            graphics[1].X = graphics[0].X;
            string warning = null;
            TestFiles.AnswerModal(box => { warning = box.Text; box.Close(); });
            form.MainMenuStrip.Items[1].PerformClick();
            Assert.Equal("提示", warning);
            Assert.Equal(stored, form._ZonePrame);
            form.Close();
        }

        [Fact]
        public void PreviewDrawsTheCellsOfTheZoneAgainAndWarnsWithoutImage()
        {
            FormEditLocation form = new FormEditLocation(new CogImage24PlanarColor(TestFiles.MakeBitmap(120, 100)), Zone);
            CogGraphicCollection graphics = ShowZone(form);
            Product.Zone changed = Zone;
            changed.row = 3;
            changed.col = 1;
            form._ZonePrame = changed;
            form.MainMenuStrip.Items[2].PerformClick();
            // Preview draws from _ZonePrame, here 3 rows of 1 column; its labels use ASCII
            // brackets, unlike the full-width ones of the gap editor.
            Assert.Equal(new[] { "(1,1)", "(2,1)", "(3,1)" }, graphics.Select(r => r.TipText));
            form.Close();

            int warnings = 0;
            // Without an image one warning comes while the form is shown and another from the
            // preview, so two handlers are queued in turn.
            TestFiles.AnswerModal(box => { warnings++; box.Close(); });
            form = new FormEditLocation(null, Zone);
            ShowZone(form);
            TestFiles.AnswerModal(box => { warnings++; box.Close(); });
            form.MainMenuStrip.Items[2].PerformClick();
            Assert.Equal(2, warnings);
            form.Close();
        }
    }
}
