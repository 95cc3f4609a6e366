namespace SerialTouch1
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.resolutionTbtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.newProjTbtn = new System.Windows.Forms.ToolStripButton();
            this.openProjTbtn = new System.Windows.Forms.ToolStripButton();
            this.saveProjTbtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.previewTbtn = new System.Windows.Forms.ToolStripButton();
            this.factoryTbtn = new System.Windows.Forms.ToolStripButton();
            this.picDownloadButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.settingBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.addPicTbtn = new System.Windows.Forms.ToolStripButton();
            this.delPicTbtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.addBtnTbtn = new System.Windows.Forms.ToolStripButton();
            this.delBtnTbtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer2 = new System.Windows.Forms.ToolStripContainer();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.mainPictureBox = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.picNum = new System.Windows.Forms.Label();
            this.fenBianLvLable = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.deleteButton3 = new System.Windows.Forms.Button();
            this.deleteButton2 = new System.Windows.Forms.Button();
            this.deleteButton1 = new System.Windows.Forms.Button();
            this.codeButton = new System.Windows.Forms.Button();
            this.selectButton2 = new System.Windows.Forms.Button();
            this.selectButton1 = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.codeTextBox = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.progressLabel = new System.Windows.Forms.Label();
            this.labelpicNum = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.shakhandsButton = new System.Windows.Forms.Button();
            this.portCloseButton = new System.Windows.Forms.Button();
            this.portOpenButton = new System.Windows.Forms.Button();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.portComboBox = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.protStatusLabel = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.picPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.openPicFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolStripContainer2.ContentPanel.SuspendLayout();
            this.toolStripContainer2.SuspendLayout();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainPictureBox)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // BottomToolStripPanel
            // 
            this.BottomToolStripPanel.Location = new System.Drawing.Point(0, -1);
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.BottomToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // TopToolStripPanel
            // 
            this.TopToolStripPanel.Location = new System.Drawing.Point(0, -1);
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.TopToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // RightToolStripPanel
            // 
            this.RightToolStripPanel.Location = new System.Drawing.Point(0, -1);
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.RightToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftToolStripPanel
            // 
            this.LeftToolStripPanel.Location = new System.Drawing.Point(0, -1);
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.LeftToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // ContentPanel
            // 
            this.ContentPanel.Size = new System.Drawing.Size(150, 175);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator4,
            this.resolutionTbtn,
            this.toolStripSeparator2,
            this.newProjTbtn,
            this.openProjTbtn,
            this.saveProjTbtn,
            this.toolStripSeparator1,
            this.previewTbtn,
            this.factoryTbtn,
            this.picDownloadButton,
            this.toolStripSeparator5,
            this.settingBtn});
            this.toolStrip1.Location = new System.Drawing.Point(1, 1);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(998, 63);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLabel1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel1.Image")));
            this.toolStripLabel1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(60, 60);
            this.toolStripLabel1.Text = "toolStripLabel1";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 63);
            // 
            // resolutionTbtn
            // 
            this.resolutionTbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.resolutionTbtn.Image = ((System.Drawing.Image)(resources.GetObject("resolutionTbtn.Image")));
            this.resolutionTbtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.resolutionTbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.resolutionTbtn.Margin = new System.Windows.Forms.Padding(0);
            this.resolutionTbtn.Name = "resolutionTbtn";
            this.resolutionTbtn.Size = new System.Drawing.Size(65, 63);
            this.resolutionTbtn.Text = "设置分辨率";
            this.resolutionTbtn.Click += new System.EventHandler(this.resolutionTbtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 63);
            // 
            // newProjTbtn
            // 
            this.newProjTbtn.AutoSize = false;
            this.newProjTbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newProjTbtn.Image = ((System.Drawing.Image)(resources.GetObject("newProjTbtn.Image")));
            this.newProjTbtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.newProjTbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newProjTbtn.Name = "newProjTbtn";
            this.newProjTbtn.Size = new System.Drawing.Size(70, 70);
            this.newProjTbtn.Text = "新建工程";
            this.newProjTbtn.Click += new System.EventHandler(this.newProjTbtn_Click);
            // 
            // openProjTbtn
            // 
            this.openProjTbtn.AutoSize = false;
            this.openProjTbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openProjTbtn.Image = ((System.Drawing.Image)(resources.GetObject("openProjTbtn.Image")));
            this.openProjTbtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openProjTbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openProjTbtn.Name = "openProjTbtn";
            this.openProjTbtn.Size = new System.Drawing.Size(70, 70);
            this.openProjTbtn.Text = "打开工程";
            this.openProjTbtn.Click += new System.EventHandler(this.openProjTbtn_Click);
            // 
            // saveProjTbtn
            // 
            this.saveProjTbtn.AutoSize = false;
            this.saveProjTbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveProjTbtn.Image = ((System.Drawing.Image)(resources.GetObject("saveProjTbtn.Image")));
            this.saveProjTbtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.saveProjTbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveProjTbtn.Name = "saveProjTbtn";
            this.saveProjTbtn.Size = new System.Drawing.Size(70, 70);
            this.saveProjTbtn.Text = "保存工程";
            this.saveProjTbtn.Click += new System.EventHandler(this.saveProjTbtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 63);
            // 
            // previewTbtn
            // 
            this.previewTbtn.AutoSize = false;
            this.previewTbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewTbtn.Image = ((System.Drawing.Image)(resources.GetObject("previewTbtn.Image")));
            this.previewTbtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.previewTbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewTbtn.Name = "previewTbtn";
            this.previewTbtn.Size = new System.Drawing.Size(70, 70);
            this.previewTbtn.Text = "预览";
            this.previewTbtn.Click += new System.EventHandler(this.previewTbtn_Click);
            // 
            // factoryTbtn
            // 
            this.factoryTbtn.AutoSize = false;
            this.factoryTbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.factoryTbtn.Image = ((System.Drawing.Image)(resources.GetObject("factoryTbtn.Image")));
            this.factoryTbtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.factoryTbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.factoryTbtn.Name = "factoryTbtn";
            this.factoryTbtn.Size = new System.Drawing.Size(70, 70);
            this.factoryTbtn.Text = "生成";
            this.factoryTbtn.Click += new System.EventHandler(this.factoryTbtn_Click);
            // 
            // picDownloadButton
            // 
            this.picDownloadButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.picDownloadButton.Image = ((System.Drawing.Image)(resources.GetObject("picDownloadButton.Image")));
            this.picDownloadButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.picDownloadButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.picDownloadButton.Margin = new System.Windows.Forms.Padding(0);
            this.picDownloadButton.Name = "picDownloadButton";
            this.picDownloadButton.Size = new System.Drawing.Size(76, 63);
            this.picDownloadButton.Text = "图片下载";
            this.picDownloadButton.Click += new System.EventHandler(this.picDownloadButton_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 63);
            // 
            // settingBtn
            // 
            this.settingBtn.AutoSize = false;
            this.settingBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.settingBtn.Image = ((System.Drawing.Image)(resources.GetObject("settingBtn.Image")));
            this.settingBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.settingBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.settingBtn.Margin = new System.Windows.Forms.Padding(0);
            this.settingBtn.MergeIndex = 0;
            this.settingBtn.Name = "settingBtn";
            this.settingBtn.Size = new System.Drawing.Size(76, 63);
            this.settingBtn.ToolTipText = "终端设置";
            this.settingBtn.Click += new System.EventHandler(this.settingBtn_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addPicTbtn,
            this.delPicTbtn,
            this.toolStripSeparator3,
            this.addBtnTbtn,
            this.delBtnTbtn});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(76, 418);
            this.toolStrip2.TabIndex = 3;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // addPicTbtn
            // 
            this.addPicTbtn.AutoSize = false;
            this.addPicTbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addPicTbtn.Image = ((System.Drawing.Image)(resources.GetObject("addPicTbtn.Image")));
            this.addPicTbtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addPicTbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addPicTbtn.Margin = new System.Windows.Forms.Padding(0);
            this.addPicTbtn.Name = "addPicTbtn";
            this.addPicTbtn.Size = new System.Drawing.Size(74, 74);
            this.addPicTbtn.Text = "添加图片";
            this.addPicTbtn.Click += new System.EventHandler(this.addPicTbtn_Click);
            // 
            // delPicTbtn
            // 
            this.delPicTbtn.AutoSize = false;
            this.delPicTbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.delPicTbtn.Image = ((System.Drawing.Image)(resources.GetObject("delPicTbtn.Image")));
            this.delPicTbtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.delPicTbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.delPicTbtn.Name = "delPicTbtn";
            this.delPicTbtn.Size = new System.Drawing.Size(74, 74);
            this.delPicTbtn.Text = "删除图片";
            this.delPicTbtn.Click += new System.EventHandler(this.delPicTbtn_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(74, 6);
            // 
            // addBtnTbtn
            // 
            this.addBtnTbtn.AutoSize = false;
            this.addBtnTbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addBtnTbtn.Image = ((System.Drawing.Image)(resources.GetObject("addBtnTbtn.Image")));
            this.addBtnTbtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addBtnTbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addBtnTbtn.Name = "addBtnTbtn";
            this.addBtnTbtn.Size = new System.Drawing.Size(74, 74);
            this.addBtnTbtn.Text = "添加按钮";
            this.addBtnTbtn.Click += new System.EventHandler(this.addBtnTbtn_Click);
            // 
            // delBtnTbtn
            // 
            this.delBtnTbtn.AutoSize = false;
            this.delBtnTbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.delBtnTbtn.Image = ((System.Drawing.Image)(resources.GetObject("delBtnTbtn.Image")));
            this.delBtnTbtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.delBtnTbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.delBtnTbtn.Name = "delBtnTbtn";
            this.delBtnTbtn.Size = new System.Drawing.Size(74, 74);
            this.delBtnTbtn.Text = "删除按钮";
            this.delBtnTbtn.Click += new System.EventHandler(this.delBtnTbtn_Click);
            // 
            // toolStripContainer2
            // 
            // 
            // toolStripContainer2.ContentPanel
            // 
            this.toolStripContainer2.ContentPanel.Controls.Add(this.toolStrip2);
            this.toolStripContainer2.ContentPanel.Size = new System.Drawing.Size(76, 418);
            this.toolStripContainer2.Location = new System.Drawing.Point(1, 64);
            this.toolStripContainer2.Name = "toolStripContainer2";
            this.toolStripContainer2.Size = new System.Drawing.Size(76, 443);
            this.toolStripContainer2.TabIndex = 4;
            this.toolStripContainer2.Text = "toolStripContainer2";
            // 
            // mainPanel
            // 
            this.mainPanel.AutoScroll = true;
            this.mainPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.mainPanel.Controls.Add(this.mainPictureBox);
            this.mainPanel.Location = new System.Drawing.Point(81, 67);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(675, 439);
            this.mainPanel.TabIndex = 6;
            // 
            // mainPictureBox
            // 
            this.mainPictureBox.Location = new System.Drawing.Point(0, 0);
            this.mainPictureBox.Name = "mainPictureBox";
            this.mainPictureBox.Size = new System.Drawing.Size(675, 439);
            this.mainPictureBox.TabIndex = 0;
            this.mainPictureBox.TabStop = false;
            this.mainPictureBox.Click += new System.EventHandler(this.mainPictureBox_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel2.Controls.Add(this.picNum);
            this.panel2.Controls.Add(this.fenBianLvLable);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Location = new System.Drawing.Point(1, 508);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(109, 100);
            this.panel2.TabIndex = 7;
            // 
            // picNum
            // 
            this.picNum.AutoSize = true;
            this.picNum.Location = new System.Drawing.Point(29, 79);
            this.picNum.Name = "picNum";
            this.picNum.Size = new System.Drawing.Size(0, 12);
            this.picNum.TabIndex = 2;
            // 
            // fenBianLvLable
            // 
            this.fenBianLvLable.AutoSize = true;
            this.fenBianLvLable.Location = new System.Drawing.Point(40, 44);
            this.fenBianLvLable.Name = "fenBianLvLable";
            this.fenBianLvLable.Size = new System.Drawing.Size(11, 12);
            this.fenBianLvLable.TabIndex = 1;
            this.fenBianLvLable.Text = " ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "编号：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "分辨率：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "信息：";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.deleteButton3);
            this.panel3.Controls.Add(this.deleteButton2);
            this.panel3.Controls.Add(this.deleteButton1);
            this.panel3.Controls.Add(this.codeButton);
            this.panel3.Controls.Add(this.selectButton2);
            this.panel3.Controls.Add(this.selectButton1);
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.textBox4);
            this.panel3.Controls.Add(this.textBox2);
            this.panel3.Controls.Add(this.codeTextBox);
            this.panel3.Controls.Add(this.textBox3);
            this.panel3.Controls.Add(this.textBox1);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Location = new System.Drawing.Point(113, 508);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(886, 100);
            this.panel3.TabIndex = 8;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(713, 3);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 5;
            this.label13.Text = "代码：";
            // 
            // deleteButton3
            // 
            this.deleteButton3.Location = new System.Drawing.Point(822, 68);
            this.deleteButton3.Name = "deleteButton3";
            this.deleteButton3.Size = new System.Drawing.Size(50, 23);
            this.deleteButton3.TabIndex = 4;
            this.deleteButton3.Text = "删除";
            this.deleteButton3.UseVisualStyleBackColor = true;
            this.deleteButton3.Click += new System.EventHandler(this.deleteButton3_Click);
            // 
            // deleteButton2
            // 
            this.deleteButton2.Location = new System.Drawing.Point(637, 68);
            this.deleteButton2.Name = "deleteButton2";
            this.deleteButton2.Size = new System.Drawing.Size(50, 23);
            this.deleteButton2.TabIndex = 4;
            this.deleteButton2.Text = "删除";
            this.deleteButton2.UseVisualStyleBackColor = true;
            this.deleteButton2.Click += new System.EventHandler(this.deleteButton2_Click);
            // 
            // deleteButton1
            // 
            this.deleteButton1.Location = new System.Drawing.Point(381, 68);
            this.deleteButton1.Name = "deleteButton1";
            this.deleteButton1.Size = new System.Drawing.Size(50, 23);
            this.deleteButton1.TabIndex = 4;
            this.deleteButton1.Text = "删除";
            this.deleteButton1.UseVisualStyleBackColor = true;
            this.deleteButton1.Click += new System.EventHandler(this.deleteButton1_Click);
            // 
            // codeButton
            // 
            this.codeButton.Location = new System.Drawing.Point(822, 39);
            this.codeButton.Name = "codeButton";
            this.codeButton.Size = new System.Drawing.Size(50, 23);
            this.codeButton.TabIndex = 4;
            this.codeButton.Text = "指定";
            this.codeButton.UseVisualStyleBackColor = true;
            this.codeButton.Click += new System.EventHandler(this.codeButton_Click);
            // 
            // selectButton2
            // 
            this.selectButton2.Location = new System.Drawing.Point(637, 39);
            this.selectButton2.Name = "selectButton2";
            this.selectButton2.Size = new System.Drawing.Size(50, 23);
            this.selectButton2.TabIndex = 4;
            this.selectButton2.Text = "指定";
            this.selectButton2.UseVisualStyleBackColor = true;
            this.selectButton2.Click += new System.EventHandler(this.selectButton2_Click);
            // 
            // selectButton1
            // 
            this.selectButton1.Location = new System.Drawing.Point(381, 39);
            this.selectButton1.Name = "selectButton1";
            this.selectButton1.Size = new System.Drawing.Size(50, 23);
            this.selectButton1.TabIndex = 4;
            this.selectButton1.Text = "指定";
            this.selectButton1.UseVisualStyleBackColor = true;
            this.selectButton1.Click += new System.EventHandler(this.selectButton1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Location = new System.Drawing.Point(518, 2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(113, 94);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(262, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(113, 94);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.SystemColors.Control;
            this.textBox4.Location = new System.Drawing.Point(110, 26);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(49, 21);
            this.textBox4.TabIndex = 2;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.Control;
            this.textBox2.Location = new System.Drawing.Point(110, 63);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(49, 21);
            this.textBox2.TabIndex = 2;
            // 
            // codeTextBox
            // 
            this.codeTextBox.Location = new System.Drawing.Point(754, 11);
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.Size = new System.Drawing.Size(118, 21);
            this.codeTextBox.TabIndex = 2;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.SystemColors.Control;
            this.textBox3.Location = new System.Drawing.Point(53, 63);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(49, 21);
            this.textBox3.TabIndex = 2;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.Location = new System.Drawing.Point(53, 26);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(49, 21);
            this.textBox1.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(108, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(11, 12);
            this.label10.TabIndex = 1;
            this.label10.Text = "H";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(51, 50);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(11, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "W";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(108, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(11, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "Y";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(51, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "X";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(461, 3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "动画效果：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "大小：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(213, 3);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "切换到：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "位置：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "按钮：";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.progressLabel);
            this.panel4.Controls.Add(this.labelpicNum);
            this.panel4.Controls.Add(this.label17);
            this.panel4.Controls.Add(this.progressBar2);
            this.panel4.Controls.Add(this.progressBar1);
            this.panel4.Controls.Add(this.shakhandsButton);
            this.panel4.Controls.Add(this.portCloseButton);
            this.panel4.Controls.Add(this.portOpenButton);
            this.panel4.Controls.Add(this.comboBox2);
            this.panel4.Controls.Add(this.portComboBox);
            this.panel4.Controls.Add(this.label15);
            this.panel4.Controls.Add(this.protStatusLabel);
            this.panel4.Controls.Add(this.label16);
            this.panel4.Controls.Add(this.label18);
            this.panel4.Controls.Add(this.label14);
            this.panel4.Location = new System.Drawing.Point(1, 614);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(998, 52);
            this.panel4.TabIndex = 9;
            // 
            // progressLabel
            // 
            this.progressLabel.AutoSize = true;
            this.progressLabel.Location = new System.Drawing.Point(910, 30);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(83, 12);
            this.progressLabel.TabIndex = 7;
            this.progressLabel.Text = "progressLabel";
            // 
            // labelpicNum
            // 
            this.labelpicNum.AutoSize = true;
            this.labelpicNum.Location = new System.Drawing.Point(910, 7);
            this.labelpicNum.Name = "labelpicNum";
            this.labelpicNum.Size = new System.Drawing.Size(65, 12);
            this.labelpicNum.TabIndex = 6;
            this.labelpicNum.Text = "图片编号：";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(615, 30);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 5;
            this.label17.Text = "总进度：";
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(686, 30);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(205, 15);
            this.progressBar2.TabIndex = 4;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(686, 4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(205, 15);
            this.progressBar1.TabIndex = 3;
            // 
            // shakhandsButton
            // 
            this.shakhandsButton.Location = new System.Drawing.Point(416, 1);
            this.shakhandsButton.Name = "shakhandsButton";
            this.shakhandsButton.Size = new System.Drawing.Size(58, 23);
            this.shakhandsButton.TabIndex = 2;
            this.shakhandsButton.Text = "握手";
            this.shakhandsButton.UseVisualStyleBackColor = true;
            this.shakhandsButton.Click += new System.EventHandler(this.shakhandsButton_Click);
            // 
            // portCloseButton
            // 
            this.portCloseButton.Location = new System.Drawing.Point(348, 1);
            this.portCloseButton.Name = "portCloseButton";
            this.portCloseButton.Size = new System.Drawing.Size(58, 23);
            this.portCloseButton.TabIndex = 2;
            this.portCloseButton.Text = "关闭";
            this.portCloseButton.UseVisualStyleBackColor = true;
            this.portCloseButton.Click += new System.EventHandler(this.portCloseButton_Click);
            // 
            // portOpenButton
            // 
            this.portOpenButton.Location = new System.Drawing.Point(281, 1);
            this.portOpenButton.Name = "portOpenButton";
            this.portOpenButton.Size = new System.Drawing.Size(58, 23);
            this.portOpenButton.TabIndex = 2;
            this.portOpenButton.Text = "打开";
            this.portOpenButton.UseVisualStyleBackColor = true;
            this.portOpenButton.Click += new System.EventHandler(this.portOpenButton_Click);
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200",
            "230400",
            "921600"});
            this.comboBox2.Location = new System.Drawing.Point(196, 2);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(68, 20);
            this.comboBox2.TabIndex = 1;
            // 
            // portComboBox
            // 
            this.portComboBox.FormattingEnabled = true;
            this.portComboBox.Location = new System.Drawing.Point(59, 2);
            this.portComboBox.Name = "portComboBox";
            this.portComboBox.Size = new System.Drawing.Size(68, 20);
            this.portComboBox.TabIndex = 1;
            this.portComboBox.SelectedIndexChanged += new System.EventHandler(this.portComboBox_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(145, 10);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "波特率：";
            // 
            // protStatusLabel
            // 
            this.protStatusLabel.AutoSize = true;
            this.protStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.protStatusLabel.Location = new System.Drawing.Point(101, 33);
            this.protStatusLabel.Name = "protStatusLabel";
            this.protStatusLabel.Size = new System.Drawing.Size(29, 12);
            this.protStatusLabel.TabIndex = 0;
            this.protStatusLabel.Text = "关闭";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(11, 34);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 12);
            this.label16.TabIndex = 0;
            this.label16.Text = "端口状态：";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(615, 6);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "单张进度：";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(11, 10);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "端口号：";
            // 
            // picPanel
            // 
            this.picPanel.AllowDrop = true;
            this.picPanel.AutoScroll = true;
            this.picPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.picPanel.BackColor = System.Drawing.Color.White;
            this.picPanel.Location = new System.Drawing.Point(762, 67);
            this.picPanel.Name = "picPanel";
            this.picPanel.Size = new System.Drawing.Size(237, 439);
            this.picPanel.TabIndex = 10;
            // 
            // openPicFileDialog
            // 
            this.openPicFileDialog.Filter = "Image   Files(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF|All   files   (*.*)|*.*";
            this.openPicFileDialog.Multiselect = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "SerialTouch 工程|*.STPROJECT|All   files   (*.*)|*.*";
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(1008, 682);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.picPanel);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.toolStripContainer2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStripContainer2.ContentPanel.ResumeLayout(false);
            this.toolStripContainer2.ResumeLayout(false);
            this.toolStripContainer2.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainPictureBox)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton addPicTbtn;
        private System.Windows.Forms.ToolStripButton delPicTbtn;
        private System.Windows.Forms.ToolStripButton addBtnTbtn;
        private System.Windows.Forms.ToolStripButton delBtnTbtn;
        private System.Windows.Forms.ToolStripContainer toolStripContainer2;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button deleteButton3;
        private System.Windows.Forms.Button deleteButton2;
        private System.Windows.Forms.Button deleteButton1;
        private System.Windows.Forms.Button codeButton;
        private System.Windows.Forms.Button selectButton2;
        private System.Windows.Forms.Button selectButton1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox codeTextBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button portCloseButton;
        private System.Windows.Forms.Button portOpenButton;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox portComboBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button shakhandsButton;
        private System.Windows.Forms.Label protStatusLabel;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton newProjTbtn;
        private System.Windows.Forms.ToolStripButton openProjTbtn;
        private System.Windows.Forms.ToolStripButton saveProjTbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton previewTbtn;
        private System.Windows.Forms.ToolStripButton factoryTbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton resolutionTbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton picDownloadButton;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.FlowLayoutPanel picPanel;
        private System.Windows.Forms.OpenFileDialog openPicFileDialog;
        private System.Windows.Forms.PictureBox mainPictureBox;
        private System.Windows.Forms.ToolStripPanel BottomToolStripPanel;
        private System.Windows.Forms.ToolStripPanel TopToolStripPanel;
        private System.Windows.Forms.ToolStripPanel RightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel LeftToolStripPanel;
        private System.Windows.Forms.ToolStripContentPanel ContentPanel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label fenBianLvLable;
        private System.Windows.Forms.Label picNum;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Label labelpicNum;
        private System.Windows.Forms.Label progressLabel;
        private System.Windows.Forms.ToolStripButton settingBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    }
}
