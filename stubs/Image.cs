/*
 * Stand-in for the Cognex VisionPro SDK, which can't be had here: images and the serializer.
 * Only the members that the project calls; each image carries a System.Drawing bitmap.
 */
using System;
using System.IO;
using System.Drawing;
using System.Runtime.Serialization;

namespace Cognex.VisionPro
{
    public interface ICogImage
    {
        Bitmap Bitmap { get; }
    }

    [Serializable]
    public class CogImage24PlanarColor : ICogImage
    {
        public CogImage24PlanarColor(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }
        public Bitmap Bitmap { get; private set; }
    }

    public enum CogSerializationOptionsConstants
    {
        All
    }

    public static class CogSerializer
    {
        public static void SaveObjectToFile(object obj, string path)
        {
            SaveObjectToFile(obj, path, typeof(System.Runtime.Serialization.Formatters.Binary.BinaryFormatter), CogSerializationOptionsConstants.All);
        }
        public static void SaveObjectToFile(object obj, string path, Type formatterType, CogSerializationOptionsConstants options)
        {
            IFormatter formatter = (IFormatter)Activator.CreateInstance(formatterType);
            using (FileStream stream = File.Create(path))
            {
                formatter.Serialize(stream, obj);
            }
        }
    }
}
