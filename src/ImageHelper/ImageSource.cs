/*
 * Loads a single image from disk, either from a given path or from one the user picks in a file
 * dialog.
 */
using System;
using Cognex.VisionPro;
using System.Windows.Forms;
using Cognex.VisionPro.ImageFile;

namespace ObbeTec.ImageHelper
{
    public class ImageSource
    {
        CogImageFile m_ImageFile = null;
        public ImageSource()
        {
            m_ImageFile = new CogImageFile();
        }
        public ICogImage Open(string ImageFileFullName)
        {
            try
            {
                m_ImageFile.Open(ImageFileFullName, CogImageFileModeConstants.Read);
                // Only the first image is returned, even if the file holds several. Any failure to
                // open returns null.
                return m_ImageFile[0];
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                m_ImageFile.Close();
            }
        }
        public ICogImage Open()
        {
            using (OpenFileDialog mOpenFileDialog = new OpenFileDialog())
            {
                mOpenFileDialog.Filter = "Image File|*.BMP;*.Jpeg;*.PNG|Image Database|*.idb;*cdb|All File|*.*";
                if (mOpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    return Open(mOpenFileDialog.FileName);
                }
            }
            // Cancelling the dialog also returns null.
            return null;
        }
    }
}
