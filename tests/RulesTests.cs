/*
 * Checks the conversions the program uses without opening any window. These cover numeric sorting
 * of picture file names, splitting byte arrays into fixed-size packets for the serial link, and
 * encoding codes, coordinates and pixels as big-endian bytes.
 */
using System;
using System.Drawing;
using System.Linq;
using Xunit;

namespace SerialTouch1
{
    public class RulesTests
    {
        [Fact]
        public void sortFileNamesByTheirNumber()
        {
            string[] names = { "p/pic/10.jpg", "p/pic/2.jpg", "p/pic/0.jpg" };
            // getSortFileNames sorts the array in place by the number in each name, so 10 comes
            // after 2, where an ordinal string sort would put "10" before "2".
            new Form1().getSortFileNames(names);
            Assert.Equal(new[] { "p/pic/0.jpg", "p/pic/2.jpg", "p/pic/10.jpg" }, names);
        }

        [Fact]
        public void binPacketsAndFields()
        {
            byte[] bin = Enumerable.Range(1, 40).Select(i => (byte)i).ToArray();
            // With 40 bytes there are 40 / 16 = 2 whole chunks and 8 bytes left over; each packet
            // is 17 bytes long.
            var packets = SceneStore.getDownLoadBin(bin);
            // two whole 16-byte chunks behind header 7, the 8-byte tail dropped, an all-zero close
            Assert.Equal(3, packets.Count);
            Assert.Equal(new byte[] { 7 }.Concat(bin.Take(16)), packets[0]);
            Assert.Equal(new byte[] { 7 }.Concat(bin.Skip(16).Take(16)), packets[1]);
            Assert.Equal(new byte[17], packets[2]);
            // Empty input still yields the closing packet on its own.
            Assert.Equal(new byte[17], SceneStore.getDownLoadBin(new byte[0]).Single());

            // 258 is 0x0102, written high byte first as 1, 2.
            Assert.Equal(new byte[] { 1, 2 }, SceneStore.getCodeByte("258"));
            // Spaces are ignored, so " 1 2" is read as 12.
            Assert.Equal(new byte[] { 0, 12 }, SceneStore.getCodeByte(" 1 2"));
            // An empty code becomes 0xffff.
            Assert.Equal(new byte[] { 0xff, 0xff }, SceneStore.getCodeByte(""));
            Assert.Throws<FormatException>(() => SceneStore.getCodeByte("x"));
            // Each coordinate takes two bytes high byte first: 300 is 0x012C, 1 is 0x0001.
            Assert.Equal(new byte[] { 1, 0x2c, 0, 1 }, SceneStore.getXY(300, 1));
        }

        [Fact]
        public void picturePacketsAndPixels()
        {
            using (var b = new Bitmap(2, 2))
            {
                // In RGB565, red is 0xF800, lime 0x07E0, blue 0x001F and white 0xFFFF.
                b.SetPixel(0, 0, Color.Red);
                b.SetPixel(1, 0, Color.Lime);
                b.SetPixel(0, 1, Color.Blue);
                b.SetPixel(1, 1, Color.White);
                // RGB565, high byte first, row by row
                Assert.Equal(new byte[] { 0xf8, 0, 0x07, 0xe0, 0, 0x1f, 0xff, 0xff }, PicFactory.makeRgb565(b));
            }

            // The values run from 1 to 251 and are never zero, so the zero padding can be told
            // apart from the data.
            byte[] data = Enumerable.Range(0, 600).Select(i => (byte)(i % 251 + 1)).ToArray();
            var packets = PicFactory.downloadPicureData(data);
            // 600 bytes give one full 512-byte chunk and an 88-byte tail padded with 424 zeros,
            // then the closing packet; unlike the bin packets, the tail is kept.
            Assert.Equal(3, packets.Count);
            Assert.All(packets, p => Assert.Equal(513, p.Length));
            Assert.Equal(new byte[] { 7 }.Concat(data.Take(512)), packets[0]);
            // the last chunk padded with zeros, then the all-zero close
            Assert.Equal(new byte[] { 7 }.Concat(data.Skip(512)).Concat(new byte[424]), packets[1]);
            Assert.Equal(new byte[513], packets[2]);
        }
    }
}
