using System;
using System.Collections.Generic;
using System.Drawing;

namespace SerialTouch1
{
    /// <summary>
    /// Scales pictures and turns them into the terminal's packets.
    /// A picture goes to the terminal as RGB565, two bytes a pixel, high byte first, row by row
    /// from the top left. It is cut into packets of one header byte 7 and 512 data bytes, the last
    /// one padded with zeros, and closed by an all-zero packet of the same size, the way
    /// SceneStore.getDownLoadBin frames the bin in 16-byte chunks.
    /// </summary>
    class PicFactory
    {
        public const int chunkSize = 512;

        public Bitmap zoomPicSize(Bitmap bitmap, int width, int height)
        {
            Bitmap zoomed = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(zoomed))
            {
                g.DrawImage(bitmap, 0, 0, width, height);
            }
            return zoomed;
        }

        /// <summary>
        /// The number each picture name holds, the same number SceneStore uses as its scene id.
        /// </summary>
        public static short[] getDownLoadPictureNum(string[] names)
        {
            short[] nums = new short[names.Length];
            for (int i = 0; i < names.Length; i++)
                nums[i] = Convert.ToInt16(names[i]);
            return nums;
        }

        public static byte[] makeRgb565(Bitmap bitmap)
        {
            byte[] data = new byte[bitmap.Width * bitmap.Height * 2];
            int i = 0;
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    Color c = bitmap.GetPixel(x, y);
                    int rgb = (c.R >> 3) << 11 | (c.G >> 2) << 5 | c.B >> 3;
                    data[i++] = (byte)(rgb >> 8);
                    data[i++] = (byte)rgb;
                }
            }
            return data;
        }

        public static List<byte[]> downloadPicureData(byte[] data)
        {
            List<byte[]> packets = new List<byte[]>();
            for (int i = 0; i < data.Length; i += chunkSize)
            {
                byte[] packet = new byte[chunkSize + 1];
                packet[0] = 7;
                Array.Copy(data, i, packet, 1, Math.Min(chunkSize, data.Length - i));
                packets.Add(packet);
            }
            packets.Add(new byte[chunkSize + 1]);
            return packets;
        }
    }
}
