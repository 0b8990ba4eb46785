/*
 * Stand-in for the Cognex VisionPro SDK, which can't be had here: the rectangle graphic that a
 * display draws over its image, in image pixels with X and Y at the top left corner.
 */
namespace Cognex.VisionPro
{
    public enum CogRectangleDOFConstants
    {
        None,
        All
    }

    public enum CogStandardCursorConstants
    {
        DefaultCursor,
        ActUponCursor
    }

    public class CogRectangle
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public string TipText { get; set; }
        public bool Interactive { get; set; }
        public CogRectangleDOFConstants GraphicDOFEnable { get; set; }
        public CogStandardCursorConstants MouseCursor { get; set; }
    }
}
