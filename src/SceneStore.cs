/*
 * Keeps a project's scenes in an XML file and turns them into a binary image for download. The
 * root element holds the project name, a resolution, and one scene element per scene id, each
 * listing button elements with position, size, target scene, animation and code. Every file method
 * loads the whole file, edits the tree and saves it back, so no state lives between calls. Button
 * lists read with readButton are edited in memory by the change methods and then written back with
 * storeButton or updateButton. setBin packs all buttons into 16-byte records, getBin reads them
 * back, and getDownLoadBin cuts them into packets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Drawing.Imaging;

namespace SerialTouch1
{
    /// <summary>
    /// Holds only static methods; each call works on the file name or list passed in.
    /// </summary>
    class SceneStore
    {

        /// <summary>
        /// Save replaces any existing file, so the new project starts with no scene elements;
        /// scenes are added later as children of the root.
        /// </summary>
        public static void CreateProjectFile(string fileName , string projectName , int width , int height)
        {

            XElement xmlPro = new XElement("scenes",
                                            new XElement("name",projectName),
                                            new XElement("resolution",
                                                new XAttribute("width",width.ToString()),
                                                new XAttribute("height",height.ToString())
                                            )
                                          );
            xmlPro.Save(fileName);
        }
        /// <summary>
        /// Convert.ToInt32 throws FormatException for text that is not a whole number, so bad input
        /// fails before any object is returned.
        /// </summary>
        public static MoveButton getMoveButton(string buttonId,string x,string y,string width,string height,string toscene,string animation,string code,string picName)
        {
            MoveButton mb = new MoveButton() { 
                id = buttonId ,
                x = Convert.ToInt32(x),
                y = Convert.ToInt32(y),
                width = Convert.ToInt32(width),
                height = Convert.ToInt32(height),
                toscene = toscene,
                animation = animation,
                code = code,
                pictureName = picName
            };
            return mb;
        }
        public static void storeButton(string id, List<MoveButton> mbs, string fileName)
        {
            // Descendants searches the whole tree, so a scene with this id is found however deep
            // it sits.
            XElement xe = XElement.Load(fileName);
            var es = from scenes in xe.Descendants("scene")
                     where scenes.Attribute("id").Value == id
                     select scenes;
            // The old scene is dropped first, so saving a list replaces the scene rather than
            // adding a second one with the same id.
            es.Remove();
            // An empty list only deletes the scene; no empty scene element is written.
            if (mbs.Count == 0)
            {
                xe.Save(fileName);
            }
            else
            {
                XElement xmlScene = new XElement("scene", new XAttribute("id", id));
                for (int i = 0; i < mbs.Count; i++)
                {

                    // XAttribute throws on a null value, so null strings are set to empty text;
                    // this changes the caller's objects as well.
                    if (mbs[i].id == null)
                        mbs[i].id = "";
                    if (mbs[i].toscene == null)
                        mbs[i].toscene = "";
                    if (mbs[i].animation == null)
                        mbs[i].animation = "";
                    if (mbs[i].code == null)
                        mbs[i].code = "";

                    xmlScene.Add(new XElement("button",
                            new XAttribute("id", mbs[i].id),
                            new XAttribute("x", mbs[i].x),
                            new XAttribute("y", mbs[i].y),
                            new XAttribute("width", mbs[i].width),
                            new XAttribute("height", mbs[i].height),
                            new XAttribute("toscene", mbs[i].toscene),
                            new XAttribute("animation", mbs[i].animation),
                            new XAttribute("code", mbs[i].code)
                            )
                       );
                }

                // The rebuilt scene goes to the end of the root, so storing a scene moves it after
                // all the others.
                xe.Add(xmlScene);
                xe.Save(fileName);
            }

        }
        public static List<MoveButton> readButton(string id, string fileName)
        {

            XElement xe = XElement.Load(fileName);
            // Every scene with the given id is read, so duplicate ids give one combined list; an
            // unknown id gives an empty list.
            IEnumerable<XElement> es = from scenes in xe.Descendants("scene")
                                       where scenes.Attribute("id").Value == id
                                       select scenes;
            List<MoveButton> mb = new List<MoveButton>();
            foreach (XElement xm in es)
            {
                // Each attribute is read with .Value, so a button missing any of the eight
                // attributes throws NullReferenceException.
                IEnumerable<XElement> b = from buttons in xm.Descendants("button")
                                          select buttons;
                foreach (XElement xb in b)
                {
                    MoveButton m = new MoveButton();
                    m.id = xb.Attribute("id").Value;
                    m.x = Convert.ToInt32(xb.Attribute("x").Value);
                    m.y = Convert.ToInt32(xb.Attribute("y").Value);
                    m.width = Convert.ToInt32(xb.Attribute("width").Value);
                    m.height = Convert.ToInt32(xb.Attribute("height").Value);
                    m.toscene = xb.Attribute("toscene").Value;
                    m.animation = xb.Attribute("animation").Value;
                    m.code = xb.Attribute("code").Value;
                    mb.Add(m);
                }
            }
            return mb;
        }
        /// <summary>
        /// Changes the list in place and returns the same list; every button whose id matches is
        /// moved, not only the first.
        /// </summary>
        public static List<MoveButton> changeLocationButton(List<MoveButton> mbs, string x, string y, string name)
        {

            for (int i = 0; i < mbs.Count; i++)
            {
                if (mbs[i].id == name)
                {
                    mbs[i].x = Convert.ToInt32(x);
                    mbs[i].y = Convert.ToInt32(y);
                }
            }
            return mbs;
        }

        /// <summary>
        /// Like changeLocationButton but for width and height; x and y are left as they are.
        /// </summary>
        public static List<MoveButton> changeSizeButton(List<MoveButton> mbs, string w , string h , string name)
        {
            for (int i = 0; i < mbs.Count; i++)
            {
                if (mbs[i].id == name)
                {
                    mbs[i].width = Convert.ToInt32(w);
                    mbs[i].height = Convert.ToInt32(h);
                }
            }
            return mbs;
        }
        public static void updateButton(string id, List<MoveButton> mbs, string fileName)
        {
            XElement xe = XElement.Load(fileName);
            // The file is loaded but nothing is saved when the list is empty, so unlike
            // storeButton an empty list leaves the existing scene untouched.
            if (mbs.Count <= 0) return;
            var es = from scenes in xe.Descendants("scene")
                     where scenes.Attribute("id").Value == id
                     select scenes;
            es.Remove();//先删除匹配的子元素 

            XElement xmlScene = new XElement("scene", new XAttribute("id", id));
            for (int i = 0; i < mbs.Count; i++)
            {
                // No null check is made here, so every string field must already be set; lists
                // coming from readButton or storeButton meet this.
                xmlScene.Add(new XElement("button",
                            new XAttribute("id", mbs[i].id),
                            new XAttribute("x", mbs[i].x),
                            new XAttribute("y", mbs[i].y),
                            new XAttribute("width", mbs[i].width),
                            new XAttribute("height", mbs[i].height),
                            new XAttribute("toscene", mbs[i].toscene),
                            new XAttribute("animation", mbs[i].animation),
                            new XAttribute("code", mbs[i].code)
                            )
                   );
            }

            xe.Add(xmlScene);
            xe.Save(fileName);
        }
        /// <summary>
        /// Sets the target scene on every button with the given id and returns the same list
        /// object.
        /// </summary>
        public static List<MoveButton> changeTosceneButton(List<MoveButton> mbs , string toscene , string buttonId)
        {
            for (int i = 0; i < mbs.Count; i++)
            {
                if (mbs[i].id == buttonId)
                {
                    mbs[i].toscene = toscene;
                }
            }
            return mbs;
        }
        /// <summary>
        /// Same pattern as changeTosceneButton, for the animation field.
        /// </summary>
        public static List<MoveButton> changeAnimationButton(List<MoveButton> mbs, string animation, string buttonId)
        {
            for (int i = 0; i < mbs.Count; i++)
            {
                if (mbs[i].id == buttonId)
                {
                    mbs[i].animation = animation;
                }
            }
            return mbs;
        }
        /// <summary>
        /// Removes every scene with the id, buttons included; buttons in other scenes that point to
        /// it are not touched.
        /// </summary>
        public static void deleteButton(string id, string fileName)
        {
            XElement xe = XElement.Load(fileName);
            var es = from scenes in xe.Descendants("scene")
                     where scenes.Attribute("id").Value == id
                     select scenes;
            es.Remove();

            xe.Save(fileName);
        }
        /// <summary>
        /// Renames references across all scenes: any button whose toscene or animation equals id
        /// gets newId. The two queries test different attributes, so one pass cannot change what
        /// the other matches.
        /// </summary>
        public static void changTosceneNameAndanimationName(string id, string fileName,string newId)
        {
            XElement xe = XElement.Load(fileName);
            var es = from s in xe.Descendants("scene")
                     select s;
            var bs = from b in es.Descendants("button")
                     where b.Attribute("toscene").Value == id
                     select b;
            var cs = from b in es.Descendants("button")
                     where b.Attribute("animation").Value == id
                     select b;
            foreach (XElement e in bs)
            {
                e.SetAttributeValue("toscene", newId);
            }
            foreach (XElement e in cs)
            {
                e.SetAttributeValue("animation", newId);
            }
            xe.Save(fileName);
        }
        public static void setResolution(string fileName, int resolutionWidth, int resolutionHeight)
        {
            XElement xe = XElement.Load(fileName);
            IEnumerable<XElement> es = from r in xe.Descendants("resolution")
                                       select r;
            int oldresolutionWidth = 0;
            int oldresolutionHeight = 0;
            // If several resolution elements exist, the old size comes from the last one, and all
            // of them get the new size.
            foreach (XElement e in es)
            {
                oldresolutionWidth = Convert.ToInt32(e.Attribute("width").Value);
                oldresolutionHeight = Convert.ToInt32(e.Attribute("height").Value);
                e.SetAttributeValue("width", resolutionWidth);
                e.SetAttributeValue("height", resolutionHeight);
            }
            IEnumerable<XElement> es1 = from s in xe.Descendants("scene")
                                        select s;
            foreach (XElement e in es1)
            {
                IEnumerable<XElement> es2 = from s in e.Descendants("button")
                                            select s;
                foreach (XElement e1 in es2)
                {
                    int x = Convert.ToInt32(e1.Attribute("x").Value);
                    int y = Convert.ToInt32(e1.Attribute("y").Value);
                    int w = Convert.ToInt32(e1.Attribute("width").Value);
                    int h = Convert.ToInt32(e1.Attribute("height").Value);
                    // Each button is scaled by new over old resolution, per axis, before its
                    // attributes are overwritten.
                    int[] change = getResolution(x, y, w, h, oldresolutionWidth, oldresolutionHeight, resolutionWidth, resolutionHeight);
                    e1.SetAttributeValue("x", change[0]);
                    e1.SetAttributeValue("y", change[1]);
                    e1.SetAttributeValue("width", change[2]);
                    e1.SetAttributeValue("height", change[3]);
                }
            }
            xe.Save(fileName);
        }
        /// <summary>
        /// Returns x, y, width and height scaled and truncated toward zero. Example: x 100 from
        /// width 800 to 1024 gives 100*1024/800 = 128; h 50 from height 600 to 768 gives 64.
        /// </summary>
        public static int[] getResolution(int x, int y, int w, int h, int oldresolutionWidth, int oldresolutionHeight, int resolutionWidth, int resolutionHeight)
        {
            int x1 = (int)(x * (float)resolutionWidth / oldresolutionWidth);
            int y1 = (int)(y * (float)resolutionHeight / oldresolutionHeight);
            int w1 = (int)(w * (float)resolutionWidth / oldresolutionWidth);
            int h1 = (int)(h * (float)resolutionHeight / oldresolutionHeight);
            return new int[4] { x1, y1, w1, h1 };
        }
        /// <summary>
        /// Each button becomes one 16-byte record: scene id 2 bytes, top-left corner 4,
        /// bottom-right corner 4, target scene 2, animation 2, code 2. Scenes with no buttons write
        /// nothing.
        /// </summary>
        public static void setBin(string fileName, string projectPath, string binname)
        {
            string binFileName = projectPath + "/" + binname + ".bin";
            // The old file is deleted so Append mode starts from an empty file.
            if (File.Exists(binFileName)) File.Delete(binFileName);

            FileStream fs = new FileStream(binFileName, FileMode.Append, FileAccess.Write);
            // The stream is closed even when a value does not convert, so the file stays free.
            try
            {
                // When the XML file is missing, the new bin file is left empty.
                if (!File.Exists(fileName))
                {
                    fs.Close();
                    return;
                }
                XElement xe = XElement.Load(fileName);
                IEnumerable<XElement> es = from r in xe.Descendants("scene")
                                           select r;
                foreach (XElement e in es)
                {
                    string id = e.Attribute("id").Value;
                    byte[] sceneBytes = getCodeByte(id);

                    IEnumerable<XElement> es1 = from r in e.Descendants("button")
                                                select r;
                    // The scene id bytes are written again for every button, so each record stands
                    // on its own.
                    foreach (XElement e1 in es1)
                    {
                        //write scene;
                        fs.Write(sceneBytes, 0, sceneBytes.Length);

                        //left;
                        short x = Convert.ToInt16(e1.Attribute("x").Value);
                        short y = Convert.ToInt16(e1.Attribute("y").Value);
                        byte[] left = getXY(x,y);
                        fs.Write(left, 0, left.Length);

                        //right;
                        short w = Convert.ToInt16(e1.Attribute("width").Value);
                        short h = Convert.ToInt16(e1.Attribute("height").Value);
                        // The second corner is x+w, y+h cast back to short. Example: x 10, y 20, w
                        // 30, h 40 gives right corner 40, 60.
                        byte[] right = getXY((short)(x + w), (short)(y + h));
                        fs.Write(right, 0, right.Length);

                        //toscene;
                        string toscene = e1.Attribute("toscene").Value;
                        byte[] tosceneBytes = getCodeByte(toscene);
                        fs.Write(tosceneBytes, 0, tosceneBytes.Length);

                        //animation;
                        string animation = e1.Attribute("animation").Value;
                        byte[] animationBytes = getCodeByte(animation);
                        fs.Write(animationBytes, 0, animationBytes.Length);
                        //code
                        string code = e1.Attribute("code").Value;
                        byte[] codeBytes = getCodeByte(code);
                        fs.Write(codeBytes, 0, codeBytes.Length);
                    }
                }
            }
            finally
            {
                fs.Close();
            }
        }
        /// <summary>
        /// Reads the whole file into memory in one Read call; a missing file gives null rather than
        /// an exception.
        /// </summary>
        public static byte[] getBin(string binname, string projectPath)
        {
            string fileName = projectPath + "/" + binname + ".bin";
            if (File.Exists(fileName))
            {
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                byte[] dd = new byte[fs.Length];
                fs.Read(dd, 0, (int)fs.Length);
                fs.Close();
                return dd;
            }
            else
                return null;
        }
        /// <summary>
        /// Each packet is 17 bytes: a leading 7 and then 16 bytes of data, which is one setBin
        /// record. Only whole 16-byte blocks are copied; example: 40 bytes give two data packets
        /// and the last 8 bytes are not included. A final all-zero packet is always added, so even
        /// an empty input yields one packet.
        /// </summary>
        public static List<byte[]> getDownLoadBin(byte[] bs)
        {
            List<byte[]> bb = new List<byte[]>();
            long hLength = bs.LongLength / 16;
            for (int i = 0; i < hLength; i++)
            {
                byte[] dd = new byte[17];
                Array.Copy(bs, i * 16, dd, 1, 16);
                dd[0] = 7;
                bb.Add(dd);
            }
            bb.Add(new byte[17]);
            return bb;
        }
        /// <summary>
        /// Unlike getCodeByte, spaces are not stripped and the bytes stay in BitConverter order
        /// with no swap.
        /// </summary>
        public static byte[] getPicNumByte(string picString)
        {
            if (picString == "")
            {
                return new byte[2] { 0xff, 0xff };
            }
            else
            {
                short s = Convert.ToInt16(picString);
                return BitConverter.GetBytes(s);
            }

        }
        /// <summary>
        /// BitConverter gives the machine's byte order; the swap puts the high byte first on
        /// little-endian machines. Example: x 300 (0x012C) and y 5 give 01 2C 00 05.
        /// </summary>
        public static byte[] getXY(short xw, short yh)
        {

            byte[] x = BitConverter.GetBytes(xw);
            byte[] y = BitConverter.GetBytes(yh);
            byte[] xy = new byte[4];
            xy[0] = x[1];
            xy[1] = x[0];
            xy[2] = y[1];
            xy[3] = y[0];

            return xy;

        }
        /// <summary>
        /// Spaces are stripped first, so "1 2" encodes as 12. An empty value encodes as FF FF. Text
        /// that is not a number in the short range throws, naming the text, so the export stops
        /// with a message.
        /// </summary>
        public static byte[] getCodeByte(string codeString)
        {
            codeString = codeString.Replace(" ", "");
            if (codeString == "")
            {
                return new byte[2] { 0xff, 0xff };
            }
            else
            {
                short s = 0;
                try
                {
                    s = Convert.ToInt16(codeString);
                }
                catch (Exception)
                {
                    throw new FormatException("“" + codeString + "”不是-32768到32767的整数");
                }
                // Same high-byte-first swap as getXY; example: "258" (0x0102) gives 01 02.
                byte[] ss = BitConverter.GetBytes(s);
                byte[] sss = new byte[2];
                sss[0] = ss[1];
                sss[1] = ss[0];
                return sss;

            }
        }
        /// <summary>
        /// Moves the scene with this id to the front of the root. It rebuilds the scene, turning
        /// every descendant into a button element with the same eight attributes, then removes the
        /// old copy and inserts the new one first.
        /// </summary>
        public static void updateXML(string sceneId, string fileName)
        {
            XElement xe = XElement.Load(fileName);
            IEnumerable<XElement> es = from scenes in xe.Descendants("scene")
                                       where scenes.Attribute("id").Value == sceneId
                                       select scenes;
            if (es == null)
                return;
            XElement xmlScene = null;
            foreach (XElement xm in es)
            {
                xmlScene = new XElement("scene", new XAttribute("id", xm.Attribute("id").Value));
                foreach (XElement xb in xm.Descendants())
                {
                    xmlScene.Add(new XElement("button",
                                 new XAttribute("id",xb.Attribute("id").Value),
                                 new XAttribute("x", xb.Attribute("x").Value),
                                 new XAttribute("y", xb.Attribute("y").Value),
                                 new XAttribute("width",xb.Attribute("width").Value),
                                 new XAttribute("height",xb.Attribute("height").Value),
                                 new XAttribute("toscene",xb.Attribute("toscene").Value),
                                 new XAttribute("animation", xb.Attribute("animation").Value),
                                 new XAttribute("code",xb.Attribute("code").Value)
                                )
                    );
                }
            }
            // Remove runs the lazy query again and detaches every match before the rebuilt scene
            // is added.
            es.Remove();

            xe.AddFirst(xmlScene);
            xe.Save(fileName);
        }
        public static void updateXML(List<String> sceneIds, string fileName) //把sceneIds移到前面
        {
            // Reverse changes the caller's list in place. Moving ids to the front in reversed
            // order leaves them in list order at the top. Example: [A, B, C] is handled as C, B,
            // A, giving A, B, C first.
            sceneIds.Reverse(); //逆转排序，从前往后。(顺序不从前往后固定到最上方也无所谓，没影响，但为了好看，就从前往后移动)
            XElement xe = XElement.Load(fileName);
            for (int i = 0; i < sceneIds.Count; i++)
            {
                string _id = sceneIds[i];
                // Each id is looked up in the tree as it stands after earlier moves; the file is
                // saved once, after all ids are processed.
                IEnumerable<XElement> es = from scenes in xe.Descendants("scene")
                                           where scenes.Attribute("id").Value == _id
                                           select scenes;
                if (es == null)
                    continue;
                XElement xmlScene = null;
                foreach (XElement xm in es)
                {
                    xmlScene = new XElement("scene", new XAttribute("id", xm.Attribute("id").Value));
                    foreach (XElement xb in xm.Descendants())
                    {
                        xmlScene.Add(new XElement("button",
                                     new XAttribute("id", xb.Attribute("id").Value),
                                     new XAttribute("x", xb.Attribute("x").Value),
                                     new XAttribute("y", xb.Attribute("y").Value),
                                     new XAttribute("width", xb.Attribute("width").Value),
                                     new XAttribute("height", xb.Attribute("height").Value),
                                     new XAttribute("toscene", xb.Attribute("toscene").Value),
                                     new XAttribute("animation", xb.Attribute("animation").Value),
                                     new XAttribute("code", xb.Attribute("code").Value)
                                    )
                        );
                    }
                }
                es.Remove();

                xe.AddFirst(xmlScene);
            }

            xe.Save(fileName);
        }
      
       
    }
}
