/*
 * Round-trips a Product through XmlSerializer. The three tool block properties must not appear in
 * the XML, while the name, zone count, IsPoint flag and both zones come back equal, including
 * fractional values and the Grid type.
 */
using System.IO;
using System.Xml.Serialization;
using Cognex.VisionPro.ToolBlock;
using Xunit;

namespace ObbeTec.Tests
{
    public class ProductTests
    {
        [Fact]
        public void XmlKeepsNameCountsAndZonesAndLeavesOutTheToolBlocks()
        {
            // Tool blocks are set so that their absence from the XML shows they are skipped, not
            // merely null.
            Product product = new Product { Name = "P1", ZoneCount = 2, IsPoint = true, BaseVisionTool = new CogToolBlock(), ZoneVisionTool = new CogToolBlock(), OutPointVisionTool = new CogToolBlock() };
            product.Zones = new[]
            {
                new Product.Zone { Type = Utility.ZoneType.Grid, Location_X = 1.5, Location_Y = 2.5, Width = 3.5, Height = 4.5, row = 5, col = 6, gap_X = 7.5, gap_Y = 8.5 },
                new Product.Zone { Location_X = 11, Location_Y = 12, Width = 13, Height = 14, row = 15, col = 16, gap_X = 17, gap_Y = 18 }
            };
            XmlSerializer serializer = new XmlSerializer(typeof(Product));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, product);

            // Checked on the raw text, since none of the three property names may appear, even as
            // an empty element.
            Assert.DoesNotContain("VisionTool", writer.ToString());
            Product read = (Product)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal("P1", read.Name);
            Assert.Equal(2, read.ZoneCount);
            Assert.True(read.IsPoint);
            Assert.Equal(product.Zones, read.Zones);
        }
    }
}
