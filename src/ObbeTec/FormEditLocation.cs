/*
 * Lets a user adjust, on a VisionPro display, the outer rectangle of a Zone and the gaps between
 * its grid cells, writing the results back into the Zone passed to the constructor. Load shows the
 * image and draws the cell grid locked in place. The region and gap menu items each toggle between
 * an edit mode and a save mode, kept in their own Text, and disable the other items while editing.
 * Zone's Location_Y is the rectangle's Y plus its Height, so every rectangle built here sets Y to
 * Location_Y minus a height. Preview redraws the grid from the Zone's current values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
//VisionPro
using Cognex.VisionPro;
using Cognex.VisionPro.Display;
using Cognex.VisionPro.ToolGroup;
using Cognex.VisionPro.ImageFile;

namespace ObbeTec.ObbeTec
{
    public partial class FormEditLocation : Form
    {
        private ICogImage _Image;
        /// <summary>
        /// Holds the Zone values that both save branches overwrite; being public, it can be read
        /// after editing.
        /// </summary>
        public Product.Zone _ZonePrame;
        /// <summary>
        /// Reused by every region edit; the save branch reads back whatever size and position the
        /// user dragged it to.
        /// </summary>
        private CogRectangle ZoneRectangle = new CogRectangle();
        /// <summary>
        /// Holds only cells (1,1), (1,2) and (2,1): enough to measure one horizontal and one
        /// vertical gap.
        /// </summary>
        private CogRectangle[] GapRectangle = new CogRectangle[3];
        /// <summary>
        /// 查找Zon和Region定位
        /// </summary>
        /// <param name="image">图片</param>
        /// <param name="ZonePrame">Zone参数</param>
        public FormEditLocation(ICogImage image, Product.Zone ZonePrame)
        {
            InitializeComponent();
            _Image = image;
            _ZonePrame = ZonePrame;
        }
        private void FormEditLocation_Load(object sender, EventArgs e)
        {
            // The image is assigned and fitted before the null check; with no image the message is
            // shown and no grid is drawn.
            cogDisplay1.Image = _Image;
            cogDisplay1.Fit(false);
            if (_Image==null)
            {
                MessageBox.Show("图片不能为空！", "提示");
                return;
            }
            DrawAllRegionOnImage(false,_ZonePrame);
        }
        private void 编辑区域RegionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu text doubles as the mode flag, so renaming it in the designer would break
            // this toggle.
            if (编辑区域RegionToolStripMenuItem.Text== "编辑区域Region")
            {
                编辑间隙ToolStripMenuItem.Enabled = false;
                预览ToolStripMenuItem.Enabled = false;
                cogDisplay1.InteractiveGraphics.Clear();
                cogDisplay1.StaticGraphics.Clear();

                ZoneRectangle.Width = _ZonePrame.Width;
                ZoneRectangle.Height = _ZonePrame.Height;
                ZoneRectangle.X = _ZonePrame.Location_X;
                // Converts Location_Y to the rectangle's Y, e.g. Location_Y 500 and Height 100
                // give Y = 400.
                ZoneRectangle.Y = _ZonePrame.Location_Y - _ZonePrame.Height;
                ZoneRectangle.TipText = "ZoneRegion";
                ZoneRectangle.Interactive = true;
                ZoneRectangle.GraphicDOFEnable = CogRectangleDOFConstants.All;
                ZoneRectangle.MouseCursor = CogStandardCursorConstants.DefaultCursor;
                cogDisplay1.InteractiveGraphics.Add(ZoneRectangle, "ZoneRegion", false);

                编辑区域RegionToolStripMenuItem.Text = "保存区域Region";
            }

            else if (编辑区域RegionToolStripMenuItem.Text== "保存区域Region")
            {
                _ZonePrame.Width = ZoneRectangle.Width;
                _ZonePrame.Height = ZoneRectangle.Height;
                _ZonePrame.Location_X = ZoneRectangle.X;
                // Height was already updated above, so the new height is used, e.g. Y 380 and
                // Height 120 give Location_Y = 500.
                _ZonePrame.Location_Y = ZoneRectangle.Y+_ZonePrame.Height;
                ZoneRectangle.GraphicDOFEnable = CogRectangleDOFConstants.None;
                ZoneRectangle.MouseCursor = CogStandardCursorConstants.ActUponCursor;

                编辑区域RegionToolStripMenuItem.Text = "编辑区域Region";
                编辑间隙ToolStripMenuItem.Enabled = true;
                预览ToolStripMenuItem.Enabled = true;
            }
        }
        private void 编辑间隙ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (编辑间隙ToolStripMenuItem.Text== "编辑间隙")
            {
                编辑区域RegionToolStripMenuItem.Enabled = false;
                预览ToolStripMenuItem.Enabled = false;
                cogDisplay1.InteractiveGraphics.Clear();
                cogDisplay1.StaticGraphics.Clear();


                for (int i = 0; i < GapRectangle.Length; i++)
                {
                    GapRectangle[i] = new CogRectangle();
                    // Cell size is the zone size minus all gaps, split evenly, e.g. Width 300, col
                    // 3, gap_X 15 give (300 - 30) / 3 = 90.
                    GapRectangle[i].Width = (_ZonePrame.Width - (_ZonePrame.col - 1)*_ZonePrame.gap_X)/_ZonePrame.col;
                    GapRectangle[i].Height = (_ZonePrame.Height - (_ZonePrame.row - 1)*_ZonePrame.gap_Y) / _ZonePrame.row;
                    if (i==0)
                    {
                        GapRectangle[i].X = _ZonePrame.Location_X;
                        GapRectangle[i].Y = _ZonePrame.Location_Y - GapRectangle[i].Height;
                        GapRectangle[i].TipText = "（1,1）";
                    }
                    else if (i==1)
                    {
                        // Cell (1,2) sits one cell width plus one gap to the right of (1,1).
                        GapRectangle[i].X = _ZonePrame.Location_X + (GapRectangle[i].Width + _ZonePrame.gap_X);
                        GapRectangle[i].Y = _ZonePrame.Location_Y - GapRectangle[i].Height;
                        GapRectangle[i].TipText = "（1,2）";
                    }
                    else
                    {
                        GapRectangle[i].X = _ZonePrame.Location_X;
                        // Row 2 lies one cell height plus gap_Y toward smaller Y, e.g. Location_Y
                        // 500, height 90, gap_Y 10 give 500 - 90 - 100 = 310.
                        GapRectangle[i].Y = _ZonePrame.Location_Y -GapRectangle[i].Height- (GapRectangle[i].Height + _ZonePrame.gap_Y);
                        GapRectangle[i].TipText = "（2,1）";
                    }

                    GapRectangle[i].Interactive = true;
                    GapRectangle[i].GraphicDOFEnable = CogRectangleDOFConstants.All;
                    GapRectangle[i].MouseCursor = CogStandardCursorConstants.DefaultCursor;
                    cogDisplay1.InteractiveGraphics.Add(GapRectangle[i], GapRectangle[i].TipText, false);
                }
                编辑间隙ToolStripMenuItem.Text = "保存间隙";
            }

            else if (编辑间隙ToolStripMenuItem.Text=="保存间隙")
            {
                // Only the gaps are taken from the dragged cells; their widths and heights are
                // discarded, since cell size is always recomputed from the Zone. A negative gap,
                // meaning overlapping cells, leaves both gaps unchanged, but the cells are still
                // locked and the mode still resets below.
                if (GapRectangle[1].X-GapRectangle[0].X-GapRectangle[0].Width>=0&&
                    GapRectangle[0].Y-GapRectangle[2].Y-GapRectangle[2].Height>=0)
                {
                    _ZonePrame.gap_X = GapRectangle[1].X - GapRectangle[0].X - GapRectangle[0].Width;
                    _ZonePrame.gap_Y = GapRectangle[0].Y - GapRectangle[2].Y - GapRectangle[2].Height;
                }
                else
                {
                    MessageBox.Show("间隙不能小于0！", "提示");
                }
                GapRectangle[0].GraphicDOFEnable = CogRectangleDOFConstants.None;
                GapRectangle[0].MouseCursor = CogStandardCursorConstants.ActUponCursor;
                GapRectangle[1].GraphicDOFEnable = CogRectangleDOFConstants.None;
                GapRectangle[1].MouseCursor = CogStandardCursorConstants.ActUponCursor;
                GapRectangle[2].GraphicDOFEnable = CogRectangleDOFConstants.None;
                GapRectangle[2].MouseCursor = CogStandardCursorConstants.ActUponCursor;
                编辑间隙ToolStripMenuItem.Text = "编辑间隙";
                编辑区域RegionToolStripMenuItem.Enabled = true;
                预览ToolStripMenuItem.Enabled = true;
            }
        }
        private void 预览ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Preview uses the saved Zone values, so unsaved drags in an edit mode are not shown.
            if (cogDisplay1.Image==null)
            {
                MessageBox.Show("图片不能为空！", "提示");
                return;
            }
            DrawAllRegionOnImage(false, _ZonePrame);
        }

        /// <summary>
        /// Draws all row × col cells; Isactive chooses whether they can be moved and resized, and
        /// every call here passes false.
        /// </summary>
        private void DrawAllRegionOnImage(bool Isactive, Product.Zone Zone)
        {
            cogDisplay1.InteractiveGraphics.Clear();
            cogDisplay1.StaticGraphics.Clear();
            double height;
            double width;
            width = (Zone.Width -(Zone.col-1)*Zone.gap_X)/Zone.col;
            height =( Zone.Height - (Zone.row - 1)*Zone.gap_Y)/Zone.row;

            for (int i = 0; i < Zone.row; i++)
            {
                for (int j = 0; j < Zone.col; j++)
                {
                    CogRectangle rectangle = new CogRectangle();
                    rectangle.Width = width;
                    rectangle.Height = height;
                    rectangle.X = Zone.Location_X + (rectangle.Width + Zone.gap_X) * j;
                    // Row i is offset i steps of height plus gap_Y toward smaller Y, matching the
                    // (2,1) placement in the gap editor.
                    rectangle.Y = Zone.Location_Y - (rectangle.Height + Zone.gap_Y) * i-rectangle.Height;
                    // One-based "(row,col)" label, used both as tip text and as the graphic's
                    // group name.
                    string s = String.Format("({0},{1})", i + 1, j + 1);
                    rectangle.TipText =s;
                    rectangle.Interactive = true;
                    if (Isactive)
                    {
                        rectangle.GraphicDOFEnable = CogRectangleDOFConstants.All;
                        rectangle.MouseCursor = CogStandardCursorConstants.DefaultCursor;
                    }
                    else
                    {
                        rectangle.GraphicDOFEnable = CogRectangleDOFConstants.None;
                        rectangle.MouseCursor = CogStandardCursorConstants.ActUponCursor;
                    }
                    cogDisplay1.InteractiveGraphics.Add(rectangle, s, false);
                }
            }
        }
    }
}
