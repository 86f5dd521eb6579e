namespace 停车设备人机界面设置软件
{
    partial class 人机界面参数设置
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(人机界面参数设置));
            this.数据表格 = new System.Windows.Forms.DataGridView();
            this.打开文件 = new System.Windows.Forms.Button();
            this.串口列表 = new System.Windows.Forms.ComboBox();
            this.故障代码烧写 = new System.Windows.Forms.Button();
            this.故障信息烧写进度 = new System.Windows.Forms.ProgressBar();
            this.串口组件 = new System.IO.Ports.SerialPort(this.components);
            this.数据传输 = new System.ComponentModel.BackgroundWorker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.故障字符数量 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.故障代码读取 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.故障信息导出 = new System.Windows.Forms.Button();
            this.选项卡 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.标题图片 = new System.Windows.Forms.PictureBox();
            this.写入标题 = new System.Windows.Forms.Button();
            this.载入图片 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.基本信息烧写进度 = new System.Windows.Forms.ProgressBar();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.卡号写入 = new System.Windows.Forms.Button();
            this.卡号读取 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.人机界面背光时间 = new System.Windows.Forms.NumericUpDown();
            this.lable112 = new System.Windows.Forms.Label();
            this.人机界面参数数量 = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.人机界面液晶对比度 = new System.Windows.Forms.NumericUpDown();
            this.人机界面通讯间隔 = new System.Windows.Forms.NumericUpDown();
            this.人机界面通讯基地址 = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.基本信息端口 = new System.Windows.Forms.ComboBox();
            this.基本参数设置 = new System.Windows.Forms.Button();
            this.基本参数读取 = new System.Windows.Forms.Button();
            this.人机界面波特率 = new System.Windows.Forms.ComboBox();
            this.波特率lab = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.人机界面通讯协议 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.人机界面运行模式 = new System.Windows.Forms.ComboBox();
            this.人机界面按键设置 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.参数信息设置 = new System.Windows.Forms.TabPage();
            this.参数信息烧写进度 = new System.Windows.Forms.ProgressBar();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.参数信息表格 = new System.Windows.Forms.DataGridView();
            this.label14 = new System.Windows.Forms.Label();
            this.参数信息导出 = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.打开参数信息文件 = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.参数信息端口 = new System.Windows.Forms.ComboBox();
            this.参数代码读取 = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.参数代码烧写 = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label47 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.串口组件1 = new System.IO.Ports.SerialPort(this.components);
            this.数据传输1 = new System.ComponentModel.BackgroundWorker();
            this.串口组件2 = new System.IO.Ports.SerialPort(this.components);
            this.数据传输2 = new System.ComponentModel.BackgroundWorker();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.数据表格)).BeginInit();
            this.选项卡.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.人机界面背光时间)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.人机界面参数数量)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.人机界面液晶对比度)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.人机界面通讯间隔)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.人机界面通讯基地址)).BeginInit();
            this.参数信息设置.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.参数信息表格)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.标题图片)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // 数据表格
            // 
            this.数据表格.AllowUserToAddRows = false;
            this.数据表格.AllowUserToDeleteRows = false;
            this.数据表格.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.数据表格.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.数据表格.Location = new System.Drawing.Point(345, 6);
            this.数据表格.Name = "数据表格";
            this.数据表格.ReadOnly = true;
            this.数据表格.RowTemplate.Height = 23;
            this.数据表格.Size = new System.Drawing.Size(319, 441);
            this.数据表格.TabIndex = 0;
            // 
            // 打开文件
            // 
            this.打开文件.Location = new System.Drawing.Point(122, 115);
            this.打开文件.Name = "打开文件";
            this.打开文件.Size = new System.Drawing.Size(121, 23);
            this.打开文件.TabIndex = 1;
            this.打开文件.Text = "打开故障信息表";
            this.打开文件.UseVisualStyleBackColor = true;
            this.打开文件.Click += new System.EventHandler(this.打开文件_Click);
            // 
            // 串口列表
            // 
            this.串口列表.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.串口列表.FormattingEnabled = true;
            this.串口列表.Location = new System.Drawing.Point(122, 185);
            this.串口列表.Name = "串口列表";
            this.串口列表.Size = new System.Drawing.Size(121, 20);
            this.串口列表.TabIndex = 3;
            // 
            // 故障代码烧写
            // 
            this.故障代码烧写.BackColor = System.Drawing.Color.Green;
            this.故障代码烧写.Enabled = false;
            this.故障代码烧写.Location = new System.Drawing.Point(122, 252);
            this.故障代码烧写.Name = "故障代码烧写";
            this.故障代码烧写.Size = new System.Drawing.Size(121, 23);
            this.故障代码烧写.TabIndex = 5;
            this.故障代码烧写.Text = "故障代码烧写";
            this.故障代码烧写.UseVisualStyleBackColor = false;
            this.故障代码烧写.Click += new System.EventHandler(this.烧写_Click);
            // 
            // 故障信息烧写进度
            // 
            this.故障信息烧写进度.Location = new System.Drawing.Point(15, 404);
            this.故障信息烧写进度.Name = "故障信息烧写进度";
            this.故障信息烧写进度.Size = new System.Drawing.Size(307, 23);
            this.故障信息烧写进度.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.故障信息烧写进度.TabIndex = 10;
            // 
            // 串口组件
            // 
            this.串口组件.BaudRate = 115200;
            this.串口组件.ReadTimeout = 500;
            // 
            // 数据传输
            // 
            this.数据传输.WorkerReportsProgress = true;
            this.数据传输.WorkerSupportsCancellation = true;
            this.数据传输.DoWork += new System.ComponentModel.DoWorkEventHandler(this.数据传输_DoWork);
            this.数据传输.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.数据传输_ProgressChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(323, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "第一步：设置故障显示的最大字符数量（1个汉字=2个字符）";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "字符数量：";
            // 
            // 故障字符数量
            // 
            this.故障字符数量.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.故障字符数量.FormattingEnabled = true;
            this.故障字符数量.Items.AddRange(new object[] {
            "6",
            "8",
            "10",
            "12"});
            this.故障字符数量.Location = new System.Drawing.Point(122, 59);
            this.故障字符数量.Name = "故障字符数量";
            this.故障字符数量.Size = new System.Drawing.Size(121, 20);
            this.故障字符数量.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(263, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "第二步：打开编辑好的Excel文件，并核对→→→";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 120);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "打开文件：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 151);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(185, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "第三步：配置连接人机界面的端口";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 188);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 17;
            this.label8.Text = "配置端口：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(17, 257);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 19;
            this.label9.Text = "写入设置：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(17, 220);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(185, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = "第四步：配置连接人机界面的端口";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 296);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 21;
            this.label3.Text = "读取设置：";
            // 
            // 故障代码读取
            // 
            this.故障代码读取.BackColor = System.Drawing.Color.Green;
            this.故障代码读取.Location = new System.Drawing.Point(122, 291);
            this.故障代码读取.Name = "故障代码读取";
            this.故障代码读取.Size = new System.Drawing.Size(121, 23);
            this.故障代码读取.TabIndex = 20;
            this.故障代码读取.Text = "故障代码读取";
            this.故障代码读取.UseVisualStyleBackColor = false;
            this.故障代码读取.Click += new System.EventHandler(this.故障代码读取_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 337);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "故障信息导出：";
            // 
            // 故障信息导出
            // 
            this.故障信息导出.BackColor = System.Drawing.SystemColors.Control;
            this.故障信息导出.Location = new System.Drawing.Point(122, 332);
            this.故障信息导出.Name = "故障信息导出";
            this.故障信息导出.Size = new System.Drawing.Size(121, 23);
            this.故障信息导出.TabIndex = 22;
            this.故障信息导出.Text = "导出";
            this.故障信息导出.UseVisualStyleBackColor = false;
            this.故障信息导出.Click += new System.EventHandler(this.故障信息导出_Click);
            // 
            // 选项卡
            // 
            this.选项卡.Controls.Add(this.tabPage2);
            this.选项卡.Controls.Add(this.参数信息设置);
            this.选项卡.Controls.Add(this.tabPage1);
            this.选项卡.Controls.Add(this.tabPage3);
            this.选项卡.Location = new System.Drawing.Point(12, 12);
            this.选项卡.Name = "选项卡";
            this.选项卡.SelectedIndex = 0;
            this.选项卡.Size = new System.Drawing.Size(678, 482);
            this.选项卡.TabIndex = 26;
            this.选项卡.SelectedIndexChanged += new System.EventHandler(this.选项卡_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox9);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(670, 456);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "基本参数设置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.标题图片);
            this.groupBox9.Controls.Add(this.写入标题);
            this.groupBox9.Controls.Add(this.载入图片);
            this.groupBox9.Location = new System.Drawing.Point(268, 94);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(396, 143);
            this.groupBox9.TabIndex = 15;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "标题设置-单色位图:分辨率192*24";
            // 
            // 标题图片
            // 
            this.标题图片.Location = new System.Drawing.Point(6, 23);
            this.标题图片.Name = "标题图片";
            this.标题图片.Size = new System.Drawing.Size(384, 48);
            this.标题图片.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.标题图片.TabIndex = 19;
            this.标题图片.TabStop = false;
            // 
            // 写入标题
            // 
            this.写入标题.BackColor = System.Drawing.Color.Green;
            this.写入标题.Enabled = false;
            this.写入标题.Location = new System.Drawing.Point(248, 107);
            this.写入标题.Name = "写入标题";
            this.写入标题.Size = new System.Drawing.Size(87, 23);
            this.写入标题.TabIndex = 18;
            this.写入标题.Text = "写入标题";
            this.写入标题.UseVisualStyleBackColor = false;
            this.写入标题.Click += new System.EventHandler(this.写入标题_Click);
            // 
            // 载入图片
            // 
            this.载入图片.BackColor = System.Drawing.Color.Green;
            this.载入图片.Location = new System.Drawing.Point(47, 107);
            this.载入图片.Name = "载入图片";
            this.载入图片.Size = new System.Drawing.Size(87, 23);
            this.载入图片.TabIndex = 17;
            this.载入图片.Text = "载入图片";
            this.载入图片.UseVisualStyleBackColor = false;
            this.载入图片.Click += new System.EventHandler(this.载入图片_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.基本信息烧写进度);
            this.groupBox3.Location = new System.Drawing.Point(268, 379);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(396, 71);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "进度";
            // 
            // 基本信息烧写进度
            // 
            this.基本信息烧写进度.Location = new System.Drawing.Point(9, 28);
            this.基本信息烧写进度.Name = "基本信息烧写进度";
            this.基本信息烧写进度.Size = new System.Drawing.Size(381, 23);
            this.基本信息烧写进度.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.卡号写入);
            this.groupBox2.Controls.Add(this.卡号读取);
            this.groupBox2.Location = new System.Drawing.Point(268, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(396, 82);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "卡号复制";
            // 
            // 卡号写入
            // 
            this.卡号写入.BackColor = System.Drawing.Color.Green;
            this.卡号写入.Enabled = false;
            this.卡号写入.Location = new System.Drawing.Point(248, 30);
            this.卡号写入.Name = "卡号写入";
            this.卡号写入.Size = new System.Drawing.Size(87, 23);
            this.卡号写入.TabIndex = 18;
            this.卡号写入.Text = "卡号写入";
            this.卡号写入.UseVisualStyleBackColor = false;
            this.卡号写入.Click += new System.EventHandler(this.卡号写入_Click);
            // 
            // 卡号读取
            // 
            this.卡号读取.BackColor = System.Drawing.Color.Green;
            this.卡号读取.Location = new System.Drawing.Point(47, 30);
            this.卡号读取.Name = "卡号读取";
            this.卡号读取.Size = new System.Drawing.Size(87, 23);
            this.卡号读取.TabIndex = 17;
            this.卡号读取.Text = "卡号读取";
            this.卡号读取.UseVisualStyleBackColor = false;
            this.卡号读取.Click += new System.EventHandler(this.卡号读取_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.人机界面背光时间);
            this.groupBox1.Controls.Add(this.lable112);
            this.groupBox1.Controls.Add(this.人机界面参数数量);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.人机界面液晶对比度);
            this.groupBox1.Controls.Add(this.人机界面通讯间隔);
            this.groupBox1.Controls.Add(this.人机界面通讯基地址);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.label35);
            this.groupBox1.Controls.Add(this.基本信息端口);
            this.groupBox1.Controls.Add(this.基本参数设置);
            this.groupBox1.Controls.Add(this.基本参数读取);
            this.groupBox1.Controls.Add(this.人机界面波特率);
            this.groupBox1.Controls.Add(this.波特率lab);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.人机界面通讯协议);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.人机界面运行模式);
            this.groupBox1.Controls.Add(this.人机界面按键设置);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(255, 444);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本设置";
            // 
            // 人机界面背光时间
            // 
            this.人机界面背光时间.Location = new System.Drawing.Point(108, 248);
            this.人机界面背光时间.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.人机界面背光时间.Name = "人机界面背光时间";
            this.人机界面背光时间.Size = new System.Drawing.Size(120, 21);
            this.人机界面背光时间.TabIndex = 29;
            this.人机界面背光时间.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // lable112
            // 
            this.lable112.AutoSize = true;
            this.lable112.Location = new System.Drawing.Point(21, 252);
            this.lable112.Name = "lable112";
            this.lable112.Size = new System.Drawing.Size(65, 12);
            this.lable112.TabIndex = 28;
            this.lable112.Text = "背光时间：";
            // 
            // 人机界面参数数量
            // 
            this.人机界面参数数量.Location = new System.Drawing.Point(108, 174);
            this.人机界面参数数量.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.人机界面参数数量.Name = "人机界面参数数量";
            this.人机界面参数数量.Size = new System.Drawing.Size(120, 21);
            this.人机界面参数数量.TabIndex = 27;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(21, 178);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(65, 12);
            this.label26.TabIndex = 26;
            this.label26.Text = "参数数量：";
            // 
            // 人机界面液晶对比度
            // 
            this.人机界面液晶对比度.Location = new System.Drawing.Point(108, 210);
            this.人机界面液晶对比度.Name = "人机界面液晶对比度";
            this.人机界面液晶对比度.Size = new System.Drawing.Size(120, 21);
            this.人机界面液晶对比度.TabIndex = 25;
            this.人机界面液晶对比度.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // 人机界面通讯间隔
            // 
            this.人机界面通讯间隔.Location = new System.Drawing.Point(108, 138);
            this.人机界面通讯间隔.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.人机界面通讯间隔.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.人机界面通讯间隔.Name = "人机界面通讯间隔";
            this.人机界面通讯间隔.Size = new System.Drawing.Size(120, 21);
            this.人机界面通讯间隔.TabIndex = 24;
            this.人机界面通讯间隔.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // 人机界面通讯基地址
            // 
            this.人机界面通讯基地址.Location = new System.Drawing.Point(108, 102);
            this.人机界面通讯基地址.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.人机界面通讯基地址.Name = "人机界面通讯基地址";
            this.人机界面通讯基地址.Size = new System.Drawing.Size(120, 21);
            this.人机界面通讯基地址.TabIndex = 23;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(21, 142);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(65, 12);
            this.label25.TabIndex = 21;
            this.label25.Text = "通讯间隔：";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(21, 361);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(65, 12);
            this.label35.TabIndex = 19;
            this.label35.Text = "通讯串口：";
            // 
            // 基本信息端口
            // 
            this.基本信息端口.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.基本信息端口.FormattingEnabled = true;
            this.基本信息端口.Location = new System.Drawing.Point(108, 357);
            this.基本信息端口.Name = "基本信息端口";
            this.基本信息端口.Size = new System.Drawing.Size(121, 20);
            this.基本信息端口.TabIndex = 20;
            // 
            // 基本参数设置
            // 
            this.基本参数设置.BackColor = System.Drawing.Color.Green;
            this.基本参数设置.Location = new System.Drawing.Point(142, 401);
            this.基本参数设置.Name = "基本参数设置";
            this.基本参数设置.Size = new System.Drawing.Size(87, 23);
            this.基本参数设置.TabIndex = 14;
            this.基本参数设置.Text = "参数设置";
            this.基本参数设置.UseVisualStyleBackColor = false;
            this.基本参数设置.Click += new System.EventHandler(this.基本参数设置_Click);
            // 
            // 基本参数读取
            // 
            this.基本参数读取.BackColor = System.Drawing.Color.Green;
            this.基本参数读取.Location = new System.Drawing.Point(23, 401);
            this.基本参数读取.Name = "基本参数读取";
            this.基本参数读取.Size = new System.Drawing.Size(87, 23);
            this.基本参数读取.TabIndex = 13;
            this.基本参数读取.Text = "参数读取";
            this.基本参数读取.UseVisualStyleBackColor = false;
            this.基本参数读取.Click += new System.EventHandler(this.基本参数读取_Click);
            // 
            // 人机界面波特率
            // 
            this.人机界面波特率.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.人机界面波特率.FormattingEnabled = true;
            this.人机界面波特率.Items.AddRange(new object[] {
            "9600bps",
            "19200bps",
            "38400bps",
            "57600bps",
            "115200bps"});
            this.人机界面波特率.Location = new System.Drawing.Point(108, 30);
            this.人机界面波特率.Name = "人机界面波特率";
            this.人机界面波特率.Size = new System.Drawing.Size(121, 20);
            this.人机界面波特率.TabIndex = 3;
            // 
            // 波特率lab
            // 
            this.波特率lab.AutoSize = true;
            this.波特率lab.Location = new System.Drawing.Point(21, 34);
            this.波特率lab.Name = "波特率lab";
            this.波特率lab.Size = new System.Drawing.Size(53, 12);
            this.波特率lab.TabIndex = 0;
            this.波特率lab.Text = "波特率：";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(21, 106);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 12);
            this.label24.TabIndex = 10;
            this.label24.Text = "通讯基地址：";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(21, 289);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 12);
            this.label18.TabIndex = 1;
            this.label18.Text = "运行模式：";
            // 
            // 人机界面通讯协议
            // 
            this.人机界面通讯协议.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.人机界面通讯协议.FormattingEnabled = true;
            this.人机界面通讯协议.Items.AddRange(new object[] {
            "欧姆龙HOSTLINK",
            "MODBUS",
            "三菱（扩展口）",
            "欧姆龙PCLINK"});
            this.人机界面通讯协议.Location = new System.Drawing.Point(108, 66);
            this.人机界面通讯协议.Name = "人机界面通讯协议";
            this.人机界面通讯协议.Size = new System.Drawing.Size(121, 20);
            this.人机界面通讯协议.TabIndex = 9;
            this.人机界面通讯协议.SelectedIndexChanged += new System.EventHandler(this.人机界面通讯协议_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(21, 325);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(65, 12);
            this.label21.TabIndex = 2;
            this.label21.Text = "按键锁定：";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(21, 70);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 12);
            this.label23.TabIndex = 8;
            this.label23.Text = "通讯协议：";
            // 
            // 人机界面运行模式
            // 
            this.人机界面运行模式.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.人机界面运行模式.FormattingEnabled = true;
            this.人机界面运行模式.Items.AddRange(new object[] {
            "手动模式",
            "自动模式"});
            this.人机界面运行模式.Location = new System.Drawing.Point(108, 285);
            this.人机界面运行模式.Name = "人机界面运行模式";
            this.人机界面运行模式.Size = new System.Drawing.Size(121, 20);
            this.人机界面运行模式.TabIndex = 4;
            // 
            // 人机界面按键设置
            // 
            this.人机界面按键设置.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.人机界面按键设置.FormattingEnabled = true;
            this.人机界面按键设置.Items.AddRange(new object[] {
            "按键锁定",
            "按键解锁"});
            this.人机界面按键设置.Location = new System.Drawing.Point(108, 321);
            this.人机界面按键设置.Name = "人机界面按键设置";
            this.人机界面按键设置.Size = new System.Drawing.Size(121, 20);
            this.人机界面按键设置.TabIndex = 5;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(21, 214);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(77, 12);
            this.label22.TabIndex = 6;
            this.label22.Text = "液晶对比度：";
            // 
            // 参数信息设置
            // 
            this.参数信息设置.Controls.Add(this.参数信息烧写进度);
            this.参数信息设置.Controls.Add(this.groupBox4);
            this.参数信息设置.Controls.Add(this.label12);
            this.参数信息设置.Controls.Add(this.label13);
            this.参数信息设置.Controls.Add(this.参数信息表格);
            this.参数信息设置.Controls.Add(this.label14);
            this.参数信息设置.Controls.Add(this.参数信息导出);
            this.参数信息设置.Controls.Add(this.label15);
            this.参数信息设置.Controls.Add(this.打开参数信息文件);
            this.参数信息设置.Controls.Add(this.label16);
            this.参数信息设置.Controls.Add(this.label17);
            this.参数信息设置.Controls.Add(this.参数信息端口);
            this.参数信息设置.Controls.Add(this.参数代码读取);
            this.参数信息设置.Controls.Add(this.label19);
            this.参数信息设置.Controls.Add(this.参数代码烧写);
            this.参数信息设置.Controls.Add(this.label20);
            this.参数信息设置.Location = new System.Drawing.Point(4, 22);
            this.参数信息设置.Name = "参数信息设置";
            this.参数信息设置.Padding = new System.Windows.Forms.Padding(3);
            this.参数信息设置.Size = new System.Drawing.Size(670, 456);
            this.参数信息设置.TabIndex = 1;
            this.参数信息设置.Text = "参数信息设置";
            this.参数信息设置.UseVisualStyleBackColor = true;
            // 
            // 参数信息烧写进度
            // 
            this.参数信息烧写进度.Location = new System.Drawing.Point(11, 405);
            this.参数信息烧写进度.Name = "参数信息烧写进度";
            this.参数信息烧写进度.Size = new System.Drawing.Size(307, 23);
            this.参数信息烧写进度.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.参数信息烧写进度.TabIndex = 28;
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(6, 371);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(322, 79);
            this.groupBox4.TabIndex = 42;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "进度";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(26, 281);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 12);
            this.label12.TabIndex = 41;
            this.label12.Text = "参数信息导出：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(26, 64);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 33;
            this.label13.Text = "打开文件：";
            // 
            // 参数信息表格
            // 
            this.参数信息表格.AllowUserToAddRows = false;
            this.参数信息表格.AllowUserToDeleteRows = false;
            this.参数信息表格.AllowUserToResizeColumns = false;
            this.参数信息表格.AllowUserToResizeRows = false;
            this.参数信息表格.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.参数信息表格.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.参数信息表格.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.参数信息表格.Location = new System.Drawing.Point(345, 6);
            this.参数信息表格.MultiSelect = false;
            this.参数信息表格.Name = "参数信息表格";
            this.参数信息表格.ReadOnly = true;
            this.参数信息表格.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.参数信息表格.RowTemplate.Height = 23;
            this.参数信息表格.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.参数信息表格.Size = new System.Drawing.Size(319, 441);
            this.参数信息表格.TabIndex = 24;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(26, 36);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(263, 12);
            this.label14.TabIndex = 32;
            this.label14.Text = "第一步：打开编辑好的Excel文件，并核对→→→";
            // 
            // 参数信息导出
            // 
            this.参数信息导出.BackColor = System.Drawing.SystemColors.Control;
            this.参数信息导出.Location = new System.Drawing.Point(131, 276);
            this.参数信息导出.Name = "参数信息导出";
            this.参数信息导出.Size = new System.Drawing.Size(121, 23);
            this.参数信息导出.TabIndex = 40;
            this.参数信息导出.Text = "导出";
            this.参数信息导出.UseVisualStyleBackColor = false;
            this.参数信息导出.Click += new System.EventHandler(this.参数信息导出_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(26, 95);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(185, 12);
            this.label15.TabIndex = 34;
            this.label15.Text = "第二步：配置连接人机界面的端口";
            // 
            // 打开参数信息文件
            // 
            this.打开参数信息文件.Location = new System.Drawing.Point(131, 59);
            this.打开参数信息文件.Name = "打开参数信息文件";
            this.打开参数信息文件.Size = new System.Drawing.Size(121, 23);
            this.打开参数信息文件.TabIndex = 25;
            this.打开参数信息文件.Text = "打开参数信息表";
            this.打开参数信息文件.UseVisualStyleBackColor = true;
            this.打开参数信息文件.Click += new System.EventHandler(this.打开参数信息文件_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(26, 240);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 12);
            this.label16.TabIndex = 39;
            this.label16.Text = "读取设置：";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(26, 132);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 12);
            this.label17.TabIndex = 35;
            this.label17.Text = "配置端口：";
            // 
            // 参数信息端口
            // 
            this.参数信息端口.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.参数信息端口.FormattingEnabled = true;
            this.参数信息端口.Location = new System.Drawing.Point(131, 129);
            this.参数信息端口.Name = "参数信息端口";
            this.参数信息端口.Size = new System.Drawing.Size(121, 20);
            this.参数信息端口.TabIndex = 26;
            // 
            // 参数代码读取
            // 
            this.参数代码读取.BackColor = System.Drawing.Color.Green;
            this.参数代码读取.Location = new System.Drawing.Point(131, 235);
            this.参数代码读取.Name = "参数代码读取";
            this.参数代码读取.Size = new System.Drawing.Size(121, 23);
            this.参数代码读取.TabIndex = 38;
            this.参数代码读取.Text = "参数代码读取";
            this.参数代码读取.UseVisualStyleBackColor = false;
            this.参数代码读取.Click += new System.EventHandler(this.参数代码读取_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(26, 164);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(185, 12);
            this.label19.TabIndex = 36;
            this.label19.Text = "第三步：配置连接人机界面的端口";
            // 
            // 参数代码烧写
            // 
            this.参数代码烧写.BackColor = System.Drawing.Color.Green;
            this.参数代码烧写.Enabled = false;
            this.参数代码烧写.Location = new System.Drawing.Point(131, 196);
            this.参数代码烧写.Name = "参数代码烧写";
            this.参数代码烧写.Size = new System.Drawing.Size(121, 23);
            this.参数代码烧写.TabIndex = 27;
            this.参数代码烧写.Text = "参数代码烧写";
            this.参数代码烧写.UseVisualStyleBackColor = false;
            this.参数代码烧写.Click += new System.EventHandler(this.参数代码烧写_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(26, 201);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 12);
            this.label20.TabIndex = 37;
            this.label20.Text = "写入设置：";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.故障信息烧写进度);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.数据表格);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.故障信息导出);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.打开文件);
            this.tabPage1.Controls.Add(this.故障字符数量);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.串口列表);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.故障代码读取);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.故障代码烧写);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(670, 456);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "故障信息设置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Location = new System.Drawing.Point(7, 374);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(322, 79);
            this.groupBox5.TabIndex = 43;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "进度";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox8);
            this.tabPage3.Controls.Add(this.groupBox6);
            this.tabPage3.Controls.Add(this.groupBox7);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(670, 456);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "使用说明";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label51);
            this.groupBox8.Controls.Add(this.label52);
            this.groupBox8.Controls.Add(this.label53);
            this.groupBox8.Controls.Add(this.label54);
            this.groupBox8.Controls.Add(this.label55);
            this.groupBox8.Controls.Add(this.label56);
            this.groupBox8.Location = new System.Drawing.Point(7, 217);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(448, 233);
            this.groupBox8.TabIndex = 16;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "人机界面与PLC内存映射关系";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(29, 197);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(89, 12);
            this.label51.TabIndex = 11;
            this.label51.Text = "上电时写入PLC;";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(13, 164);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(359, 12);
            this.label52.TabIndex = 10;
            this.label52.Text = "4、基地址3-N：PLC参数设置区，最大200个字（16bit），人机界面";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(13, 131);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(263, 12);
            this.label53.TabIndex = 9;
            this.label53.Text = "3、基地址2：手自动模式，占用1个字（16bit）;";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(85, 98);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(287, 12);
            this.label54.TabIndex = 8;
            this.label54.Text = "bit8=蜂鸣器，bit9=警示灯，，占用1个字（16bit）;";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(13, 65);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(377, 12);
            this.label55.TabIndex = 7;
            this.label55.Text = "2、基地址1：bit0=上箭头，bit1=下箭头，bit2=左箭头，bit3=右箭头";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(13, 32);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(239, 12);
            this.label56.TabIndex = 6;
            this.label56.Text = "1、基地址0：车位号，占用1个字（16bit）;";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label45);
            this.groupBox6.Controls.Add(this.label46);
            this.groupBox6.Controls.Add(this.pictureBox2);
            this.groupBox6.Controls.Add(this.label47);
            this.groupBox6.Controls.Add(this.linkLabel1);
            this.groupBox6.Controls.Add(this.label48);
            this.groupBox6.Controls.Add(this.label49);
            this.groupBox6.Location = new System.Drawing.Point(461, 7);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(203, 443);
            this.groupBox6.TabIndex = 15;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "关于";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label45.Location = new System.Drawing.Point(55, 306);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(91, 14);
            this.label45.TabIndex = 21;
            this.label45.Text = "保留所有权利";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label46.Location = new System.Drawing.Point(14, 273);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(182, 14);
            this.label46.TabIndex = 20;
            this.label46.Text = "人机界面设置软件V2.0@2017";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::停车设备人机界面设置软件.Properties.Resources.页眉;
            this.pictureBox2.Location = new System.Drawing.Point(6, 341);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(191, 76);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 19;
            this.pictureBox2.TabStop = false;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label47.Location = new System.Drawing.Point(14, 158);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(175, 14);
            this.label47.TabIndex = 18;
            this.label47.Text = "示例设备厂";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel1.Location = new System.Drawing.Point(14, 121);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(175, 14);
            this.linkLabel1.TabIndex = 17;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "公司网址：www.company.example";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.公司网址_LinkClicked);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label48.Location = new System.Drawing.Point(14, 84);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(175, 14);
            this.label48.TabIndex = 16;
            this.label48.Text = "QQ邮箱：support@company.example";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label49.Location = new System.Drawing.Point(14, 47);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(154, 14);
            this.label49.TabIndex = 15;
            this.label49.Text = "技术支持：10000000000";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label11);
            this.groupBox7.Controls.Add(this.label42);
            this.groupBox7.Controls.Add(this.label43);
            this.groupBox7.Controls.Add(this.label44);
            this.groupBox7.Controls.Add(this.label50);
            this.groupBox7.Location = new System.Drawing.Point(6, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(449, 204);
            this.groupBox7.TabIndex = 14;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "人机界面模式简介";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 168);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(305, 12);
            this.label11.TabIndex = 20;
            this.label11.Text = "5、进行参数读写时，请将人机界面设置为参数设定模式;";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(13, 133);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(359, 12);
            this.label42.TabIndex = 19;
            this.label42.Text = "4、参数设定模式：可进行参数的编辑，按住5刷管理卡或重新上电;";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(13, 98);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(347, 12);
            this.label43.TabIndex = 18;
            this.label43.Text = "3、录卡模式设定：可进行录卡操作，按住3刷管理卡或重新上电;";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(13, 63);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(371, 12);
            this.label44.TabIndex = 17;
            this.label44.Text = "2、按键模式设定：可设置按键是否有效，按住2刷管理卡或重新上电;";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(13, 28);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(383, 12);
            this.label50.TabIndex = 6;
            this.label50.Text = "1、运行模式设定：可设置手自动运行模式，按住1刷管理卡或重新上电;";
            // 
            // 串口组件1
            // 
            this.串口组件1.BaudRate = 115200;
            this.串口组件1.ReadTimeout = 500;
            // 
            // 数据传输1
            // 
            this.数据传输1.WorkerReportsProgress = true;
            this.数据传输1.WorkerSupportsCancellation = true;
            this.数据传输1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.数据传输1_DoWork);
            this.数据传输1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.数据传输1_ProgressChanged);
            // 
            // 串口组件2
            // 
            this.串口组件2.BaudRate = 115200;
            this.串口组件2.ReadTimeout = 500;
            // 
            // 数据传输2
            // 
            this.数据传输2.WorkerReportsProgress = true;
            this.数据传输2.WorkerSupportsCancellation = true;
            this.数据传输2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.数据传输2_DoWork);
            this.数据传输2.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.数据传输2_ProgressChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // 人机界面参数设置
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 504);
            this.Controls.Add(this.选项卡);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "人机界面参数设置";
            this.Text = "人机界面参数设置";
            this.Load += new System.EventHandler(this.人机界面参数设置_Load);
            ((System.ComponentModel.ISupportInitialize)(this.数据表格)).EndInit();
            this.选项卡.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.人机界面背光时间)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.人机界面参数数量)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.人机界面液晶对比度)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.人机界面通讯间隔)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.人机界面通讯基地址)).EndInit();
            this.参数信息设置.ResumeLayout(false);
            this.参数信息设置.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.参数信息表格)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.标题图片)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView 数据表格;
        private System.Windows.Forms.Button 打开文件;
        private System.Windows.Forms.ComboBox 串口列表;
        private System.Windows.Forms.Button 故障代码烧写;
        private System.Windows.Forms.ProgressBar 故障信息烧写进度;
        private System.IO.Ports.SerialPort 串口组件;
        private System.ComponentModel.BackgroundWorker 数据传输;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox 故障字符数量;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button 故障代码读取;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button 故障信息导出;
        private System.Windows.Forms.TabControl 选项卡;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage 参数信息设置;
        private System.Windows.Forms.Button 打开参数信息文件;
        private System.Windows.Forms.ComboBox 参数信息端口;
        private System.Windows.Forms.Button 参数代码读取;
        private System.Windows.Forms.Button 参数代码烧写;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ProgressBar 参数信息烧写进度;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button 参数信息导出;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DataGridView 参数信息表格;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.IO.Ports.SerialPort 串口组件1;
        private System.ComponentModel.BackgroundWorker 数据传输1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ComboBox 人机界面通讯协议;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox 人机界面按键设置;
        private System.Windows.Forms.ComboBox 人机界面运行模式;
        private System.Windows.Forms.ComboBox 人机界面波特率;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label 波特率lab;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ProgressBar 基本信息烧写进度;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button 基本参数设置;
        private System.Windows.Forms.Button 基本参数读取;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox 基本信息端口;
        private System.Windows.Forms.NumericUpDown 人机界面液晶对比度;
        private System.Windows.Forms.NumericUpDown 人机界面通讯间隔;
        private System.Windows.Forms.NumericUpDown 人机界面通讯基地址;
        private System.Windows.Forms.Label label25;
        private System.IO.Ports.SerialPort 串口组件2;
        private System.ComponentModel.BackgroundWorker 数据传输2;
        private System.Windows.Forms.NumericUpDown 人机界面参数数量;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.NumericUpDown 人机界面背光时间;
        private System.Windows.Forms.Label lable112;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Button 卡号读取;
        private System.Windows.Forms.Button 卡号写入;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Data.DataTable 故障信息表 = new System.Data.DataTable("故障信息表");
        private System.Data.DataTable 参数信息表 = new System.Data.DataTable("参数信息表");
        private string[] 故障信息str = new string[1024];
        private string[] 故障信息int = new string[1024];
        private string[] 参数信息str = new string[200];
        private string[] 卡号信息str = new string[400];
        private string 基本信息str = "";
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.PictureBox 标题图片;
        private System.Windows.Forms.Button 写入标题;
        private System.Windows.Forms.Button 载入图片;
        private string 异步任务内容 = "";
        private string 异步任务内容1 = "";
        private string 异步任务内容2 = "";
        private byte[] 图片字节数组 = new byte[24*24];
    }
}
