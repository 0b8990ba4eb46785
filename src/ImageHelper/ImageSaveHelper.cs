/*
 * Saves VisionPro images to disk through one shared instance, either from an image or from what a
 * display shows. Both paths end in the image overload. That overload reuses one image file and one
 * file tool under a lock, so concurrent callers write one at a time. Any failure is swallowed and
 * nothing is reported.
 */
using System;
using Cognex.VisionPro;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Cognex.VisionPro.ImageFile;
using Cognex.VisionPro.Display;

namespace ObbeTec.ImageHelper
{
    public class ImageSaveHelper
    {
        public static readonly ImageSaveHelper Instance = new ImageSaveHelper();
        CogImageFileTool mSaveImageTool = new CogImageFileTool();
        CogImageFile mImageFileOperator = null;
        private ImageSaveHelper()
        {
            mImageFileOperator = new CogImageFile();
            mInvalidChars = (Path.GetInvalidFileNameChars().Concat(Path.GetInvalidPathChars())).Distinct().ToArray();
        }
        object locker = new object();
        char[] mInvalidChars = null;
        public int Quality
        {
            get { return mQuality; }
            set
            {
                // Values outside 0 to 100 are ignored and the previous quality is kept; for
                // example, setting 150 leaves it unchanged.
                if (value >= 0 && value <= 100)
                {
                    mQuality = value;
                }
            }
        }
        private int mQuality = 100;

        public void SaveImage(ICogImage InputImage, string ImageFullName)
        {
            try
            {
                lock (locker)
                {
                    try
                    {
                        mImageFileOperator.Open(ImageFullName, CogImageFileModeConstants.Write);
                        // Any extension whose first letter after the dot is J counts as JPEG: ".jpeg"
                        // gives "J" but ".bmp" gives "B". A name with no extension throws here and is
                        // caught, so nothing is saved.
                        bool Isjpeg = (Path.GetExtension(ImageFullName).Substring(1, 1).ToUpper() == "J");
                        if (Isjpeg)
                        {
                            (mImageFileOperator.Provider as CogImageFileJPEG).Quality = mQuality;
                        }
                        mImageFileOperator.Append(InputImage);
                        mSaveImageTool.Operator = mImageFileOperator;
                        mSaveImageTool.Run();
                    }
                    finally
                    {
                        mImageFileOperator.Close();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        public void SaveImage(CogDisplay Display, string ImageFullName)
        {
            try
            {
                if (Display.InvokeRequired)
                {
                    // Re-enters this method on the display's thread, which then takes the else
                    // branch.
                    Display.Invoke(new Action<CogDisplay, string>(SaveImage), Display, ImageFullName);
                }
                else
                {
                    // Captures the display's source content as a bitmap and hands it to the image
                    // overload as a 24-bit planar color image.
                    using (Bitmap mBitmap = Display.CreateContentBitmap(CogDisplayContentBitmapConstants.Source, null, 0) as Bitmap)
                    {
                        SaveImage(new CogImage24PlanarColor(mBitmap), ImageFullName);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
