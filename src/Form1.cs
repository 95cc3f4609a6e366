/*
 * A WinForms editor for a project folder of numbered jpg pictures. It places rectangular buttons
 * on the picture being edited and sends pictures or a generated bin to a device over a serial
 * port. picPanel holds one label per picture, and its child order is written to sort.txt after
 * adds, deletes, drags, renumbers and on close, then read back on open. mbs holds only the buttons
 * of the picture named in picNum, so each switch first stores mbs under that old number and then
 * loads the new picture's set. During a transfer, serialPort1_DataReceived runs on the port's
 * thread and answers each device reply with the next packet of picDataMasses. After the last
 * packet it queues downLoadNext on the UI thread, while two polling threads drive the progress
 * bars and timeoutTimer gives up after 20 seconds without data.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using SerialTouch1.Properties;

#endregion

namespace SerialTouch1
{
    public partial class Form1 : Form
    {
        /// <summary>
        ///     图片个数,任何增减图片操作均会影响
        /// </summary>
        private int picCount = 0;

        /// <summary>
        /// Set from the new-project window or from the last name element of an opened project file.
        /// Used in the window title, the save message and the bin calls to SceneStore.
        /// </summary>
        private string projectName;

        /// <summary>
        /// Folder that holds .stproject, sort.txt and the pic subfolder. It is null until a project
        /// is created or opened, and storePicSortFile does nothing while it is null.
        /// </summary>
        private string projectPath;

        /// <summary>
        /// The label pressed at mouse down in picPanel. It is the label that the following mouse up
        /// moves to the drop position.
        /// </summary>
        private PicLabel sourcePl;

        private PicLabel destinationPl;

        /// <summary>
        /// Child index of the pressed label at mouse down, kept beside sourcePl.
        /// </summary>
        private int sourceIndex;

        private int destinationIdex;

        /// <summary>
        /// 所有图片相对路径
        /// </summary>
        private List<string> paths = new List<string>();

        /// <summary>
        /// Its zoomPicSize rescales every picture to resolutionWidth by resolutionHeight before the
        /// picture is written into pic.
        /// </summary>
        private PicFactory bmpFctr = new PicFactory();

        public int buttonNum = 0;

        /// <summary>
        /// Starts at 800 by 600. The ResolutionSetting dialog or an opened project file replaces
        /// it. mainPictureBox takes this size, so button pixels on screen equal picture pixels.
        /// </summary>
        private int resolutionWidth = 800;

        private int resolutionHeight = 600;

        /// <summary>
        /// Number of the picture open in the editor, or null when none is open. Preview and 删除图片 do
        /// nothing while it is null.
        /// </summary>
        private string picLabelName;

        /// <summary>
        /// Full path of the jpg that 删除图片 removes. pl_Click and renumbering set it.
        /// </summary>
        private string delPicPath;

        private Bitmap bitmap;

        /// <summary>
        /// The latest resolution dialog. resolutionTbtn_Click reads its rw and rh after the dialog
        /// closes.
        /// </summary>
        private ResolutionSetting rsf;

        /// <summary>
        /// Name of the clicked button control, which is also its id in mbs. The link and code
        /// buttons act on the mbs entry with this id.
        /// </summary>
        public string btnId = "";

        /// <summary>
        /// Buttons of the picture in the editor. SceneStore.readButton and the SceneStore change
        /// calls replace this list as a whole, so no other reference to an older list stays
        /// current.
        /// </summary>
        private List<MoveButton> mbs = new List<MoveButton>();

        /// <summary>
        /// The button control clicked last. fromPic and delPrictureBox reset it to null, and
        /// delPrictureBox asks for a selection while it is null.
        /// </summary>
        private MyPictureBox selectmpb;

        /// <summary>
        /// Link targets that codeButton_Click writes into the rebuilt entry. The picker, delete and
        /// click handlers keep them in step with the selected button.
        /// </summary>
        public string toscene;

        public string animation;

        /// <summary>
        /// Time of the last received data or of the last picture command. timeoutTimer_Tick
        /// measures the 20 second limit from it.
        /// </summary>
        private DateTime lastPoint;

        /// <summary>
        /// Set by 握手. The next DataReceived reads its bytes as the terminal number and version
        /// instead of as a transfer reply, and then clears the flag.
        /// </summary>
        private bool handShaked = false;

        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread and can show messages and
        /// change flags directly.
        /// </summary>
        System.Windows.Forms.Timer timeoutTimer;

        /// <summary>
        /// Runs pollProgress for the single-picture bar.
        /// </summary>
        Thread picThread;

        /// <summary>
        /// Runs pollProgress2 for the overall bar.
        /// </summary>
        Thread allPicThread;

        /// <summary>
        /// At most one of this flag and isDownLoadBin is set. Each download button refuses to start
        /// while the other flag is set, and downLoadNext branches on both.
        /// </summary>
        private bool isDownLoadPicture=false;

        private bool isDownLoadBin=false;

        /// <summary>
        /// 准备发送第几个包
        /// </summary>
        private int sendi;

        /// <summary>
        /// Set when the device sends 127. Only while it is set is a reply of 1 answered with the
        /// next packet.
        /// </summary>
        public bool canSendMasses;

        /// <summary>
        /// 所有要发送的包
        /// </summary>
        private List<byte[]> picDataMasses = new List<byte[]>();

        /// <summary>
        /// 进度条2，屏幕全部完成下载进度条
        /// </summary>
        private int progressBalValue=0;

        /// <summary>
        /// 总下载图片数
        /// </summary>
        private int allPictureNum=1;

        /// <summary>
        /// 一共下载了几张图片
        /// </summary>
        private int downLoadNum=0;

        /// <summary>
        /// Until a project is created or opened, every control that needs a project stays disabled.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            enableFalse();
            labelpicNum.Text = "";
            progressLabel.Text = "";
        }

        #region 新建，打开，保存，工厂，预览

        /// <summary>
        /// The order of steps matters. The resolution dialog runs after paths has been cleared, so
        /// setR rebuilds nothing and the paths.Count check skips SceneStore.setResolution. For that
        /// reason CreateProjectFile is given the chosen width and height directly.
        /// </summary>
        private void newProj()
        {
            var npw = new NewProjectWindow();
            npw.ShowDialog();
            // Nothing changes unless the dialog reports a usable project.
            if (npw.isEnableTrue)
            {
                enableTrue();
                // Adding buttons, preview and generate stay off until the first picture is added.
                beforeAddPicturesEnableFalse();
                enableButtonFalse();
                projectName = npw.projectName;
                projectPath = npw.projectPath;
                clearEditArea();
                clearPicPanel();
                paths.Clear();
                picCount = 0;
                resolutionTbtn_Click(null, null);
                // The stream File.Create returns is closed at once, so CreateProjectFile can write
                // the same path.
                if (!File.Exists(npw.projectPath + "/.stproject"))
                    File.Create(npw.projectPath + "/.stproject").Close();
                // Writes the project file with the name and the resolution chosen just above.
                SceneStore.CreateProjectFile(npw.projectPath + "/.stproject", projectName, resolutionWidth, resolutionHeight);
            }
        }
        /// <summary>
        /// 根据stproject工程的图片编号文件帮图片按编号排序
        /// </summary>
        /// <param name="fileNames"></param>
        public void getSortFileNames(string[] fileNames)
        {
            // Sorts the array in place with a DataCompare comparer and copies the result back
            // element by element. Any exception is rethrown to the caller.
            try
            {
                ArrayList arraylist = new ArrayList();
                arraylist.AddRange(fileNames);
                DataCompare dataCompare = new DataCompare();
                arraylist.Sort(dataCompare);

                object[] objs = arraylist.ToArray();
                for (int i = 0; i < fileNames.Length; i++)
                {
                    fileNames[i] = (string)objs[i];
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }
        /// <summary>
        /// 得到工程图片编号排序数组
        /// </summary>
        /// <returns></returns>
        public string[] SortFileNames()
        {
            // Turns each line of sort.txt into a full picture path. For example, the line "3"
            // becomes projectPath + "/pic/3.jpg". OpenOrCreate makes an empty sort.txt when none
            // exists, which gives an empty array, and callers then fall back to listing the pic
            // folder. A read error is swallowed, and the lines read before it are returned.
            List<string> picNames = new List<string>();
            var fileName = projectPath + @"/sort.txt";
            var fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Read);
            var sr = new StreamReader(fs);
            try
            {
                string line = sr.ReadLine();
                while (line != null)
                {
                    string index = projectPath + @"/pic/";
                    index += line + ".jpg";
                    picNames.Add(index);
                    line = sr.ReadLine();
                }
            }
            catch (Exception e)
            {
                sr.Close();
                fs.Close();
            }
            finally
            {
                sr.Close();
                fs.Close();
            }

            return picNames.ToArray();
        }

        /// <summary>
        /// Opens a project chosen in the dialog. It clears the editor first so that none of the old
        /// project's buttons is stored into the new file, then reads the name and resolution and
        /// rebuilds one label per picture.
        /// </summary>
        private void openProj()
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                paths.Clear();
                clearEditArea();
                var fileName = openFileDialog1.FileName;
                XElement element = XElement.Load(fileName);

                // With several name elements, the last one wins. The same holds for resolution
                // below.
                var queryXos = from un in element.Descendants("name")
                               select un.Value;
                foreach (var xo in queryXos)
                {
                    projectName = xo;
                }
                var queryXos2 = from un in element.Descendants("resolution")
                                select un;

                foreach (var xo2 in queryXos2)
                {
                    resolutionWidth = Convert.ToInt32(xo2.Attribute("width").Value);
                    resolutionHeight = Convert.ToInt32(xo2.Attribute("height").Value);
                }

                // The editing surface takes the project resolution, so button coordinates stay in
                // picture pixels.
                mainPictureBox.Width = resolutionWidth;
                mainPictureBox.Height = resolutionHeight;

                // Drops the ten characters of ".stproject" from the chosen path. For example,
                // ".../demo/.stproject" leaves ".../demo/".
                projectPath = fileName.Substring(0, fileName.Length - 10);
                // This form itself: under Mono, ActiveForm is still null right after a dialog closes.
                Text = "SerialTouch 工程——" + projectName;
                enableTrue();
                enableButtonFalse();

                // Picture order comes from sort.txt. A missing or empty sort.txt falls back to the
                // folder listing order.
                var fileNames = SortFileNames();
                if (fileNames.Length == 0)
                    fileNames = Directory.GetFiles(projectPath + @"/pic");
                paths.AddRange(fileNames);
                picCount = 0;
                clearPicPanel();
                for (int i = 0; i < paths.Count; i++)
                {
                    var path = paths[i];
                    Console.WriteLine(path);
                    // The picture is copied and the bitmap loaded from the file is disposed, so
                    // the jpg is not kept open. setR and 删除图片 can then overwrite or delete the
                    // file later. The same pattern recurs wherever a jpg is loaded.
                    Bitmap src = new Bitmap(path);
                    Bitmap destination = new Bitmap(src);
                    src.Dispose();
                    src = null;
                    // The file name without extension is the picture number. The label, its
                    // picture box and its text box all carry it as Name, and pl_Click opens
                    // pic/<Name>.jpg from whichever of them was clicked.
                    var fn = Path.GetFileNameWithoutExtension(path);
                    var p = new PicLabel(destination, fn, projectPath);
                    p.pictureBox1.Name = p.Name = fn;
                    p.textBox1.Name = fn;
                    picPanel.Controls.Add(p);


                    // Clicks open the picture, the number box renumbers it, and the mouse handlers
                    // drag the label to a new place in the order.
                    p.Click += pl_Click;
                    p.pictureBox1.Click += pl_Click;
                    p.textBox1.KeyPress += textBox1_KeyPress;
                    p.textBox1.Leave += textBox1_Leave;
                    p.textBox1.MouseClick += textBox1_MouseClick;
                    p.textBox1.Click += textBox1_Click;


                    p.MouseDown += pl_MouseDown;
                    p.MouseUp += pl_MouseUp;
                    p.MouseMove += pl_MouseMove;

                    p.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
                    p.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
                    p.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
                }
                // picCount sets the number the next added picture starts from; 添加图片 passes over
                // numbers that are already taken.
                picCount += paths.Count;

                try
                {
                    // Writes the order now shown in the panel, so a project opened without
                    // sort.txt gets one in folder-listing order.
                    storePicSortFile();
                }
                catch (Exception eee)
                {
                    Console.WriteLine(eee.Message);
                }
            }
        }

        private void textBox1_Click(object sender, EventArgs e)
        {
        }
        private void textBox1_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 三个按钮是否可以用
        /// </summary>
        public void enableTrue()
        {
            resolutionTbtn.Enabled = true;
            toolStrip2.Enabled = true;
            saveProjTbtn.Enabled = true;
            previewTbtn.Enabled = true;
            factoryTbtn.Enabled = true;
            picDownloadButton.Enabled = true;
            panel3.Enabled = true;
            panel4.Enabled = true;
            settingBtn.Enabled = true;
        }

        public void enableFalse()
        {
            resolutionTbtn.Enabled = false;
            toolStrip2.Enabled = false;
            saveProjTbtn.Enabled = false;
            previewTbtn.Enabled = false;
            factoryTbtn.Enabled = false;
            picDownloadButton.Enabled = false;
            panel3.Enabled = false;
            panel4.Enabled = false;
            settingBtn.Enabled = false;
        }

        /// <summary>
        /// Stores the editor's buttons under the number in picNum and saves the panel order. Only a
        /// failure in storing the buttons is shown to the user.
        /// </summary>
        private void saveProjTbtn_Click(object sender, EventArgs e)
        {
            try
            {
                SceneStore.storeButton(picNum.Text, mbs, projectPath + @"/.stproject");
                try
                {
                    storePicSortFile();
                }
                catch (Exception eee)
                {
                    Console.WriteLine();
                }
                MessageBox.Show("成功保存到工程" + projectName + "根目录下");
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }
        #endregion

        #region 增加删除图片

        /// <summary>
        /// Each selected file is rescaled to the resolution and saved as pic/&lt;n&gt;.jpg with n =
        /// i + picCount. For example, with picCount 3, files 3.jpg and 4.jpg present and 5.jpg
        /// absent, adding two files writes 5.jpg and then 6.jpg, and picCount ends at 7.
        /// </summary>
        private void addPicTbtn_Click(object sender, EventArgs e)
        {
            if (openPicFileDialog.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < openPicFileDialog.FileNames.Length; i++)
                {
                    string openFileName = openPicFileDialog.FileNames[i];
                    Console.WriteLine(openFileName);
                    // picCount counts pictures, not numbers: after a delete, a reopen or a renumber
                    // a number at or past it may be taken, and that jpg must not be overwritten.
                    while (File.Exists(projectPath + @"/pic/" + getNumberString(i + picCount) + ".jpg"))
                        picCount++;
                    Bitmap src = new Bitmap(openFileName);
                    Bitmap destination = new Bitmap(src);
                    src.Dispose();
                    // zoomPicSize gets the current resolution, so every added picture matches the
                    // size of the editing surface.
                    bmpFctr.zoomPicSize(destination, resolutionWidth, resolutionHeight).Save(projectPath + @"/pic/" + getNumberString(i + picCount) + ".jpg", ImageFormat.Jpeg);
                    var p = new PicLabel(destination, getNumberString(i + picCount), projectPath);
                    // The label, its picture box and its text box share the number, so any of them
                    // opens this picture through pl_Click.
                    p.pictureBox1.Name = p.Name = p.textBox1.Name = getNumberString(i + picCount);
                    picPanel.Controls.Add(p);

                    p.Click += pl_Click;
                    p.pictureBox1.Click += pl_Click;
                    p.textBox1.KeyPress += textBox1_KeyPress;
                    p.textBox1.Leave += textBox1_Leave;
                    p.textBox1.MouseClick += textBox1_MouseClick;

                    p.MouseDown += pl_MouseDown;
                    p.MouseUp += pl_MouseUp;
                    p.MouseMove += pl_MouseMove;

                    p.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
                    p.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
                    p.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
                }
                // Raises picCount by the number of files added. Together with the skipping above,
                // the next add starts past the numbers just used.
                picCount += openPicFileDialog.FileNames.Length;
                // paths is refilled with the pic folder listing, as after a delete, so setR
                // makes one label per picture.
                paths.Clear();
                paths.AddRange(Directory.GetFiles(projectPath + @"/pic"));
                // With at least one picture, adding buttons, preview and generate become
                // available.
                afterAddPicturesEnableTrue();
                try
                {
                    storePicSortFile();
                }
                catch (Exception exx)
                {
                    Console.WriteLine(exx.Message);
                }
            }
        }
        #endregion
        #region 拖动排序图片
        /// <summary>
        /// While the left button is held over a label, the cursor shows that a drag is under way.
        /// </summary>
        private void pl_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
                Cursor = Cursors.NoMoveVert;
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
                Cursor = Cursors.NoMoveVert;
        }

        /// <summary>
        /// The picture box sits inside a PicLabel inside picPanel, so Parent.Parent is the panel.
        /// Adding the label's location turns the press point into panel coordinates. For example, a
        /// label at (0, 120) pressed at (10, 5) gives (10, 125), and the label found there becomes
        /// sourcePl.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            var flowLayoutPanel = (sender as PictureBox).Parent.Parent as FlowLayoutPanel;
            var p = new Point((sender as PictureBox).Parent.Location.X + e.X, (sender as PictureBox).Parent.Location.Y + e.Y);
            Control c = flowLayoutPanel.GetChildAtPoint(p);
            sourcePl = (PicLabel)c;
            var index = flowLayoutPanel.Controls.GetChildIndex(c, false);
            sourceIndex = index;
        }

        /// <summary>
        /// Mouse up is raised on the picture box that was pressed, so sender is the dragged
        /// picture. pl_Click therefore opens the dragged picture after the move.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            var flowLayoutPanel = (sender as PictureBox).Parent.Parent as FlowLayoutPanel;
            // The drop point comes from the pointer: Mono reports e.Y as -1 when the button is
            // released left of the pressed control.
            var p = flowLayoutPanel.PointToClient(MousePosition);
            Control c = flowLayoutPanel.GetChildAtPoint(p);
            destinationPl = (PicLabel)c;
            var index = flowLayoutPanel.Controls.GetChildIndex(c, false);
            // A drop on no label moves the picture to the end, as .NET does for -1; Mono throws.
            if (index == -1)
                index = flowLayoutPanel.Controls.Count - 1;
            destinationIdex = index;
            // FlowLayoutPanel lays out children in index order, so moving the index changes both
            // the display and the order getPicSortName reports. For example, a label at index 0
            // dropped on the label at index 2 takes index 2, and the two labels between shift up
            // by one.
            flowLayoutPanel.Controls.SetChildIndex(sourcePl, index);
            flowLayoutPanel.Invalidate();
            // pl_Click also stores the previous picture's buttons before it loads this one.
            pl_Click(sender, e);
            Cursor = Cursors.Arrow;
            try
            {
                storePicSortFile();
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);
            }
        }

        /// <summary>
        /// Same as the picture box variant, but sender is the label itself, so only one parent
        /// level is climbed.
        /// </summary>
        private void pl_MouseDown(object sender, MouseEventArgs e)
        {
            var flowLayoutPanel = (sender as PicLabel).Parent as FlowLayoutPanel;
            var p = new Point((sender as PicLabel).Location.X + e.X, (sender as PicLabel).Location.Y + e.Y);
            Control c = flowLayoutPanel.GetChildAtPoint(p);
            sourcePl = (PicLabel)c;
            var index = flowLayoutPanel.Controls.GetChildIndex(c, false);
            sourceIndex = index;
        }

        /// <summary>
        /// Moves the label like pictureBox1_MouseUp. It does not reset the cursor or write
        /// sort.txt.
        /// </summary>
        private void pl_MouseUp(object sender, MouseEventArgs e)
        {
            var flowLayoutPanel = (sender as PicLabel).Parent as FlowLayoutPanel;
            var p = flowLayoutPanel.PointToClient(MousePosition);
            Control c = flowLayoutPanel.GetChildAtPoint(p);
            destinationPl = (PicLabel)c;
            var index = flowLayoutPanel.Controls.GetChildIndex(c, false);
            if (index == -1)
                index = flowLayoutPanel.Controls.Count - 1;
            destinationIdex = index;
            flowLayoutPanel.Controls.SetChildIndex(sourcePl, index);
            flowLayoutPanel.Invalidate();
            pl_Click(sender, e);
        }
        #endregion

        #region 修改编号
        /// <summary>
        /// The text box carries the picture number as Name, so clicking it opens that picture.
        /// </summary>
        private void textBox1_MouseClick(object sender, MouseEventArgs e)
        {
            pl_Click(sender, e);
        }

        /// <summary>
        /// Renumbers on Enter. The new number is read from the text box's Name, not from its Text.
        /// When that Name equals the number in picNum, the handler returns without changing
        /// anything.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace and Enter get through to the number box. Enter
            // applies the new number.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)Keys.Back || e.KeyChar == (char)Keys.Enter)   //数字与退格
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)Keys.Enter)
            {
                //修改前原来的编号
                string oldnumber = picNum.Text;
                string newnumber = (sender as TextBox).Name;
                if (oldnumber == newnumber)
                    return;
                picNum.Text = newnumber;
                picLabelName = newnumber;
                // The file now has the new number, so 删除图片 must delete that one.
                delPicPath = projectPath + @"/pic/" + newnumber + ".jpg";
                // The stored set under the old number is deleted first, SceneStore then rewrites
                // link targets from the old number to the new one, and the buttons are written
                // under the new number. This leaves no set under the old number.
                SceneStore.deleteButton(oldnumber, projectPath + @"/.stproject");
                SceneStore.changTosceneNameAndanimationName(oldnumber, projectPath + @"/.stproject", newnumber);
                SceneStore.storeButton(newnumber, mbs, projectPath + @"/.stproject");
                // paths is refilled from the folder listing, and the panel order is saved as it
                // now stands.
                paths.Clear();
                paths.AddRange(Directory.GetFiles(projectPath + @"/pic"));
                try
                {
                    storePicSortFile();
                }
                catch (Exception ee)
                {
                    Console.WriteLine();
                }
                MessageBox.Show("修改图片编号成功");
            }
        }
        #endregion

        #region 编辑区设置按钮
        /// <summary>
        /// 按钮设置自定义控件是否可用
        /// </summary>
        public void enableButtonTrue()
        {
            selectButton1.Enabled = true;
            selectButton2.Enabled = true;
            deleteButton1.Enabled = true;
            deleteButton2.Enabled = true;
            codeButton.Enabled = true;
            deleteButton3.Enabled = true;
        }

        public void enableButtonFalse()
        {
            selectButton1.Enabled = false;
            selectButton2.Enabled = false;
            deleteButton1.Enabled = false;
            deleteButton2.Enabled = false;
            codeButton.Enabled = false;
            deleteButton3.Enabled = false;
        }

        /// <summary>
        /// The order of steps matters. The buttons are stored under picNum.Text while it still
        /// names the previous picture, and only then is mbs cleared and refilled for the clicked
        /// one. If the two steps were swapped, the old picture's edits would be lost or filed under
        /// the new number.
        /// </summary>
        private void pl_Click(object sender, EventArgs e)
        {
            enableButtonFalse();
            SceneStore.storeButton(picNum.Text, mbs, projectPath + @"/.stproject");
            mbs.Clear();
            fromPic();
            // sender is a label, picture box or text box, and each is named with the picture
            // number.
            var src = (sender as Control).Name;
            (sender as Control).Focus();//获取焦点，作用是保存，因为textbox1_leave不会出发
            picNum.Text = src;//显示编号
            picLabelName = src;//picLabelName主要是方便交换时候存储
            // Replaces mbs with the buttons stored for this picture. addAllButton then creates one
            // control for each entry.
            initNextPic(src, projectPath + @"/.stproject");//生成新界面，通过xml文件从id为src获取一个按钮schema
            addAllButton();
            src = projectPath + @"/pic/" + src + ".jpg";
            Bitmap destination = null;
            try
            {
                Bitmap src2 = new Bitmap(src);
                destination = new Bitmap(src2);
                src2.Dispose();
                src2 = null;
            }
            catch (Exception ex)
            {
                delPicPath = null;
                MessageBox.Show("图片不存在");
            }
            // When the jpg cannot be loaded, destination stays null and the editor shows no
            // picture.
            mainPictureBox.Image = destination;
            fenBianLvLable.Text = resolutionWidth + " * " + resolutionHeight;
            delPicPath = src;
            clearXYWH();
        }

        #endregion
        #region 设置分辨率

        /// <summary>
        /// The dialog's Cancel result is the path that applies a choice, and an rw of 0 leaves
        /// everything as it was. The current buttons are stored first, because the editor is
        /// rebuilt below from the project file.
        /// </summary>
        private void resolutionTbtn_Click(object sender, EventArgs e)
        {
            rsf = new ResolutionSetting();
            if (rsf.ShowDialog() == DialogResult.Cancel)
            {
                if (rsf.rw != 0)
                {
                    if (picLabelName != null)
                        SceneStore.storeButton(picLabelName, mbs, projectPath + @"/.stproject");
                    resolutionWidth = rsf.rw;
                    resolutionHeight = rsf.rh;
                    fenBianLvLable.Text = resolutionWidth + " * " + resolutionHeight;
                    mainPictureBox.Width = resolutionWidth;
                    mainPictureBox.Height = resolutionHeight;
                    // The link previews are released because every picture is about to be
                    // rewritten at the new size.
                    if (pictureBox1.Image != null)
                    {
                        pictureBox1.Image.Dispose();
                        pictureBox1.Image = null;
                    }
                    if (pictureBox2.Image != null)
                    {
                        pictureBox2.Image.Dispose();
                        pictureBox2.Image = null;
                    }
                    clearPicPanel();
                    try
                    {
                        // setR rescales and overwrites every jpg in paths, then rebuilds the
                        // panel. An error it throws stops it there and is shown.
                        setR();
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show(ee.Message);
                    }
                    // The next added picture starts numbering at this count and passes over
                    // numbers that are already taken.
                    picCount = paths.Count;

                    //先保存原始picLabelName编辑图片的xml石头，然后再刷新编辑区域以便修改分辨率
                    if (paths.Count != 0)
                    {
                        SceneStore.setResolution(projectPath + @"/.stproject", resolutionWidth, resolutionHeight);

                        if (picLabelName != null && picLabelName != "")
                        {
                            // Reloads the open picture at its new size, with its buttons read back
                            // from the project file.
                            enableButtonFalse();
                            fromPic();
                            initNextPic(picLabelName, projectPath + @"/.stproject");
                            addAllButton();
                            if (bitmap != null)
                                bitmap.Dispose();
                            Bitmap destination = null;
                            try
                            {
                                bitmap = new Bitmap(projectPath + @"/pic/" + picLabelName + ".jpg");
                                destination = new Bitmap(bitmap);
                                bitmap.Dispose();
                            }
                            catch (Exception ex)
                            {
                                delPicPath = null;
                                MessageBox.Show("图片不存在");
                            }
                            mainPictureBox.Image = destination;
                            fenBianLvLable.Text = resolutionWidth + " * " + resolutionHeight;
                            clearXYWH();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 新设置的分辨率使图片与之相对应
        /// </summary>
        public void setR()
        {
            for (int i = 0; i < paths.Count; i++)
            {
                var path = paths[i];
                var fn = Path.GetFileNameWithoutExtension(path);
                Console.WriteLine(path);
                Bitmap src = new Bitmap(path);
                Bitmap destination = new Bitmap(src);
                src.Dispose();
                src = null;
                // The rescaled bitmap is copied into dst and disposed, so only dst needs releasing
                // after the save.
                var src1 = bmpFctr.zoomPicSize(destination, resolutionWidth, resolutionHeight);
                Bitmap dst = new Bitmap(src1);
                src1.Dispose();
                src1 = null;
                try
                {
                    dst.Save(projectPath + @"/pic/" + fn + ".jpg", ImageFormat.Jpeg);
                }
                catch (Exception eeee)
                {
                    MessageBox.Show(eeee.Message);
                }
                dst.Dispose();


                var p = new PicLabel(destination, fn, projectPath);
                p.pictureBox1.Name = p.Name = p.textBox1.Name = fn;
                picPanel.Controls.Add(p);

                p.Click += pl_Click;
                p.pictureBox1.Click += pl_Click;
                p.textBox1.KeyPress += textBox1_KeyPress;
                p.textBox1.MouseClick += textBox1_MouseClick;
                p.textBox1.Leave += textBox1_Leave;

                p.MouseDown += pl_MouseDown;
                p.MouseUp += pl_MouseUp;
                p.MouseMove += pl_MouseMove;


                p.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
                p.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
                p.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            }
        }

        #endregion

        private void newProjTbtn_Click(object sender, EventArgs e)
        {//新建工程
            newProj();
        }

        private void openProjTbtn_Click(object sender, EventArgs e)
        {//打开工程
            openProj();
        }

        /// <summary>
        /// Rebuilds paths in sort order for the picker dialog. A picture chosen there becomes the
        /// selected button's switch target, is shown in pictureBox1 and is stored right away. A
        /// null picId leaves everything unchanged.
        /// </summary>
        private void selectButton1_Click(object sender, EventArgs e)
        {//找到切换按钮链接的界面
            paths.Clear();
            var fileNames = SortFileNames();
            if (fileNames == null || fileNames.Length == 0)
            {
                fileNames = Directory.GetFiles(projectPath + @"/pic");
            }
            paths.AddRange(fileNames);
            addPicForm apf = new addPicForm(paths);
            if (apf.ShowDialog() == DialogResult.Cancel)
            {
                if (apf.picId == null)   //打开错误图片
                    return;
                Bitmap src = new Bitmap(projectPath + @"/pic/" + apf.picId + ".jpg");
                Bitmap destination = new Bitmap(src);
                src.Dispose();
                src=null;
                pictureBox1.Image = destination;
                toscene = apf.picId;
                // Replaces mbs with the list SceneStore returns, with the entry for btnId now
                // pointing at toscene.
                mbs = SceneStore.changeTosceneButton(mbs, toscene, btnId);
                SceneStore.storeButton(picNum.Text, mbs, projectPath + @"/.stproject");
            }
        }


        /// <summary>
        /// Clears the preview and the toscene field, sets the entry's link in mbs to an empty
        /// string, and stores it.
        /// </summary>
        private void deleteButton1_Click(object sender, EventArgs e)
        {//切换图片删除按钮
            if (pictureBox1.Image != null)
            {
                pictureBox1.Image.Dispose();
                pictureBox1.Image = null;
            }
            // The link goes from the button and the field, so 代码 指定 does not write it back.
            toscene = null;
            deleteToscene(btnId);
            SceneStore.storeButton(picNum.Text, mbs, projectPath + @"/.stproject");
        }

        /// <summary>
        /// The animation counterpart of selectButton1_Click. The chosen picture goes to pictureBox2
        /// and into the entry's animation, and it is stored right away.
        /// </summary>
        private void selectButton2_Click(object sender, EventArgs e)
        {//选择双击可以到达动画效果按钮
            paths.Clear();
            var fileNames = SortFileNames();
            if (fileNames == null || fileNames.Length == 0)
            {
                fileNames = Directory.GetFiles(projectPath + @"/pic");
            }
            paths.AddRange(fileNames);
            addPicForm apf = new addPicForm(paths);
            if (apf.ShowDialog() == DialogResult.Cancel)
            {
                if (apf.picId != null)
                {
                    Bitmap src = new Bitmap(projectPath + @"/pic/" + apf.picId + ".jpg");
                    Bitmap destination = new Bitmap(src);
                    src.Dispose();
                    src = null;
                    pictureBox2.Image = destination;
                    animation = apf.picId;
                    mbs = SceneStore.changeAnimationButton(mbs, animation, btnId);
                    SceneStore.storeButton(picNum.Text, mbs, projectPath + @"/.stproject");
                }
            }
        }
        /// <summary>
        /// Clears the animation preview, the field and the mbs entry's animation, then stores the
        /// set.
        /// </summary>
        private void deleteButton2_Click(object sender, EventArgs e)
        {
            if (pictureBox2.Image != null)
            {
                pictureBox2.Image.Dispose();
                pictureBox2.Image = null;
            }
            animation = null;
            deleteAnimation(btnId);
            SceneStore.storeButton(picNum.Text, mbs, projectPath + @"/.stproject");
        }

        private void deleteButton3_Click(object sender, EventArgs e)
        {
            codeTextBox.Text = "";
            // 指定 with an empty box stores the button without its code.
            codeButton_Click(sender, e);
        }

        private void addBtnTbtn_Click(object sender, EventArgs e)
        {//增加自定义按钮
            AddPictureBox(mainPictureBox);
        }

        private void delBtnTbtn_Click(object sender, EventArgs e)
        {//删除自定义按钮
            delPrictureBox(mainPictureBox);
        }

        /// <summary>
        /// 在主开发板上添加按钮
        /// </summary>
        /// <param name="parentPictureBox">主开发板</param>
        public void AddPictureBox(PictureBox parentPictureBox)
        {//在主面板加入一个新按钮
            clearPicture12();
            MyPictureBox mpb = new MyPictureBox();
            // Location is set before initPicBox attaches LocationChanged, so the first placement
            // does not reach myPictureBox_LocationChanged.
            mpb.Location = new Point(50, 50);//最后一次加入按钮位置
            foreach (Control c in mainPictureBox.Controls)
            {
                (c as MyPictureBox).selected = false;//选择控件依次判断，有一个被选则为真否则后面的控件为假，清除剩余被选择控件
            }
            mpb.selected = true;
            textBox3.Text = calculateResolution(mpb.Width, true).ToString();
            textBox2.Text = calculateResolution(mpb.Height, false).ToString();
            textBox1.Text = calculateResolution(mpb.Location.X, true).ToString();
            textBox4.Text = calculateResolution(mpb.Location.Y, false).ToString();

            // Every button name on the surface must parse as an integer for this call to succeed.
            int id = getButtonID();

            mpb.Name = id.ToString();
            initPicBox(mpb);
            toscene = null;
            animation = null;
            MoveButton mb = SceneStore.getMoveButton(id.ToString(), textBox1.Text, textBox4.Text, textBox3.Text, textBox2.Text, toscene, animation, codeTextBox.Text, picNum.Text);
            mbs.Add(mb);
            parentPictureBox.Controls.Add(mpb);

        }

        /// <summary>
        /// Returns 0 for an empty surface. Otherwise it walks the sorted ids with a counter: a
        /// match moves the counter up by one, and an id above the counter marks a gap. For example,
        /// [0,1,2] finds no gap and gives 3, [0,2,3] gives 1, and [1,2] gives 0. With a duplicate
        /// such as [0,0], the counter skips ahead and the result is 0 + 1 = 1.
        /// </summary>
        public int getButtonID()
        {
            List<int> ids = new List<int>();
            foreach (Control c in mainPictureBox.Controls)
            {
                ids.Add(Convert.ToInt32((c as MyPictureBox).Name));
            }
            if (ids.Count == 0)
                return 0;
            int ix = -1;
            int value = 0;
            ids.Sort();
            for (int i = 0; i < ids.Count; i++)
            {
                if (value < ids[i]) { ix = value; }
                else if (value == ids[i]) value++;
                else value += 2;
            }
            if (ix == -1)
                ix = ids[ids.Count - 1] + 1;

            return ix;
        }

        /// <summary>
        /// Previews and the code box are cleared first. Each control created is selected in turn,
        /// so the boxes end up showing the last entry in mbs.
        /// </summary>
        public void addAllButton()
        {
            clearPicture12();
            for (int i = 0; i < mbs.Count; i++)
            {
                AddPictureBox2(mainPictureBox, mbs[i]);
            }
        }

        /// <summary>
        /// Size and location are applied before initPicBox attaches the change handlers. Rebuilding
        /// from mbs therefore does not write back into mbs.
        /// </summary>
        public void AddPictureBox2(PictureBox parentPictureBox, MoveButton mb)
        {
            MyPictureBox mpb = new MyPictureBox();
            int x = reverseResolution(mb.x, true);
            int y = reverseResolution(mb.y, false);
            int width = reverseResolution(mb.width, true);
            int height = reverseResolution(mb.height, false);
            mpb.Width = width;
            mpb.Height = height;
            mpb.Name = mb.id;
            mpb.Location = new Point(x, y);
            initPicBox(mpb);
            foreach (Control c in mainPictureBox.Controls)
            {
                (c as MyPictureBox).selected = false;//选择控件依次判断，有一个被选则为真否则后面的控件为假，清除剩余被选择控件
            }
            mpb.selected = true;
            textBox3.Text = calculateResolution(mpb.Width, true).ToString();
            textBox2.Text = calculateResolution(mpb.Height, false).ToString();
            textBox1.Text = calculateResolution(mpb.Location.X, true).ToString();
            textBox4.Text = calculateResolution(mpb.Location.Y, false).ToString();

            parentPictureBox.Controls.Add(mpb);
        }

        /// <summary>
        /// 初始化自定义按钮
        /// </summary>
        /// <param name="myPictureBox"></param>
        private void initPicBox(MyPictureBox myPictureBox)
        {
            //设置边框样式
            myPictureBox.BorderStyle = BorderStyle.FixedSingle;
            myPictureBox.BackColor = Color.Transparent;
            myPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            myPictureBox.Image = Resources.半透明;
            //开始侦测鼠标事件
            myPictureBox.MouseDown += myPictureBox.MyMouseDown;
            myPictureBox.MouseLeave += myPictureBox.MyMouseLeave;
            myPictureBox.MouseMove += myPictureBox.MyMouseMove;
            myPictureBox.LocationChanged += myPictureBox_LocationChanged;
            myPictureBox.SizeChanged += myPictureBox_SizeChanged;
            myPictureBox.Click += myPictureBox_Click;

        }

        /// <summary>
        /// Selects the clicked button and shows its link previews and code. A linked picture that
        /// cannot be loaded is reported, and the link is dropped from mbs in memory only.
        /// </summary>
        private void myPictureBox_Click(object sender, EventArgs e)
        {
            enableButtonTrue();
            selectmpb = sender as MyPictureBox;
            btnId = selectmpb.Name;
            if (pictureBox1.Image != null)
            {
                pictureBox1.Image.Dispose();
                pictureBox1.Image = null;
            }
            if (pictureBox2.Image != null)
            {
                pictureBox2.Image.Dispose();
                pictureBox2.Image = null;
            }
            // With mbs empty, the link fields and the code box keep their earlier values.
            if (mbs.Count > 0)
            {
                var names = getButtonSettings(btnId);
                if (names[0] != "" && names[0] != null)
                {
                    try
                    {
                        Bitmap src = new Bitmap(projectPath + @"/pic/" + names[0] + ".jpg");
                        Bitmap destination = new Bitmap(src);
                        src.Dispose();
                        src = null;
                        pictureBox1.Image = destination;
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show("切换图片不存在,可能被移走");
                        deleteToscene(btnId);
                    }

                }
                if (names[1] != "" && names[1] != null)
                {
                    try
                    {
                        Bitmap src = new Bitmap(projectPath + @"/pic/" + names[1] + ".jpg");
                        Bitmap destination = new Bitmap(src);
                        src.Dispose();
                        src = null;
                        pictureBox2.Image = destination;
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show("动画效果图片不存在,可能被移走");
                        deleteAnimation(btnId);
                    }
                }
                // With no entry for btnId, names[2] is null, and a TextBox shows null as empty
                // text.
                codeTextBox.Text = names[2];
                // codeButton_Click rebuilds the button from these fields, so they take its links.
                names = getButtonSettings(btnId);
                toscene = names[0];
                animation = names[1];
            }
            textBox3.Text = calculateResolution((sender as MyPictureBox).Width, true).ToString();
            textBox2.Text = calculateResolution((sender as MyPictureBox).Height, false).ToString();
            textBox1.Text = calculateResolution((sender as MyPictureBox).Location.X, true).ToString();
            textBox4.Text = calculateResolution((sender as MyPictureBox).Location.Y, false).ToString();
        }

        /// <summary>
        /// Clears the link of the first entry with this id to an empty string in memory. The caller
        /// stores the set if it needs to.
        /// </summary>
        public void deleteToscene(string buttonId)
        {
            for (int i = 0; i < mbs.Count; i++)
            {
                if (mbs[i].id == buttonId)
                {
                    mbs[i].toscene = "";
                    return;
                }
            }
        }
        public void deleteAnimation(string buttonId)
        {
            for (int i = 0; i < mbs.Count; i++)
            {
                if (mbs[i].id == buttonId)
                {
                    mbs[i].animation = "";
                    return;
                }
            }
        }
        /// <summary>
        /// 返回按钮的切换图片编号、动画图片编号和代码
        /// </summary>
        /// <param name="buttonId"></param>
        /// <returns></returns>
        public string[] getButtonSettings(string buttonId)
        {
            var names = new string[3];
            for (int i = 0; i < mbs.Count; i++)
            {
                if (mbs[i].id == buttonId)
                {
                    names[0] = mbs[i].toscene;
                    names[1] = mbs[i].animation;
                    names[2] = mbs[i].code;
                }
            }
            return names;
        }

        /// <summary>
        /// Updates every selected control, not only sender. The width and height text go into mbs
        /// through changeSizeButton.
        /// </summary>
        private void myPictureBox_SizeChanged(object sender, EventArgs e)
        {
            foreach (Control c in mainPictureBox.Controls)
            {
                if (c is MyPictureBox && (c as MyPictureBox).selected)
                {
                    textBox3.Text = calculateResolution(c.Width, true).ToString();
                    textBox2.Text = calculateResolution(c.Height, false).ToString();
                    textBox1.Text = calculateResolution(c.Location.X, true).ToString();
                    textBox4.Text = calculateResolution(c.Location.Y, false).ToString();
                    mbs = SceneStore.changeSizeButton(mbs, textBox3.Text, textBox2.Text, c.Name);
                }
            }

        }

        /// <summary>
        /// Only the right and bottom edges are checked. For example, on an 800 wide surface, a 100
        /// wide button moved to X 750 ends at 850, so it is put back at X 700. The final position
        /// is then written to the boxes and into mbs.
        /// </summary>
        private void myPictureBox_LocationChanged(object sender, EventArgs e)
        {
            if (!((sender as MyPictureBox).Location.X + (sender as MyPictureBox).Width < mainPictureBox.Width))
            {//右越界
                (sender as MyPictureBox).Location = new Point(mainPictureBox.Width - (sender as MyPictureBox).Width, (sender as MyPictureBox).Location.Y);
            }
            if (!((sender as MyPictureBox).Location.Y + (sender as MyPictureBox).Height < mainPictureBox.Height))
            {//下越界
                (sender as MyPictureBox).Location = new Point((sender as MyPictureBox).Location.X, mainPictureBox.Height - (sender as MyPictureBox).Height);
            }
            string buttonId = (sender as MyPictureBox).Name;
            textBox3.Text = calculateResolution((sender as MyPictureBox).Width, true).ToString();
            textBox2.Text = calculateResolution((sender as MyPictureBox).Height, false).ToString();
            textBox1.Text = calculateResolution((sender as MyPictureBox).Location.X, true).ToString();
            textBox4.Text = calculateResolution((sender as MyPictureBox).Location.Y, false).ToString();
            mbs = SceneStore.changeLocationButton(mbs, textBox1.Text, textBox4.Text, (sender as MyPictureBox).Name);
        }

        /// <summary>
        /// Returns its input unchanged, and isWidth is not used. Because mainPictureBox has the
        /// project resolution, control pixels already are picture pixels.
        /// </summary>
        public int calculateResolution(int x, bool isWidth)
        {
            return x;
        }

        /// <summary>
        /// Returns its input unchanged, like calculateResolution, so stored values are placed as
        /// they stand.
        /// </summary>
        public int reverseResolution(int x, bool isWidth)
        {
            return x;
        }

        /// <summary>
        /// 删除自定义按钮
        /// </summary>
        public void delPrictureBox(PictureBox parentPictureBox)
        {
            if (selectmpb == null)
            {
                MessageBox.Show("请选择要删除的按钮");// selectmpb是个自定义类型数据，空则表示未选择
            }
            else
            {
                clearPicture12();
                parentPictureBox.Controls.Remove(selectmpb);
                for (int i = 0; i < mbs.Count; i++)
                {
                    if (mbs[i].id == selectmpb.Name)
                    {
                        mbs.Remove(mbs[i]);
                        SceneStore.storeButton(picNum.Text, mbs, projectPath + @"/.stproject");
                    }
                }
                clearXYWH();
                selectmpb = null;
            }
        }

        public void clearXYWH()
        {
            textBox3.Text = "";
            textBox2.Text = "";
            textBox1.Text = "";
            textBox4.Text = "";
        }
        #region 删除添加的图片
        /// <summary>
        /// Removes the open picture's label by its number, clears the surface, and stores an empty
        /// button set under picNum so that picture's buttons leave the project file. It then
        /// deletes the jpg at delPicPath and saves the new order. Any error in these steps is
        /// shown.
        /// </summary>
        private void delPicTbtn_Click(object sender, EventArgs e)
        {
            if (picLabelName != null)
            {
                try
                {
                    picPanel.Controls.RemoveByKey(picLabelName);
                    if (mainPictureBox.Image != null)
                    {
                        mainPictureBox.Image.Dispose();
                        mainPictureBox.Image = null;
                    }

                    mainPictureBox.Controls.Clear();
                    mbs.Clear();
                    SceneStore.storeButton(picNum.Text, mbs, projectPath + @"/.stproject");
                    clearXYWH();
                    picLabelName = null;
                    var fi = new FileInfo(delPicPath);
                    if (fi.Exists)
                    {
                        fi.Delete();
                        fi = null;
                    }
                    paths.Clear();
                    paths.AddRange(Directory.GetFiles(projectPath + @"/pic"));
                    try
                    {
                        storePicSortFile();
                    }
                    catch (Exception eee)
                    {
                        Console.WriteLine(eee.Message);
                    }
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message);
                }
            }
        }
        #endregion
        #region 切换图片清楚编辑界面，按钮
        /// <summary>
        /// Clears the surface, the boxes, the link previews and the code box before another
        /// picture's buttons are loaded.
        /// </summary>
        public void fromPic()
        {
            mainPictureBox.Controls.Clear();
            clearXYWH();
            if (pictureBox1.Image != null)
            {
                pictureBox1.Image.Dispose();
                pictureBox1.Image = null;
            }
            if (pictureBox2.Image != null)
            {
                pictureBox2.Image.Dispose();
                pictureBox2.Image = null;
            }
            codeTextBox.Text = "";
            // The selected button belongs to the picture that is leaving.
            selectmpb = null;
        }

        /// <summary>
        /// Before another project is taken, the previous one's picture, buttons and selection go,
        /// so none of them is stored into the new project's file.
        /// </summary>
        private void clearEditArea()
        {
            fromPic();
            if (mainPictureBox.Image != null)
            {
                mainPictureBox.Image.Dispose();
                mainPictureBox.Image = null;
            }
            mbs.Clear();
            picLabelName = null;
            picNum.Text = "";
        }

        /// <summary>
        /// The labels and their pictures are released, not only removed, before the panel is
        /// refilled.
        /// </summary>
        private void clearPicPanel()
        {
            // The labels are copied to an array first, because disposing a control also removes it
            // from picPanel.Controls.
            foreach (PicLabel l in picPanel.Controls.OfType<PicLabel>().ToArray())
            {
                l.pictureBox1.Image.Dispose();
                l.Dispose();
            }
            picPanel.Controls.Clear();
        }

        /// <summary>
        /// Replaces mbs with the set stored under id, so earlier references to mbs no longer track
        /// the editor.
        /// </summary>
        public void initNextPic(string id, string fileName)
        {
            mbs = SceneStore.readButton(id, fileName);
        }
        #endregion

        /// <summary>
        /// 预览功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void previewTbtn_Click(object sender, EventArgs e)
        {
            if (picLabelName == null)
            {
                MessageBox.Show("请选择一张预览图片");
                return;
            }
            SceneStore.storeButton(picLabelName, mbs, projectPath + @"/.stproject");
            var previewf = new previewForm(projectPath, picLabelName, resolutionWidth, resolutionHeight);
            previewf.Width = resolutionWidth + 30;
            previewf.Height = resolutionHeight + 50;
            previewf.ShowDialog();
        }

        /// <summary>
        /// 设置代码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void codeButton_Click(object sender, EventArgs e)
        {
            MoveButton mb = SceneStore.getMoveButton(btnId, textBox1.Text, textBox4.Text, textBox3.Text, textBox2.Text, toscene, animation, codeTextBox.Text, picNum.Text);//添加mb到list，写入xml
            for (int i = 0; i < mbs.Count; i++)
            {
                if (mbs[i].id == btnId)
                    mbs.Remove(mbs[i]);
            }
            mbs.Add(mb);
            SceneStore.storeButton(picNum.Text, mbs, projectPath + @"/.stproject");
        }

        /// <summary>
        /// A click on the bare surface clears the previews, the code box and the boxes and disables
        /// the six controls. selectmpb and btnId keep their values.
        /// </summary>
        private void mainPictureBox_Click(object sender, EventArgs e)
        {
            clearPicture12();
            clearXYWH();
        }

        /// <summary>
        /// 清楚切换按钮
        /// </summary>
        public void clearPicture12()
        {
            enableButtonFalse();
            if (pictureBox1.Image != null)
            {
                pictureBox1.Image.Dispose();
                pictureBox1.Image = null;
            }
            if (pictureBox2.Image != null)
            {
                pictureBox2.Image.Dispose();
                pictureBox2.Image = null;
            }
            codeTextBox.Text = "";
        }

        /// <summary>
        /// 执行了之后按键可用
        /// </summary>
        public void afterAddPicturesEnableTrue()
        {
            addBtnTbtn.Enabled = true;
            delBtnTbtn.Enabled = true;
            previewTbtn.Enabled = true;
            factoryTbtn.Enabled = true;
        }
        /// <summary>
        /// 执行了之前按键不可用
        /// </summary>
        public void beforeAddPicturesEnableFalse()
        {
            addBtnTbtn.Enabled = false;
            delBtnTbtn.Enabled = false;
            previewTbtn.Enabled = false;
            factoryTbtn.Enabled = false;
        }


        /// <summary>
        /// Plain decimal with no padding. For example, 7 gives "7", so picture files are named
        /// 7.jpg.
        /// </summary>
        public string getNumberString(int number)
        {
            return number + "";
        }

        //程序启动时准备
        private void Form1_Load(object sender, EventArgs e)
        {
            initPorts();
            initTimer();
            downLoadCompleted += new downLoadHandle(downLoadNext);
        }

        /// <summary>
        /// FileMode.Create truncates the file, and one line is written per panel child in display
        /// order. For example, labels 2, 0, 1 give the lines "2", "0", "1", which SortFileNames
        /// turns into pic/2.jpg and so on.
        /// </summary>
        public void storePicSortFile()
        {
            if (projectPath == null)
                return;
            string fileName = projectPath + "/sort.txt";
            try
            {
                FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs);
                List<string> ss = getPicSortName();
                for (int i = 0; i < ss.Count; i++)
                    sw.WriteLine(ss[i]);
                sw.Close();
                fs.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }


        /// <summary>
        /// Names of picPanel's children in display order. These are the picture numbers.
        /// </summary>
        public List<string> getPicSortName()
        {
            List<string> sl = new List<string>();
            for (int i = 0; i < picPanel.Controls.Count; i++)
                sl.Add(picPanel.Controls[i].Name);
            return sl;
        }

        /// <summary>
        /// 下载到屏幕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void factoryTbtn_Click(object sender, EventArgs e)
        {
            try
            {
                binForm sf = new binForm();
                var dr = sf.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    try
                    {
                        storePicSortFile();
                    }
                    catch (Exception ee)
                    {
                        Console.WriteLine(ee.Message);
                    }
                    SceneStore.updateXML(getPicSortName(), projectPath + @"/.stproject");
                    SceneStore.setBin(projectPath + @"/.stproject", projectPath, projectName);
                }
                if (dr == DialogResult.Yes)
                {
                    try
                    {
                        storePicSortFile();
                    }
                    catch (Exception ee)
                    {
                        Console.WriteLine(ee.Message);
                    }
                    SceneStore.updateXML(getPicSortName(), projectPath + @"/.stproject");
                    SceneStore.setBin(projectPath + @"/.stproject", projectPath, projectName);


                    if (!serialPort1.IsOpen)
                    {
                        MessageBox.Show("串口未打开！");
                        return;
                    }
                    if (isDownLoadPicture)
                    {
                        MessageBox.Show("正在下载图片，请稍后下载bin文件");
                        return;
                    }
                    byte[] data = SceneStore.getBin(projectName, projectPath);
                    if (data.Length == 0)
                        return;
                    isDownLoadBin = true;
                    // The bin is cut into the packets that DataReceived sends one per device
                    // reply, starting from index 0.
                    picDataMasses = SceneStore.getDownLoadBin(data);


                    // This command starts the exchange. The device's replies, handled in
                    // serialPort1_DataReceived, then pull packets from picDataMasses.
                    byte[] handShake = { 0xaa, 0xf2, 0xcc, 0x33, 0xc3, 0x3c };
                    sendCmd(handShake);
                    lastPoint = DateTime.Now;
                    timeoutTimer.Start();
                }
            }
            catch (Exception eee)
            {
                MessageBox.Show(eee.Message);
            }
        }

        /// <summary>
        /// The flag is set after the send, so the reply's bytes are read as terminal number and
        /// version.
        /// </summary>
        private void shakhandsButton_Click(object sender, EventArgs e)
        {//串口握手
            byte[] sendByte = { 0xaa, 0x00, 0xcc, 0x33, 0xc3, 0x3c };
            sendCmd(sendByte);
            handShaked = true;
        }

        /// <summary>
        /// Ticks every 100 ms once started by a download. It stays stopped otherwise.
        /// </summary>
        private void initTimer()
        {
            timeoutTimer = new System.Windows.Forms.Timer();
            timeoutTimer.Interval = 100;
            timeoutTimer.Tick += timeoutTimer_Tick;
        }

        /// <summary>
        /// Gives up when more than 20 000 ms have passed since lastPoint. Every received byte and
        /// every picture command pushes lastPoint forward.
        /// </summary>
        private void timeoutTimer_Tick(object sender, EventArgs e)
        {
            if (DateTime.Now.Subtract(lastPoint).TotalMilliseconds > 20 * 1000)//20秒内没操作就显示超时
            {
                timeoutTimer.Stop();
                // The transfer is given up, so a later picture or bin download can start.
                isDownLoadPicture = false;
                isDownLoadBin = false;
                try
                {
                    allPicThread.Abort();
                    picThread.Abort();
                }
                catch (Exception eee)
                {
                    Console.WriteLine(eee.Message);
                }
                MessageBox.Show("传输超时");
            }
        }

        /// <summary>
        /// Starts a picture download. It needs an open port, no bin transfer in progress and at
        /// least one picture. downLoadNext sends the first picture's command and sets allPictureNum
        /// before the two pollers start.
        /// </summary>
        private void picDownloadButton_Click(object sender, EventArgs e)
        {
            if (!serialPort1.IsOpen)
            {
                MessageBox.Show("串口未打开！");
                return;
            }
            if (isDownLoadBin)
            {
                MessageBox.Show("正在下载bin文件，请稍后下载图片");
                return;
            }
            var origPicNames = getDownLoadPictureName();
            if (origPicNames.Length == 0)
                return;
            downLoadNum = 0;//初始化下载进度
            isDownLoadPicture = true;
            downLoadNext(null, null);
            timeoutTimer.Start();
            newProgressThread();
            newProgressThread2();
        }

        /// <summary>
        /// 发数据
        /// </summary>
        /// <param name="byteToSend"></param>
        private bool sendCmd(byte[] byteToSend)
        {
            if (!serialPort1.IsOpen)
            {
                MessageBox.Show("端口未打开!");
            }

            try
            {
                serialPort1.Write(byteToSend, 0, byteToSend.Count());
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        /// <summary>
        /// Port name and baud rate come from the two combo boxes. With no port listed, or a baud
        /// that is not a number, the exception's message is shown. Both buffers are discarded even
        /// when the port was already open.
        /// </summary>
        private void portOpenButton_Click(object sender, EventArgs e)
        {
            try
            {
                serialPort1.PortName = portComboBox.SelectedItem.ToString();
                serialPort1.BaudRate = Convert.ToInt32(comboBox2.Text);
                if (!serialPort1.IsOpen)
                {

                    serialPort1.Open();

                    portOpenButton.BackColor = Color.Green;
                    portCloseButton.BackColor = Control.DefaultBackColor;
                    protStatusLabel.ForeColor = Color.Green;
                    portComboBox.Enabled = false;
                    comboBox2.Enabled = false;

                    protStatusLabel.Text = "开启";
                }
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void portCloseButton_Click(object sender, EventArgs e)
        {
            if (timeoutTimer.Enabled)
                timeoutTimer.Stop();
            try
            {
                if (serialPort1.IsOpen)
                {
                    serialPort1.Close();
                    portCloseButton.BackColor = Color.Red;
                    portOpenButton.BackColor = Control.DefaultBackColor;
                    protStatusLabel.ForeColor = Color.Red;
                    protStatusLabel.Text = "关闭";
                    portComboBox.Enabled = true;
                    comboBox2.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            sendi = 0;
        }
        /// <summary>
        /// 初始化端口号
        /// </summary>
        private void initPorts()
        {
            try
            {
                if (SerialPort.GetPortNames().Count() != 0)
                {
                    string[] ports = SerialPort.GetPortNames();
                    for (int i = 0; i < ports.Length; i++)
                    {
                        portComboBox.Items.Add(ports[i]);
                    }
                    portComboBox.SelectedIndex = 0;
                    comboBox2.SelectedIndex = 0;
                    serialPort1.ReceivedBytesThreshold = 1;//串口接收到消息时候引发事件，0，1
                    serialPort1.DataReceived += new SerialDataReceivedEventHandler(serialPort1_DataReceived);
                }
                else
                {
                    MessageBox.Show("没有发现可使用的串口设备");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 收到数据，交互
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int datain = 0;
            lastPoint = DateTime.Now;
            int bytes = serialPort1.BytesToRead;
            if (handShaked)
            {
                datain = (byte)serialPort1.ReadByte();
                handShaked = false;
                // The first byte is shown as two hex digits, so 10 appears as "0a". The next byte
                // read is shown in decimal as the version.
                MessageBox.Show("“握手成功，终端" + (Convert.ToString(datain, 16).Length == 1 ? "0" + Convert.ToString(datain, 16) : Convert.ToString(datain, 16)) + ",版本" + Convert.ToString(serialPort1.ReadByte()));
            }
            else
            {
                for (int i = 0; i <= bytes - 1; i++)
                {
                    datain = serialPort1.ReadByte();
                }
                if (datain == 127)
                {
                    canSendMasses = true;
                    sendCmd(picDataMasses[0]);
                    sendi = 1;
                }
                if (canSendMasses)
                {
                    if (datain == 1)
                    {
                        if (sendi < picDataMasses.Count)
                        {
                            sendCmd(picDataMasses[sendi]);
                            sendi++;
                            if (sendi == picDataMasses.Count)
                            {
                                if (isDownLoadPicture)
                                {
                                    downLoadNum++;
                                    // Overall percentage of finished pictures. For example, 2 of 5
                                    // gives 40.
                                    progressBalValue = 100 * downLoadNum / allPictureNum;
                                }
                                canSendMasses = false;
                                // The port thread waits one second before completion is signalled.
                                Thread.Sleep(1000);
                                sendi = 0;
                                // This raises downLoadCompleted, which calls downLoadNext. That
                                // starts the next picture, ends the picture run, or reports the
                                // bin file as done.
                                onDownLoadCompleted();
                            }
                        }
                    }
                    if (datain == 255)
                    {
                        MessageBox.Show("下位机出错！");
                        return;
                    }
                }
                if (datain == 0)
                {
                    MessageBox.Show("信息错误");
                }
            }
        }

        #region 开启发送数据子线程

        private delegate void SetPos(int ipos);

        /// <summary>
        /// Invoke runs the update on the UI thread and waits for it. A value the bar does not
        /// accept throws, and the polling loop then ends.
        /// </summary>
        private void setProgress(int ipos)
        {
            if (this.InvokeRequired)
            {
                SetPos setpos = new SetPos(setProgress);
                Invoke(setpos, new object[] { ipos });
            }
            else
            {
                progressBar1.Value = ipos;
            }
        }
        private delegate void SetPos2(int ipos);

        private void setProgress2(int ipos)
        {
            if (this.InvokeRequired)
            {
                SetPos2 setpos = new SetPos2(setProgress2);
                Invoke(setpos, new object[] { ipos });
            }
            else
            {
                progressBar2.Value = ipos;
            }
        }
        /// <summary>
        /// 开启进度条子线程
        /// </summary>
        public void newProgressThread()
        {
            // A download started again replaces the endless thread of the earlier one.
            if (picThread != null)
                picThread.Abort();
            picThread = new Thread(pollProgress);
            picThread.Start();
        }
        public void newProgressThread2()
        {
            if (allPicThread != null)
                allPicThread.Abort();
            allPicThread = new Thread(pollProgress2);
            allPicThread.Start();
        }

        #region 

        /// <summary>
        /// downLoadCompleted is raised after the last packet of a picture or bin. Form1_Load routes
        /// it to downLoadNext.
        /// </summary>
        public delegate void downLoadHandle(object sender, EventArgs e);

        // The event member
        public event downLoadHandle downLoadCompleted;

        #endregion

        // The method which fires the Event. The serial port calls it on its own thread, and the
        // handlers change controls, so they run on the UI thread.
        private void onDownLoadCompleted()
        {
            if (downLoadCompleted != null)
                BeginInvoke(downLoadCompleted, this, new EventArgs());
        }
        /// <summary>
        /// Every 100 ms the single-picture bar is set to 100 * sendi / packet count. For example,
        /// 30 of 120 gives 25. Any exception, such as an empty packet list, ends the thread.
        /// </summary>
        public void pollProgress()
        {
            while (true)
            {
                try
                {
                    Thread.Sleep(100);
                    setProgress(100 * sendi / picDataMasses.Count);
                }
                catch (Exception ee)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Adds the current picture's share to the finished part, using integer division. For
        /// example, with 5 pictures, 2 done (40) and 60 of 120 packets sent: 100 * 60 / 120 / 5 =
        /// 10, so the bar shows 50.
        /// </summary>
        public void pollProgress2()
        {
            while (true)
            {
                try
                {
                    Thread.Sleep(100);
                    int value = 0;
                    if (sendi != picDataMasses.Count)
                        value = 100 * sendi / picDataMasses.Count / allPictureNum + progressBalValue;
                    else value = progressBalValue;
                    setProgress2(value);
                }
                catch (Exception ee)
                {
                    return;
                }
            }
        }

        #endregion

        /// <summary>
        /// Picture numbers in display order. The download sends them in this order.
        /// </summary>
        public string[] getDownLoadPictureName()
        {
            string[] names = new string[picPanel.Controls.Count];
            for (int i = 0; i < picPanel.Controls.Count; i++)
                names[i] = picPanel.Controls[i].Name;
            return names;
        }

        /// <summary>
        /// 点击两次下载按钮都只下载当前界面pl
        /// </summary>
        public void downLoadNext(object sender, EventArgs e)
        {
            if (isDownLoadPicture)
            {
                string[] origPicsNames = getDownLoadPictureName();
                //编号数组，num组下来的数组
                short[] picNumbers = PicFactory.getDownLoadPictureNum(origPicsNames);//你导完之后按下载的逐次给图片编号
                // The length of the number list is the total used for the progress and for the end
                // test.
                allPictureNum = picNumbers.Length;
                if (downLoadNum >= allPictureNum)
                {
                    progressBar1.Value=0;
                    progressBar2.Value = 0;
                    labelpicNum.Text = "";
                    progressLabel.Text = "";
                    try
                    {
                        allPicThread.Abort();
                    }
                    catch (Exception eee)
                    {
                        Console.WriteLine(eee.Message);
                    }
                    try
                    {
                        picThread.Abort();
                    }
                    catch (Exception eee)
                    {
                        Console.WriteLine(eee.Message);
                    }
                    timeoutTimer.Stop();
                    MessageBox.Show("所有图片下载完成");
                    picDownloadButton.Enabled = true;

                    isDownLoadPicture = false;
                    progressBalValue = 0;
                    return;
                }
                // The picture number is sent as a single byte in the command, so only 0 to 255
                // fit. A number out of range is skipped by advancing downLoadNum without sending,
                // and the next picture, or the end of the run, follows at once.
                if (picNumbers[downLoadNum] < 0 || picNumbers[downLoadNum] > 255)//这里估计图片数量是限制255吧
                {
                    MessageBox.Show("编号不在规定范围内");
                    downLoadNum++;
                    downLoadNext(sender, e);
                    return;
                }


                Bitmap bs = new Bitmap(projectPath + @"/pic/" + origPicsNames[downLoadNum] + ".jpg");
                Bitmap destination = new Bitmap(bs);
                bs.Dispose();
                bs = null;
                // The picture is converted by makeRgb565 and cut into packets that replace
                // picDataMasses for this picture.
                var data = PicFactory.makeRgb565(destination);
                picDataMasses = PicFactory.downloadPicureData(data);//包含了帧头数据字段
                lastPoint = DateTime.Now;
                byte[] handShake = { 0xaa, 0xf7, 0x00, 0xcc, 0x33, 0xc3, 0x3c };
                //当前下载的图片编号
                handShake[2] = (byte)picNumbers[downLoadNum];
                sendCmd(handShake);
                labelpicNum.Text = "图片编号：" + picNumbers[downLoadNum];
                // Shows the position, for example "1/5" for the first of five pictures.
                progressLabel.Text = (downLoadNum + 1) + "/" + picNumbers.Length;
            }
            // A completion while a bin is being sent ends that transfer.
            if (isDownLoadBin)
            {
                timeoutTimer.Stop();
                MessageBox.Show("bin文件下载完成");
                isDownLoadBin = false;
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The panel order is saved on close. An error in saving or in stopping the threads
                // is ignored, and the application still exits.
                storePicSortFile();
                allPicThread.Abort();
                picThread.Abort();
            }
            catch (Exception ee)
            {

            }
            // Application.Exit closes this form again; Mono, unlike .NET, does not guard against
            // that and would recurse until the stack overflows.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void settingBtn_Click(object sender, EventArgs e)
        {
            TerminalSettingForm tsf = new TerminalSettingForm();
            DialogResult dr=tsf.ShowDialog();
            if (dr == DialogResult.Yes)
            {
                sendCmd(tsf.settingBytes);
            }
        }

        private void portComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

    }
}
