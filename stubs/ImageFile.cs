/*
 * Stand-in for the Cognex VisionPro SDK, which can't be had here: image files.
 * Files are read and written through System.Drawing, in the format that the extension names.
 * An opened file stays open until Close or the next Open; what Append writes may not be on disk before.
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
        private FileStream mStream;
        private List<ICogImage> mImages = new List<ICogImage>();
        public object Provider { get; private set; }

        public void Open(string path, CogImageFileModeConstants mode)
        {
            Close();
            mImages.Clear();
            mPath = path;
            string ext = Path.GetExtension(path).ToLower();
            Provider = (ext == ".jpg" || ext == ".jpeg") ? new CogImageFileJPEG() : null;
            if (mode == CogImageFileModeConstants.Read)
            {
                mStream = File.OpenRead(path);
                using (Image image = Image.FromStream(mStream))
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
            string ext = Path.GetExtension(mPath).ToLower();
            ImageFormat format = ext == ".bmp" ? ImageFormat.Bmp : ext == ".png" ? ImageFormat.Png : null;
            CogImageFileJPEG jpeg = Provider as CogImageFileJPEG;
            if (jpeg == null && format == null)
            {
                throw new NotSupportedException(mPath);
            }
            if (mStream == null)
            {
                mStream = File.Create(mPath);
            }
            if (jpeg != null)
            {
                ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                EncoderParameters parameters = new EncoderParameters(1);
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)jpeg.Quality);
                image.Bitmap.Save(mStream, codec, parameters);
            }
            else
            {
                image.Bitmap.Save(mStream, format);
            }
        }
        public void Close()
        {
            if (mStream != null)
            {
                mStream.Dispose();
                mStream = null;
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
