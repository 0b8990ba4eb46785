/*
 * Describes a product: its name, a zone count and flag, three tool blocks, and the zone layout.
 * XML serialization skips the tool blocks, so only the plain fields and the zones go into XML.
 */
using System;
using Cognex.VisionPro;
using System.Xml.Serialization;
using Cognex.VisionPro.ToolBlock;
namespace ObbeTec
{
    [Serializable()]
    public class Product
    {
        public string Name;
        public int ZoneCount;
        public bool IsPoint;

        [XmlIgnoreAttribute()]
        public CogToolBlock BaseVisionTool;
        [XmlIgnoreAttribute()]
        public CogToolBlock ZoneVisionTool;
        [XmlIgnoreAttribute()]
        public CogToolBlock OutPointVisionTool;
        public Zone[] Zones;

        [Serializable]
        public struct Zone
        {
            public Utility.ZoneType Type;
            public double Location_X;
            public double Location_Y;
            public double Width;
            public double Height;

            /// <summary>
            /// Grid layout fields for the zone: row, col and the gaps along X and Y.
            /// </summary>
            public int row;
            public int col;
            public double gap_X;
            public double gap_Y;
        }
    }
}
