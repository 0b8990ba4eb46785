/*
 * Stand-in for the Cognex VisionPro SDK, which can't be had here: image files.
 * Files are read and written through System.Drawing, in the format that the extension names.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;

namespace Cognex.VisionPro.ImageFile
{
    public enum CogImageFileModeConstants
    {
        Read,
        Write
    }

    public class CogImageFileJPEG
    {
        public int Quality = 100;
    }

    public class CogImageFile
    {
        private string mPath;
        private List<ICogImage> mImages = new List<ICogImage>();
        public object Provider { get; private set; }

        public void Open(string path, CogImageFileModeConstants mode)
        {
            mImages.Clear();
            mPath = path;
            string ext = Path.GetExtension(path).ToLower();
            Provider = (ext == ".jpg" || ext == ".jpeg") ? new CogImageFileJPEG() : null;
            if (mode == CogImageFileModeConstants.Read)
            {
                using (Image image = Image.FromFile(path))
                {
                    mImages.Add(new CogImage24PlanarColor(new Bitmap(image)));
                }
            }
        }
        public ICogImage this[int index]
        {
            get { return mImages[index]; }
        }
        public void Append(ICogImage image)
        {
            CogImageFileJPEG jpeg = Provider as CogImageFileJPEG;
            if (jpeg != null)
            {
                ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                EncoderParameters parameters = new EncoderParameters(1);
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)jpeg.Quality);
                image.Bitmap.Save(mPath, codec, parameters);
            }
            else
            {
                string ext = Path.GetExtension(mPath).ToLower();
                image.Bitmap.Save(mPath, ext == ".bmp" ? ImageFormat.Bmp : ext == ".png" ? ImageFormat.Png : throw new NotSupportedException(mPath));
            }
        }
    }

    public class CogImageFileTool
    {
        public CogImageFile Operator { get; set; }

        /// <summary>
        /// The tool is never given an input image here, so there is nothing to append to what
        /// the operator already wrote.
        /// </summary>
        public void Run()
        {
        }
    }
}
