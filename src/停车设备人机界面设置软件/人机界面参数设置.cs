/*
 * Reads and writes the memory of a serial-connected HMI device: fault-message tables, a 200-slot
 * parameter table, a 20-character basic-settings block, 40 card-number blocks and a 192×24 one-bit
 * title bitmap. Each group of jobs owns one SerialPort, one BackgroundWorker, one task-name string
 * and one loop flag. A button click opens the port, sets the task name and flag and starts the
 * worker, whose DoWork loop advances a step counter z only when Com_Write or Com_Read returns 1,
 * so a failed exchange is retried until it succeeds or the flag is cleared. Progress reports carry
 * z, and the ProgressChanged handlers finish a job when the bar reaches its Maximum, restoring the
 * button and decoding any read data into a DataTable or the form's controls. Tables come in from
 * Excel sheets through ExcelToDataSet and go out through RenderDataTableToExcel, while WndProc
 * keeps the three port lists in step with serial devices being plugged in or removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace 停车设备人机界面设置软件
{
    public partial class 人机界面参数设置 : Form
    {
        /// <summary>
        /// Win32 device-change notification message; WndProc watches for it to refresh the port
        /// lists.
        /// </summary>
        public const int WM_DEVICE_CHANGE = 0x219;
        /// <summary>
        /// WParam value of a device-change message when a device has arrived.
        /// </summary>
        public const int DBT_DEVICEARRIVAL = 0x8000;
        /// <summary>
        /// WParam value of a device-change message when a device removal has completed.
        /// </summary>
        public const int DBT_DEVICE_REMOVE_COMPLETE = 0x8004;
        /// <summary>
        /// Only broadcasts whose header type equals this value are treated as serial ports; any
        /// other device type is ignored by WndProc.
        /// </summary>
        public const uint DBT_DEVTYP_PORT = 0x00000003; //跟Windows系统设备管理器的端口类型有关
        /// <summary>
        /// Holds the header most recently read in WndProc; it is only used within the handling of
        /// one message.
        /// </summary>
        private DEV_BROADCAST_HDR dbhdr;
        /// <summary>
        /// Used only for its size: Marshal.SizeOf gives 12 bytes (three uints), the offset at which
        /// the port name starts in a port broadcast.
        /// </summary>
        protected struct DEV_BROADCAST_PORT_Fixed
        {
            public uint dbcp_size;
            public uint dbcp_devicetype;
            public uint dbcp_reserved;
        }
        /// <summary>
        /// Mirrors the common header that starts every device broadcast; dbch_devicetype is what
        /// tells port broadcasts apart from others.
        /// </summary>
        private struct DEV_BROADCAST_HDR
        {
            public uint dbch_size;
            public uint dbch_devicetype;
            public uint dbch_reserved;
        }

        /// <summary>
        /// Path of the most recently chosen file; the fault loader, the parameter loader and the
        /// image loader all overwrite it.
        /// </summary>
        string filePath;
        /// <summary>
        /// Loop flags for the three workers: each DoWork runs while its flag is true, so clearing
        /// it (by a cancel click, a finished job or port removal) ends the loop, after which the
        /// worker closes its own port. CancelAsync alone would not stop them, because no DoWork
        /// here checks CancellationPending.
        /// </summary>
        bool 数据传输循环标志;
        bool 数据传输循环标志1;
        bool 数据传输循环标志2;
        /// <summary>
        /// Number of fault entries to send or just read back, capped at 1000; it is shared between
        /// the UI thread and the worker of 数据传输.
        /// </summary>
        int 故障信息条数;
        /// <summary>
        /// Step count of a fault transfer, equal to 1 + ceil(entries / 12): one header step plus
        /// one step per block of up to 12 entries. It is also the progress bar's Maximum.
        /// </summary>
        int 故障信息传输总进度;
        /// <summary>
        /// Maximum gb2312 bytes per fault name; 6, 8, 10 or 12 from the combo when loading, and up
        /// to 12 when read back from the device.
        /// </summary>
        int 故障代码字符数量;
        /// <summary>
        /// Number of parameter rows taken from the sheet, capped at 200.
        /// </summary>
        int 参数信息条数;
        /// <summary>
        /// Device bytes each fault entry occupies: 2 for the code plus the name bytes. The write
        /// and read loops advance the address by this much per entry.
        /// </summary>
        int 故障信息字节数量;
        /// <summary>
        /// Window titles remembered per tab; file loaders update them and 选项卡_SelectedIndexChanged
        /// puts the matching one back when tabs change.
        /// </summary>
        string 参数标签标题;
        string 故障标签标题;
        string 基本标签标题;

        public 人机界面参数设置()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the port lists from the ports present at start-up (later changes arrive through
        /// WndProc), selects the first item of each settings combo so SelectedIndex is not -1 when
        /// 基本参数设置_Click formats it, and attaches the tooltips.
        /// </summary>
        private void 人机界面参数设置_Load(object sender, EventArgs e)
        {
            /*自动匹配串口*/
            string[] 端口名称;
            端口名称 = System.IO.Ports.SerialPort.GetPortNames();
            // The same port names go into all three combos; each job group still opens its own
            // SerialPort, so two groups cannot use one port at the same time.
            for (int j = 0; j < 端口名称.Length; j++)
            {
                串口列表.Items.Add(端口名称[j]);
                参数信息端口.Items.Add(端口名称[j]);
                基本信息端口.Items.Add(端口名称[j]);
            }
            /*初始化*/
            故障字符数量.Text = "12";
            参数标签标题 = "人机界面参数设置";
            故障标签标题 = "人机界面故障设置";
            基本标签标题 = "人机界面基本设置";
            // Index 0 is the first listed item of each combo; these indices, not the texts, are
            // what 基本参数设置_Click sends to the device.
            人机界面波特率.SelectedIndex = 0;
            人机界面通讯协议.SelectedIndex = 0;
            人机界面运行模式.SelectedIndex = 0;
            人机界面按键设置.SelectedIndex = 0;
            //设置提示信息 
            toolTip1.SetToolTip(this.人机界面波特率, "人机界面与PLC通讯的波特率");
            toolTip1.SetToolTip(this.人机界面通讯协议, "人机界面与PLC通讯的通讯协议");
            toolTip1.SetToolTip(this.人机界面通讯协议, "人机界面与PLC通讯的通讯协议");
            toolTip1.SetToolTip(this.人机界面通讯基地址, "人机界面与PLC通讯的基地址");
            toolTip1.SetToolTip(this.人机界面通讯间隔, "人机界面与PLC通讯的间隔，单位：0.1秒");
            toolTip1.SetToolTip(this.人机界面参数数量, "人机界面写入PLC的参数数量，单位：字");
            toolTip1.SetToolTip(this.人机界面液晶对比度, "人机界面的显示对比度，默认60");
            toolTip1.SetToolTip(this.人机界面运行模式, "人机界面写入PLC的运行模式，单位：字");
            toolTip1.SetToolTip(this.人机界面按键设置, "人机界面按键模式设定");
            toolTip1.SetToolTip(this.人机界面背光时间, "人机界面背光时间设定，单位：秒");
        }
        /// <summary>
        /// Loads a fault table from a chosen workbook sheet and turns each row into a fixed-width
        /// entry in 故障信息str; the write button is enabled only when no row was rejected and there is
        /// at least one entry.
        /// </summary>
        private void 打开文件_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Excel文件(*.xls)(*.xlsx)(*.slpd)|*.xls;*.xlsx;*.slpd";
            Int32 transCode = 0;
            Int32 count = 0;
            if (System.Windows.Forms.DialogResult.OK == fileDialog.ShowDialog())
            {
                // The file name is appended both to the window title and to the title remembered
                // for the fault tab.
                故障标签标题 = this.Text = "人机界面故障设置" + fileDialog.FileName;
                filePath = fileDialog.FileName;
                // Disabled first so the write stays off unless this load runs to its end without a
                // rejected row.
                故障代码烧写.Enabled = false;
                // Clearing rows and columns empties the grid bound to this table, even if the load
                // stops early below.
                故障信息表.Clear();
                故障信息表.Columns.Clear();
                DataSet ds = new DataSet();
                FileStream FileSteam;
                try
                {
                    // No using block: ExcelToDataSet closes the stream when decryption fails,
                    // which is why the file is opened again before the password retry.
                    FileSteam = new System.IO.FileStream(fileDialog.FileName, FileMode.Open);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // First attempt uses an empty password; ExcelToDataSet returns the text 密码错误 when
                // the decrypting stream cannot be created and an empty string otherwise.
                string 结果 = ExcelToDataSet(FileSteam, 0, true, "", ref ds);
                if (结果 == "密码错误")
                {
                    密码输入框 passwordForm = new 密码输入框();
                    passwordForm.Text = "请输入文件密码";
                    passwordForm.密码显示符 = '\0';
                    if (passwordForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        try
                        {
                            FileSteam = new System.IO.FileStream(fileDialog.FileName, FileMode.Open);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        结果 = ExcelToDataSet(FileSteam, 0, true, passwordForm.密码值, ref ds);
                        if (结果 == "密码错误")
                        {
                            MessageBox.Show(结果, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("已取消", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // Lets the user pick one of the sheets ExcelToDataSet added; cancelling leaves the
                // cleared table and the disabled write button.
                选择sheet对话框 selecForm = new 选择sheet对话框(ds);
                if (selecForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Copy detaches the table from ds so it can be renamed and bound on its own; the
                // name is reset because RenderDataTableToExcel uses TableName as the exported
                // sheet name.
                故障信息表 = ds.Tables[selecForm.sheet名称].Copy();
                故障信息表.TableName = "故障信息表";
                数据表格.DataSource = 故障信息表;
                故障信息条数 = 故障信息表.Rows.Count;
                // Only the first 1000 rows are converted into entries; the grid still shows every
                // row of the sheet.
                if (故障信息条数 > 1000)
                {
                    故障信息条数 = 1000;
                    MessageBox.Show("故障数量超出1000条的部分无效！");
                }
                // The name length is taken from the combo at load time, so changing the combo
                // later has no effect until a file is loaded again.
                故障代码字符数量 = Int32.Parse(故障字符数量.Text);
                故障信息字节数量 = 故障代码字符数量 + 2;
                // Column 1 holds the fault code and column 2 the name; column 0 appears only in an
                // error message.
                for (Int32 num = 0; num < 故障信息条数; num++)
                {
                    try
                    {
                        // A non-numeric code breaks out of the loop with count above 0, which
                        // keeps the write button disabled.
                        transCode = System.Convert.ToInt32(故障信息表.Rows[num][1]);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("故障代码：“" + 故障信息表.Rows[num][1] + "”应为数字！");
                        count++;
                        break;
                    }
                    // The code becomes four upper-case hex digits, e.g. 300 → 012C. Values above
                    // 65535, and negative ones (which Convert writes as eight hex digits), are
                    // longer than four and are rejected below.
                    string code1 = System.Convert.ToString(transCode, 16).PadLeft(4, '0').ToUpper();
                    if (code1.Length > 4)
                    {
                        MessageBox.Show("故障代码：“" + 故障信息表.Rows[num][0] + "”超过65535！");
                        count++;
                        return;
                    }
                    string dat = 故障信息表.Rows[num][2].ToString();
                    // Length is counted in gb2312 bytes, so a Chinese character counts 2 and an
                    // ASCII character 1.
                    Int32 len = System.Text.Encoding.GetEncoding("gb2312").GetBytes(dat).Length;
                    if (len > 故障代码字符数量)
                    {
                        MessageBox.Show("故障名称：“" + 故障信息表.Rows[num][2] + "”" + "超过" + 故障代码字符数量.ToString() + "个字符！");
                        count++;
                        return;
                    }
                    // Pads with single-byte spaces until the byte length equals the limit: for
                    // 电机故障 (4 characters, 8 bytes) and a limit of 12, PadRight(4 + 12 − 8 = 8)
                    // adds four spaces and gives 12 bytes.
                    dat = dat.PadRight(dat.Length + 故障代码字符数量 - len);
                    // Entry layout shared with the read path: 4 hex code characters followed by
                    // exactly 故障代码字符数量 name bytes.
                    故障信息str[num] = code1 + dat;
                }
                // count stays 0 only if no row broke the loop; the early returns above already
                // leave the button disabled.
                if (count == 0 && 故障信息条数 > 0)
                {
                    故障代码烧写.Enabled = true;
                }

            }
        }
        /// <summary>
        /// Loads the parameter sheet into 参数信息str, which holds 200 slots of four hex digits each,
        /// indexed by the number in each row's address cell rather than by row order.
        /// </summary>
        private void 打开参数信息文件_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            Int32 transCode = 0, addr = 0, count = 0;
            fileDialog.Filter = "Excel文件(*.xls)(*.xlsx)(*.slpd)|*.xls;*.xlsx;*.slpd";
            if (System.Windows.Forms.DialogResult.OK == fileDialog.ShowDialog())
            {
                参数标签标题 = this.Text = "人机界面参数设置" + fileDialog.FileName;
                filePath = fileDialog.FileName;
                // Disabled until the rows below have all been accepted.
                参数代码烧写.Enabled = false;
                参数信息表.Columns.Clear();
                参数信息表.Clear();
                DataSet ds = new DataSet();
                FileStream FileSteam;
                try
                {
                    FileSteam = new System.IO.FileStream(fileDialog.FileName, FileMode.Open);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                string 结果 = ExcelToDataSet(FileSteam, 0, true, "", ref ds);
                if (结果 == "密码错误")
                {
                    密码输入框 passwordForm = new 密码输入框();
                    passwordForm.Text = "请输入文件密码";
                    passwordForm.密码显示符 = '\0';
                    if (passwordForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        try
                        {
                            FileSteam = new System.IO.FileStream(fileDialog.FileName, FileMode.Open);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        结果 = ExcelToDataSet(FileSteam, 0, true, passwordForm.密码值, ref ds);
                        if (结果 == "密码错误")
                        {
                            MessageBox.Show(结果, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("已取消", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                选择sheet对话框 selecForm = new 选择sheet对话框(ds);
                if (selecForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                参数信息表 = ds.Tables[selecForm.sheet名称].Copy();
                参数信息表.TableName = "参数信息表";
                参数信息表格.DataSource = 参数信息表;
                参数信息条数 = 参数信息表.Rows.Count;
                // All 200 slots are reset to 0000 only when the sheet has 200 rows or fewer; the
                // rows then overwrite the slots their addresses name.
                if (参数信息条数 > 200)
                {
                    参数信息条数 = 200;
                    MessageBox.Show("参数数量超出200条的部分无效！");
                }
                else
                {
                    for (Int32 num = 0; num < 200; num++)
                    {
                        参数信息str[num] = "0000";
                    }
                }
                for (Int32 num = 0; num < 参数信息条数; num++)
                {
                    try
                    {
                        // Column 3 is the value and column 2 the address; column 0 is used only in
                        // the error messages.
                        transCode = System.Convert.ToInt32(参数信息表.Rows[num][3]);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("参数No.：“" + 参数信息表.Rows[num][0] + "”的值应为数字！");
                        count++;
                        break;
                    }
                    try
                    {
                        // Drops the first two characters of the address cell and parses the rest
                        // as decimal, so a cell whose text after those two characters is 17 fills
                        // slot 17. A parse failure breaks the loop and keeps the write disabled.
                        addr = System.Convert.ToInt32(参数信息表.Rows[num][2].ToString().Substring(2));
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("参数No.：“" + 参数信息表.Rows[num][0] + "”的地址不合法！");
                        count++;
                        break;
                    }

                    // The value becomes four hex digits, e.g. 1000 → 03E8; negative values and
                    // values above 65535 give more than four digits and stop the load.
                    string code1 = System.Convert.ToString(transCode, 16).PadLeft(4, '0');
                    if (code1.Length > 4)
                    {
                        MessageBox.Show("参数地址：“" + 参数信息表.Rows[num][0] + "”" + "的值超过65535！");
                        count++;
                        break;
                    }
                    参数信息str[addr] = code1.ToUpper();
                }
                // Unlike the fault loader, an empty sheet still enables the button; 参数代码烧写_Click
                // then refuses because the table has no rows.
                if (count == 0)
                {
                    参数代码烧写.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Exports whatever 故障信息表 currently holds, whether it was loaded from a file or rebuilt
        /// after a device read; the file is in .xls format whatever extension is typed.
        /// </summary>
        private void 故障信息导出_Click(object sender, EventArgs e)
        {
            var fileDialog = new SaveFileDialog();
            fileDialog.Filter = "Excel文件(*.xls)(*.xlsx)|*.xls;*.xlsx";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                RenderDataTableToExcel(故障信息表, fileDialog.FileName);
                MessageBox.Show("故障信息导出成功！");
            }
        }

        /// <summary>
        /// Starts or cancels the fault write on 串口组件 and 数据传输; the button text doubles as the job
        /// state, with 取消 meaning a job is running.
        /// </summary>
        private void 烧写_Click(object sender, EventArgs e)
        {
            if (串口列表.SelectedItem == null)
            {
                MessageBox.Show("未选定串口！");
                return;
            }
            if (故障代码烧写.Text == "故障代码烧写")
            {
                try
                {
                    串口组件.PortName = 串口列表.SelectedItem.ToString();
                    // Open throws if the port is in use, including when a previous run has not yet
                    // reached its Close; the catch then only shows the message and the button text
                    // is left unchanged.
                    串口组件.Open();
                    故障代码烧写.Text = "取消";
                    故障代码烧写.BackColor = Color.Red;

                    // Step count = header + ceil(n / 12) blocks: 25 entries give 25/12 + 1 = 3,
                    // plus 1 for the remainder = 4 (header, 12, 12, 1); 24 entries give 3 (header,
                    // 12, 12).
                    故障信息传输总进度 = 故障信息条数 / 12 + 1;
                    if (故障信息条数 % 12 != 0)
                    {
                        故障信息传输总进度++;
                    }
                    故障信息烧写进度.Maximum = 故障信息传输总进度;
                    // Minimum is 1 because the first report from the worker is z = 1, sent after
                    // the header is written.
                    故障信息烧写进度.Minimum = 1;
                    故障信息烧写进度.Step = 1;
                    // Set before RunWorkerAsync, since DoWork selects its job from this string on
                    // every pass.
                    异步任务内容 = "写入故障信息";
                    数据传输循环标志 = true;
                    数据传输.RunWorkerAsync();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Cancel path: clearing the flag is what stops DoWork, and the worker closes the
                // port itself once its loop ends.
                if (串口组件.IsOpen)
                {
                    故障代码烧写.Text = "故障代码烧写";
                    故障代码烧写.BackColor = Color.Green;
                    数据传输循环标志 = false;
                    数据传输.CancelAsync();
                    return;
                }
                else
                {
                    MessageBox.Show("串口未开启！");
                    return;
                }
            }
        }

        /// <summary>
        /// Starts or cancels reading the fault table back from the device; no loaded file is
        /// needed.
        /// </summary>
        private void 故障代码读取_Click(object sender, EventArgs e)
        {
            if (串口列表.SelectedItem == null)
            {
                MessageBox.Show("未选定串口！");
                return;
            }
            if (故障代码读取.Text == "故障代码读取")
            {
                try
                {
                    串口组件.PortName = 串口列表.SelectedItem.ToString();
                    串口组件.Open();
                    故障代码读取.Text = "取消";
                    故障代码读取.BackColor = Color.Red;

                    // Temporary range: the worker's first report is 0, and 数据传输_ProgressChanged
                    // then replaces Maximum with the real step count read from the device header.
                    故障信息烧写进度.Maximum = 100;
                    故障信息烧写进度.Minimum = 0;
                    故障信息烧写进度.Step = 1;
                    异步任务内容 = "读取故障信息";
                    数据传输循环标志 = true;
                    数据传输.RunWorkerAsync();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                if (串口组件.IsOpen)
                {
                    故障代码读取.Text = "故障代码读取";
                    故障代码读取.BackColor = Color.Green;
                    数据传输循环标志 = false;
                    数据传输.CancelAsync();
                    return;
                }
                else
                {
                    MessageBox.Show("串口未开启！");
                    return;
                }
            }
        }
        /// <summary>
        /// Requires rows in 参数信息表 as well as a port, but the worker sends the 200 slots of 参数信息str
        /// rather than the table.
        /// </summary>
        private void 参数代码烧写_Click(object sender, EventArgs e)
        {
            if (参数信息端口.SelectedItem == null)
            {
                MessageBox.Show("未选定串口！");
                return;
            }
            if (参数信息表.Rows.Count == 0)
            {
                MessageBox.Show("参数信息表无数据！");
                return;
            }
            if (参数代码烧写.Text == "参数代码烧写")
            {
                try
                {
                    串口组件1.PortName = 参数信息端口.SelectedItem.ToString();
                    串口组件1.Open();
                    参数代码烧写.Text = "取消";
                    参数代码烧写.BackColor = Color.Red;
                    // Four steps, one per block of 50 parameter slots.
                    参数信息烧写进度.Maximum = 4;
                    参数信息烧写进度.Minimum = 0;
                    参数信息烧写进度.Step = 1;
                    异步任务内容1 = "写入参数信息";
                    数据传输循环标志1 = true;
                    数据传输1.RunWorkerAsync();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                if (串口组件1.IsOpen)
                {
                    参数代码烧写.Text = "参数代码烧写";
                    参数代码烧写.BackColor = Color.Green;
                    数据传输循环标志1 = false;
                    数据传输1.CancelAsync();
                    return;
                }
                else
                {
                    MessageBox.Show("串口未开启！");
                    return;
                }
            }

        }

        /// <summary>
        /// Starts or cancels reading all 200 parameter slots back through 串口组件1; the result
        /// replaces 参数信息表 when the bar reaches 4.
        /// </summary>
        private void 参数代码读取_Click(object sender, EventArgs e)
        {
            if (参数信息端口.SelectedItem == null)
            {
                MessageBox.Show("未选定串口！");
                return;
            }
            if (参数代码读取.Text == "参数代码读取")
            {
                try
                {
                    串口组件1.PortName = 参数信息端口.SelectedItem.ToString();
                    串口组件1.Open();
                    参数代码读取.Text = "取消";
                    参数代码读取.BackColor = Color.Red;
                    参数信息烧写进度.Maximum = 4;
                    参数信息烧写进度.Minimum = 0;
                    参数信息烧写进度.Step = 1;
                    异步任务内容1 = "读取参数信息";
                    数据传输循环标志1 = true;
                    数据传输1.RunWorkerAsync();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                if (串口组件1.IsOpen)
                {
                    参数代码读取.Text = "参数代码读取";
                    参数代码读取.BackColor = Color.Green;
                    数据传输循环标志1 = false;
                    数据传输1.CancelAsync();
                    return;
                }
                else
                {
                    MessageBox.Show("串口未开启！");
                    return;
                }
            }
        }
        /// <summary>
        /// Runs on the worker thread and drives both fault jobs through the step counter z: step 0
        /// handles the header at 0x1800, later steps move blocks of up to 12 entries, and addr
        /// moves past each part only after it succeeded.
        /// </summary>
        private void 数据传输_DoWork(object sender, DoWorkEventArgs e)
        {
            string ss = "";
            int z = 0, s = 0;
            // Header address; the entries follow directly after the 4-unit header.
            int addr = 0x1800;
            Int32 count = 0;
            // Each pass tries one exchange; a failed one is repeated on the next pass with the
            // same z and addr.
            while (数据传输循环标志)
            {
                switch (异步任务内容)
                {
                    case "写入故障信息":
                        if (z == 0)
                        {
                            // Header = entry count and name length as four hex digits each, e.g.
                            // 1000 entries with 12-byte names → 03E8000C.
                            ss = 故障信息条数.ToString("x").PadLeft(4, '0') + 故障代码字符数量.ToString("x").PadLeft(4, '0');
                            // ToString("x") gives lower-case digits; upper-casing matches the
                            // other hex fields in the frame.
                            ss = ss.ToUpper();
                            if (Com_Write(0, (UInt16)addr, ss, 串口组件) == 1)
                            {
                                z++;
                                // The 8-character header takes 4 address units, so the first entry
                                // goes to 0x1804.
                                addr = addr + 4;
                                数据传输.ReportProgress(z);
                            }
                        }
                        else if (z < 故障信息传输总进度)
                        {
                            ss = "";
                            // Block z covers entries from (z − 1) × 12 onward; the last block
                            // carries only the remaining entries.
                            int Num = (z - 1) * 12;
                            int 剩余条数 = 故障信息条数 - Num;
                            if (剩余条数 < 12)
                            {
                                for (int Index = 0; Index < 剩余条数; Index++)
                                {
                                    ss = ss + 故障信息str[Num + Index];
                                }
                                // s is the address span of this block: entries × (name bytes + 2),
                                // e.g. 12 entries with 12-byte names span 168.
                                s = 剩余条数 * (故障信息字节数量);
                            }
                            else
                            {
                                for (int Index = 0; Index < 12; Index++)
                                {
                                    ss = ss + 故障信息str[Num + Index];
                                }
                                s = 12 * (故障信息字节数量);
                            }
                            if (Com_Write(0, (UInt16)addr, ss, 串口组件) == 1)
                            {
                                z++;
                                addr = addr + s;
                                数据传输.ReportProgress(z);
                            }
                        }
                        else
                        {
                            // z has reached 故障信息传输总进度, so every block is written; clearing the
                            // flag ends the loop and the port is closed below.
                            数据传输循环标志 = false;
                        }
                        break;
                    case "读取故障信息":
                        if (z == 0)
                        {
                            string t = "";
                            // Reads 4 words, which return 8 characters: the entry count, then the
                            // name length, each as four hex digits.
                            if (Com_Read(0, (UInt16)addr, 4, ref t, 串口组件) == 1)
                            {
                                故障信息条数 = Int32.Parse(t.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                                故障代码字符数量 = Int32.Parse(t.Substring(4, 4), System.Globalization.NumberStyles.HexNumber);
                                // A header claiming over 1000 entries or over 12 name bytes zeroes
                                // the count, so the job ends after the header without reading
                                // entries.
                                if (故障信息条数 > 1000 || 故障代码字符数量 > 12)
                                {
                                    故障信息条数 = 0;
                                }
                                // Same step count as the write: header + ceil(count / 12).
                                故障信息传输总进度 = 故障信息条数 / 12 + 1;
                                if (故障信息条数 % 12 != 0)
                                {
                                    故障信息传输总进度++;
                                }
                                故障信息字节数量 = 故障代码字符数量 + 2;
                                // Reports 0 before z changes; the handler's Value == 0 branch then
                                // sets the bar's Maximum to the step count computed here.
                                数据传输.ReportProgress(z);
                                addr = addr + 4;
                                z++;
                                // With a zero count the step count is 1, so the header is the last
                                // step and this extra report of 1 reaches Maximum and completes
                                // the job.
                                if (z == 故障信息传输总进度)
                                {
                                    数据传输.ReportProgress(z);
                                }
                            }
                        }
                        else if (z < 故障信息传输总进度)
                        {
                            int Num = (z - 1) * 12;
                            int 剩余条数 = 故障信息条数 - Num;
                            if (剩余条数 < 12)
                            {
                                count = 剩余条数;
                            }
                            else
                            {
                                count = 12;
                            }
                            // Words requested = count × (name length / 2 + 2); Com_Read returns
                            // two characters per word, so 12 entries with 12-byte names request 96
                            // words and return 192 characters, 16 per entry.
                            s = count * ((故障代码字符数量 / 2) + 2);
                            // Characters per entry in the returned text: 4 hex code characters
                            // plus the name bytes.
                            int 条目长度 = 故障代码字符数量 + 4;
                            if (Com_Read(0, (UInt16)addr, (UInt16)s, ref ss, 串口组件) == 1)
                            {
                                // The text is turned back into gb2312 bytes so entries can be cut
                                // at fixed byte offsets even when names contain two-byte
                                // characters.
                                byte[] data = System.Text.Encoding.GetEncoding("gb2312").GetBytes(ss);
                                for (int i = 0; i < count; i++)
                                {
                                    byte[] buf = new byte[条目长度];
                                    Buffer.BlockCopy(data, i * 条目长度, buf, 0, 条目长度);
                                    // The first 4 bytes of an entry are the code in hex; it is
                                    // stored as decimal text for the table.
                                    int code = Int32.Parse(System.Text.Encoding.GetEncoding("gb2312").GetString(buf, 0, 4), System.Globalization.NumberStyles.HexNumber);
                                    故障信息int[Num + i] = code.ToString();
                                    // The whole entry (code plus padded name) is kept in the
                                    // layout 打开文件_Click builds, so a table read back can be
                                    // written again without loading a file.
                                    故障信息str[Num + i] = System.Text.Encoding.GetEncoding("gb2312").GetString(buf, 0, 条目长度);
                                }
                                z++;
                                数据传输.ReportProgress(z);
                                // Advances by device bytes (name length + 2 per entry), not by the
                                // number of returned characters.
                                addr = addr + 故障信息字节数量 * count;
                            }
                        }
                        else
                        {
                            数据传输循环标志 = false;
                        }
                        break;
                    default:
                        break;
                }
            }
            // Reached when the loop ends normally, after completion, a cancel click or port
            // removal; the next job can open this port only after this call.
            串口组件.Close();
        }

        /// <summary>
        /// Moves the 200 parameter slots as four blocks of 50, one block per step, on 串口组件1.
        /// </summary>
        private void 数据传输1_DoWork(object sender, DoWorkEventArgs e)
        {
            string ss = "";
            int z = 0;
            int addr = 0x1000;
            while (数据传输循环标志1)
            {
                switch (异步任务内容1)
                {
                    case "写入参数信息":
                        if (z < 4)
                        {
                            ss = "";
                            for (int i = 0; i < 50; i++)
                            {
                                ss = ss + 参数信息str[z * 50 + i];
                            }
                            // Block addresses are 0x1200 + z × 100, with the step in decimal:
                            // 0x1200, 0x1264, 0x12C8, 0x132C. Each block is 50 slots × 4 hex
                            // characters = 200 characters.
                            addr = 0x1200 + z * 100;
                            if (Com_Write(0, (UInt16)addr, ss, 串口组件1) == 1)
                            {
                                z++;
                                数据传输1.ReportProgress(z);
                            }
                        }
                        else
                        {
                            数据传输循环标志1 = false;
                        }
                        break;
                    case "读取参数信息":
                        if (z < 4)
                        {
                            addr = 0x1200 + z * 100;
                            // 100 words return 200 characters, i.e. 50 values of four hex digits.
                            if (Com_Read(0, (UInt16)addr, 100, ref ss, 串口组件1) == 1)
                            {
                                int c=0;
                                try
                                {
                                    for (int i = 0; i < 50; i++)
                                    {
                                        // The parse checks that the four characters are hex before
                                        // they are stored; a bad value shows the exception
                                        // message, leaves the rest of this block's slots
                                        // unchanged, and the block still counts as done.
                                        c = Int32.Parse(ss.Substring(i * 4, 4), System.Globalization.NumberStyles.HexNumber);
                                        参数信息str[z * 50 + i] = ss.Substring(i * 4, 4);
                                    }
                                }
                                catch (Exception ex)
                                {
                                   MessageBox.Show(ex.Message);
                                }
                                z++;
                                数据传输1.ReportProgress(z);
                            }
                        }
                        else
                        {
                            数据传输循环标志1 = false;
                        }
                        break;
                    default:
                        break;
                }
            }
            串口组件1.Close();
        }

        /// <summary>
        /// Runs on the UI thread for each report from 数据传输; reaching Maximum is the completion
        /// signal for both fault jobs.
        /// </summary>
        private void 数据传输_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            故障信息烧写进度.Value = e.ProgressPercentage;
            if (故障信息烧写进度.Value == 故障信息烧写进度.Maximum)
            {
                switch (异步任务内容)
                {
                    case "写入故障信息":
                        MessageBox.Show("故障信息设置完成！");
                        故障代码烧写.Text = "故障代码烧写";
                        故障代码烧写.BackColor = Color.Green;
                        break;
                    case "读取故障信息":
                        MessageBox.Show("故障信息读取完成！");
                        故障代码读取.Text = "故障代码读取";
                        故障代码读取.BackColor = Color.Green;
                        // The table is rebuilt from scratch with three columns; each name is the
                        // entry after its 4 code characters, still padded with spaces.
                        故障信息表.Clear();
                        故障信息表.Columns.Clear();
                        故障信息表.Columns.Add("No.");
                        故障信息表.Columns.Add("故障代码");
                        故障信息表.Columns.Add("故障名称");
                        for (int num = 0; num < 故障信息条数; num++)
                        {
                            string[] dataList = new string[3];
                            dataList[0] = num.ToString();
                            dataList[1] = 故障信息int[num];
                            dataList[2] = 故障信息str[num].Substring(4);
                            故障信息表.Rows.Add(dataList);
                        }
                        数据表格.DataSource = 故障信息表;
                        // Shows the name length read from the device in the combo, which
                        // 打开文件_Click reads on the next load.
                        故障字符数量.Text = 故障代码字符数量.ToString();
                        // Enables writing the read entries back; 故障信息str, the count and the sizes
                        // already hold what the write path needs.
                        故障代码烧写.Enabled = true;
                        break;
                    default:
                        break;
                }
                return;
            }
            else if (故障信息烧写进度.Value == 0)
            {
                // A value of 0 only comes from the read header step, and at that point 故障信息传输总进度
                // holds the real step count.
                故障信息烧写进度.Maximum = 故障信息传输总进度;
                故障信息烧写进度.Minimum = 0;
            }
            return;
        }
        /// <summary>
        /// Completes parameter jobs when the bar reaches its Maximum of 4.
        /// </summary>
        private void 数据传输1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            参数信息烧写进度.Value = e.ProgressPercentage;
            if (参数信息烧写进度.Value == 参数信息烧写进度.Maximum)
            {
                switch (异步任务内容1)
                {
                    case "写入参数信息":
                        MessageBox.Show("参数信息设置完成！");
                        参数代码烧写.Text = "参数代码烧写";
                        参数代码烧写.BackColor = Color.Green;
                        break;
                    case "读取参数信息":
                        MessageBox.Show("参数信息读取完成！");
                        参数代码读取.Text = "参数代码读取";
                        参数代码读取.BackColor = Color.Green;
                        // A read replaces the table with 200 rows, one per slot; 功能 is left empty
                        // and 地址 is generated, so the sheet's own texts are not kept.
                        参数信息表.Clear();
                        参数信息表.Columns.Clear();
                        参数信息表.Columns.Add("No.");
                        参数信息表.Columns.Add("功能");
                        参数信息表.Columns.Add("地址");
                        参数信息表.Columns.Add("参数值");
                        for (int num = 0; num < 200; num++)
                        {
                            string[] dataList = new string[4];
                            dataList[0] = num.ToString();
                            dataList[1] = "";
                            dataList[2] = "参数" + num.ToString();
                            // Slots hold hex text and are shown as decimal, e.g. 03E8 → 1000.
                            dataList[3] = Int32.Parse(参数信息str[num], System.Globalization.NumberStyles.HexNumber).ToString();
                            参数信息表.Rows.Add(dataList);
                        }
                        参数信息表格.DataSource = 参数信息表;
                        参数代码烧写.Enabled = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Listens for device-change broadcasts so the port lists follow serial ports being plugged
        /// in or removed.
        /// </summary>
        protected override void WndProc(ref Message m)//监听硬件改变
        {
            switch (m.Msg)
            {
                case WM_DEVICE_CHANGE:
                    switch ((int)m.WParam)
                    {
                        case DBT_DEVICEARRIVAL:
                            // Reads the common header first; only port-type broadcasts carry a
                            // port name after the fixed part.
                            dbhdr = (DEV_BROADCAST_HDR)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_HDR));
                            if (dbhdr.dbch_devicetype == DBT_DEVTYP_PORT)
                            {
                                // The name is a UTF-16 string that begins right after the three
                                // uints, 12 bytes past LParam.
                                string str = Marshal.PtrToStringUni((System.IntPtr)((long)m.LParam + Marshal.SizeOf(typeof(DEV_BROADCAST_PORT_Fixed))));
                                // A new port is added to all three lists and selected in each of
                                // them.
                                串口列表.Items.Add(str);
                                串口列表.SelectedItem = str;
                                参数信息端口.Items.Add(str);
                                参数信息端口.SelectedItem = str;
                                基本信息端口.Items.Add(str);
                                基本信息端口.SelectedItem = str;
                            }
                            break;
                        case DBT_DEVICE_REMOVE_COMPLETE:
                            dbhdr = (DEV_BROADCAST_HDR)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_HDR));
                            if (dbhdr.dbch_devicetype == DBT_DEVTYP_PORT)
                            {
                                string str = Marshal.PtrToStringUni((System.IntPtr)((long)m.LParam + Marshal.SizeOf(typeof(DEV_BROADCAST_PORT_Fixed))));
                                // Removal is by name; Remove does nothing if the name is not
                                // listed.
                                串口列表.Items.Remove(str);
                                参数信息端口.Items.Remove(str);
                                基本信息端口.Items.Remove(str);

                                // Resets the basic, parameter and fault buttons and clears all
                                // three loop flags, so any running worker stops looping and closes
                                // its port.
                                基本参数设置.Text = "参数设置";
                                基本参数设置.BackColor = Color.Green;
                                基本参数读取.Text = "参数读取";
                                基本参数读取.BackColor = Color.Green;
                                数据传输循环标志2 = false;

                                参数代码烧写.Text = "参数代码烧写";
                                参数代码烧写.BackColor = Color.Green;
                                参数代码读取.Text = "参数代码读取";
                                参数代码读取.BackColor = Color.Green;
                                数据传输循环标志1 = false;

                                故障代码烧写.Text = "故障代码烧写";
                                故障代码烧写.BackColor = Color.Green;
                                故障代码读取.Text = "故障代码读取";
                                故障代码读取.BackColor = Color.Green;
                                数据传输循环标志 = false;
                            }
                            break;
                    }
                    break;
                default:
                    break;
            }
            // Base processing still runs for every message, handled here or not.
            base.WndProc(ref m);
        }

        public int Com_Read(UInt16 StationNum, UInt16 StartAdress, UInt16 WordNum, ref string ReadData, System.IO.Ports.SerialPort sp)
        {
            string send;
            // The address is written as four upper-case hex digits.
            string sAddr = Convert.ToString(StartAdress, 16).PadLeft(4, '0').ToUpper();
            // The word count is written in decimal, unlike the address: 100 becomes 0100.
            string sWordNum = Convert.ToString(WordNum).PadLeft(4, '0');
            string sStationNum = Convert.ToString(StationNum).PadLeft(2, '0');
            send = "@" + sStationNum + "RD" + sAddr + sWordNum;
            send = send + FCS(send) + "*\r";
            byte[] sentBytes = System.Text.Encoding.GetEncoding("gb2312").GetBytes(send);
            sp.Write(sentBytes, 0, sentBytes.Length);
            // Fixed 200 ms pause before polling for the reply.
            Thread.Sleep(200);
            // The reply carries two characters per requested word.
            int datalength = WordNum * 2;
            // Polls every 10 ms until the full reply is buffered; the counter adds 10 per pass up
            // to ReadTimeout (500 from the designer), so the extra wait is about half a second at
            // most. Full length = '@' + station (2) + 4 characters + data + FCS (2) + "*\r" (2),
            // e.g. 211 bytes for 100 words.
            for (int 等待 = 0; 等待 < sp.ReadTimeout && sp.BytesToRead < 1 + 2 + 2 + 2 + datalength + 2 + 2; 等待 += 10)
            {
                Thread.Sleep(10);
            }
            // Takes whatever is buffered; a reply that is short or long fails the length check
            // below.
            byte[] ReceiveBytes = new byte[sp.BytesToRead];
            sp.Read(ReceiveBytes, 0, ReceiveBytes.Length);
            string receiveData = System.Text.Encoding.GetEncoding("gb2312").GetString(ReceiveBytes);
            // The four bytes between the station number and the data are not checked.
            if (ReceiveBytes.Length == 1 + 2 + 2 + 2 + datalength + 2 + 2 && ReceiveBytes[0] == '@' && receiveData.Substring(1, 2) == sStationNum &&
                ReceiveBytes[ReceiveBytes.Length - 2] == '*' && ReceiveBytes[ReceiveBytes.Length - 1] == '\r')
            {
                // Drops the FCS and "*\r" so the check value can be recomputed over everything
                // before them.
                receiveData = receiveData.Substring(0, receiveData.Length - 4);
                byte[] FCS1 = System.Text.Encoding.GetEncoding("gb2312").GetBytes(FCS(receiveData));
                if (FCS1[0] == ReceiveBytes[ReceiveBytes.Length - 4] && FCS1[1] == ReceiveBytes[ReceiveBytes.Length - 3])
                {
                    // The data part starts at byte 7.
                    ReadData = System.Text.Encoding.GetEncoding("gb2312").GetString(ReceiveBytes, 7, datalength);    //返回的数据
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Starts or cancels reading the 20-character basic-settings block; the decoded values are
        /// applied to the controls on completion.
        /// </summary>
        private void 基本参数读取_Click(object sender, EventArgs e)
        {
            if (基本信息端口.SelectedItem == null)
            {
                MessageBox.Show("未选定串口！");
                return;
            }
            if (基本参数读取.Text == "参数读取")
            {
                try
                {
                    串口组件2.PortName = 基本信息端口.SelectedItem.ToString();
                    串口组件2.Open();
                    基本参数读取.Text = "取消";
                    基本参数读取.BackColor = Color.Red;
                    // One step: the whole block is read in a single exchange.
                    基本信息烧写进度.Maximum = 1;
                    基本信息烧写进度.Minimum = 0;
                    基本信息烧写进度.Step = 1;
                    异步任务内容2 = "读取参数信息";
                    数据传输循环标志2 = true;
                    数据传输2.RunWorkerAsync();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                if (串口组件2.IsOpen)
                {
                    基本参数读取.Text = "参数读取";
                    基本参数读取.BackColor = Color.Green;
                    数据传输循环标志2 = false;
                    数据传输2.CancelAsync();
                    return;
                }
                else
                {
                    MessageBox.Show("串口未开启！");
                    return;
                }
            }
        }

        /// <summary>
        /// Packs the settings into 基本信息str on the UI thread before starting the worker, so the
        /// worker only sends the finished string.
        /// </summary>
        private void 基本参数设置_Click(object sender, EventArgs e)
        {
            if (基本信息端口.SelectedItem == null)
            {
                MessageBox.Show("未选定串口！");
                return;
            }
            if (基本参数设置.Text == "参数设置")
            {
                Int32 value = 0;
                try
                {
                    串口组件2.PortName = 基本信息端口.SelectedItem.ToString();
                    串口组件2.Open();
                    基本参数设置.Text = "取消";
                    基本参数设置.BackColor = Color.Red;
                    基本信息烧写进度.Maximum = 1;
                    基本信息烧写进度.Minimum = 0;
                    基本信息烧写进度.Step = 1;
                    // Combos send their index (baud 0–4, protocol 0–3, run mode 0–1, keys 0–1) as
                    // two hex digits.
                    string str1 = 人机界面波特率.SelectedIndex.ToString("x").PadLeft(2, '0');
                    string str2 = 人机界面通讯协议.SelectedIndex.ToString("x").PadLeft(2, '0');
                    value = (int)人机界面通讯基地址.Value;
                    string str3 = value.ToString("x").PadLeft(4, '0');
                    // Contrast, interval, parameter count and backlight fit two hex digits because
                    // their ranges end at 100, 10, 200 and 255.
                    value = (int)人机界面液晶对比度.Value;
                    string str4 = value.ToString("x").PadLeft(2, '0');
                    value = (int)人机界面通讯间隔.Value;
                    string str5 = value.ToString("x").PadLeft(2, '0');
                    value = (int)人机界面参数数量.Value;
                    string str6 = value.ToString("x").PadLeft(2, '0');
                    value = (int)人机界面背光时间.Value;
                    string str7 = value.ToString("x").PadLeft(2, '0');
                    string str8 = 人机界面运行模式.SelectedIndex.ToString("x").PadLeft(2, '0');
                    string str9 = 人机界面按键设置.SelectedIndex.ToString("x").PadLeft(2, '0');
                    // The field order is fixed and must match the offsets parsed in
                    // 数据传输2_ProgressChanged: baud (0), protocol (2), base address (4, four
                    // digits), parameter count (8), contrast (10), run mode (12), keys (14),
                    // interval (16), backlight (18). The designer defaults give
                    // 00000000003C0000013C once upper-cased.
                    基本信息str = str1 + str2 + str3 + str6 + str4 + str8 + str9 + str5 + str7;
                    异步任务内容2 = "写入参数信息";
                    数据传输循环标志2 = true;
                    数据传输2.RunWorkerAsync();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                if (串口组件2.IsOpen)
                {
                    基本参数设置.Text = "参数设置";
                    基本参数设置.BackColor = Color.Green;
                    数据传输循环标志2 = false;
                    数据传输2.CancelAsync();
                    return;
                }
                else
                {
                    MessageBox.Show("串口未开启！");
                    return;
                }
            }
        }
        /// <summary>
        /// Serves five jobs on 串口组件2, chosen by 异步任务内容2: the settings jobs take one step, the card
        /// jobs 40 and the title write 6.
        /// </summary>
        private void 数据传输2_DoWork(object sender, DoWorkEventArgs e)
        {
            int z = 0, addr = 0;
            while (数据传输循环标志2)
            {
                switch (异步任务内容2)
                {
                    case "写入参数信息":
                        if (z == 0)
                        {
                            addr = 0;
                            // Digits from ToString("x") are lower-case; upper-casing before
                            // Com_Write matches the other hex fields.
                            基本信息str = 基本信息str.ToUpper();
                            // The basic-settings block lives at address 0.
                            if (Com_Write(0, (UInt16)addr, 基本信息str, 串口组件2) == 1)
                            {
                                z++;
                                数据传输2.ReportProgress(z);
                            }
                        }
                        else
                        {
                            数据传输循环标志2 = false;
                        }
                        break;
                    case "读取参数信息":
                        if (z == 0)
                        {
                            addr=0;
                            // 10 words return 20 characters, exactly the layout built in
                            // 基本参数设置_Click.
                            if (Com_Read(0, (UInt16)addr, 10, ref 基本信息str, 串口组件2) == 1)
                            {
                                z++;
                                数据传输2.ReportProgress(z);
                            }
                        }
                        else
                        {
                            数据传输循环标志2 = false;
                        }
                        break;
                    case "读取卡号":
                        if (z < 40)
                        {
                            // Card blocks sit at 0x200 + z × 100 (decimal step), 40 blocks of 100
                            // words; each reply's 200 characters are kept as they are in
                            // 卡号信息str[z].
                            addr = 0x200 + z * 100;
                            if (Com_Read(0, (UInt16)addr, 100, ref 卡号信息str[z], 串口组件2) == 1)
                            {
                                z++;
                                数据传输2.ReportProgress(z);
                            }
                        }
                        else
                        {
                            数据传输循环标志2 = false;
                        }
                        break;
                    case "写入卡号":
                        if (z < 40)
                        {
                            addr = 0x200 + z * 100;
                            // Writes back exactly the strings a read stored; the write button is
                            // enabled only after a read completes.
                            if (Com_Write(0, (UInt16)addr, 卡号信息str[z], 串口组件2) == 1)
                            {
                                z++;
                                数据传输2.ReportProgress(z);
                            }
                        }
                        else
                        {
                            数据传输循环标志2 = false;
                        }
                        break;
                    case "标题写入":
                        if (z < 6)
                        {
                            // Title blocks sit at 0x1400 + z × 100; each carries up to 100 image
                            // bytes as two hex digits per byte.
                            addr = 0x1400 + z* 100;
                            string str = "";
                            for (int i = 0; i < 100; i++)
                            {
                                // The image has 576 bytes, so blocks 0–4 carry 100 bytes each and
                                // block 5 the last 76.
                                if (i + z * 100 >= 24 * 24)
                                {
                                    break;
                                }
                                str += 图片字节数组[i+z*100].ToString("x").PadLeft(2,'0').ToUpper();
                            }
                            if (Com_Write(0, (UInt16)addr, str, 串口组件2) == 1)
                            {
                                z++;
                                数据传输2.ReportProgress(z);
                            }
                        }
                        else
                        {
                            数据传输循环标志2 = false;
                        }
                        break;
                    default:
                        break;
                }
            }
            串口组件2.Close();
        }

        /// <summary>
        /// Finishes whichever 串口组件2 job is running when the bar reaches the Maximum its button set
        /// (1, 40 or 6).
        /// </summary>
        private void 数据传输2_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            基本信息烧写进度.Value = e.ProgressPercentage;
            if (基本信息烧写进度.Value == 基本信息烧写进度.Maximum)
            {
                switch (异步任务内容2)
                {
                    case "写入参数信息":
                        MessageBox.Show("基本信息设置完成！");
                        基本参数设置.Text = "参数设置";
                        基本参数设置.BackColor = Color.Green;
                        break;
                    case "读取参数信息":
                        MessageBox.Show("基本信息读取完成！");
                        基本参数读取.Text = "参数读取";
                        基本参数读取.BackColor = Color.Green;
                        // Decodes the 20-character block at the same offsets it was packed with,
                        // each field parsed as hex.
                        人机界面波特率.SelectedIndex = Int32.Parse(基本信息str.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                        人机界面通讯协议.SelectedIndex = Int32.Parse(基本信息str.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                        人机界面通讯基地址.Value = Int32.Parse(基本信息str.Substring(4, 4), System.Globalization.NumberStyles.HexNumber);
                        人机界面参数数量.Value = Int32.Parse(基本信息str.Substring(8, 2), System.Globalization.NumberStyles.HexNumber);
                        人机界面液晶对比度.Value = Int32.Parse(基本信息str.Substring(10, 2), System.Globalization.NumberStyles.HexNumber);
                        人机界面运行模式.SelectedIndex = Int32.Parse(基本信息str.Substring(12, 2), System.Globalization.NumberStyles.HexNumber);
                        人机界面按键设置.SelectedIndex = Int32.Parse(基本信息str.Substring(14, 2), System.Globalization.NumberStyles.HexNumber);
                        人机界面通讯间隔.Value = Int32.Parse(基本信息str.Substring(16, 2), System.Globalization.NumberStyles.HexNumber);
                        人机界面背光时间.Value = Int32.Parse(基本信息str.Substring(18, 2), System.Globalization.NumberStyles.HexNumber);
                        break;
                    case "写入卡号":
                        MessageBox.Show("卡号写入完成！");
                        卡号写入.Text = "卡号写入";
                        卡号写入.BackColor = Color.Green;
                        break;
                    case "读取卡号":
                        MessageBox.Show("卡号读取完成！");
                        卡号读取.Text = "卡号读取";
                        卡号读取.BackColor = Color.Green;
                        // Card write becomes available only after a full read has filled 卡号信息str.
                        卡号写入.Enabled = true;
                        break;
                    case "标题写入":
                        MessageBox.Show("标题写入完成！");
                        写入标题.Text = "写入标题";
                        写入标题.BackColor = Color.Green;
                        写入标题.Enabled = true;
                        break;
                    default:
                        break;
                }
            }
            return;
        }

        /// <summary>
        /// Unlike the other buttons on 串口组件2, checks IsOpen first and reports the port as busy
        /// instead of letting Open throw.
        /// </summary>
        private void 卡号读取_Click(object sender, EventArgs e)
        {
            if (基本信息端口.SelectedItem == null)
            {
                MessageBox.Show("未选定串口！");
                return;
            }
            if (卡号读取.Text == "卡号读取")
            {
                if (!串口组件2.IsOpen)
                {
                    try
                    {
                        串口组件2.PortName = 基本信息端口.SelectedItem.ToString();
                        串口组件2.Open();
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    卡号读取.Text = "取消";
                    卡号读取.BackColor = Color.Red;
                    // Forty steps, one per card block.
                    基本信息烧写进度.Maximum = 40;
                    基本信息烧写进度.Minimum = 0;
                    基本信息烧写进度.Step = 1;
                    异步任务内容2 = "读取卡号";
                    数据传输循环标志2 = true;
                    数据传输2.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show("串口占用！");
                    return;
                }
            }
            else
            {
                if (串口组件2.IsOpen)
                {
                    卡号读取.Text = "卡号读取";
                    卡号读取.BackColor = Color.Green;
                    数据传输循环标志2 = false;
                    数据传输2.CancelAsync();
                    return;
                }
                else
                {
                    MessageBox.Show("串口未开启！");
                    return;
                }
            }
        }
        /// <summary>
        /// Sends the 40 card blocks read earlier to the same addresses, possibly on another device;
        /// it refuses to start while 串口组件2 is open.
        /// </summary>
        private void 卡号写入_Click(object sender, EventArgs e)
        {
            if (基本信息端口.SelectedItem == null)
            {
                MessageBox.Show("未选定串口！");
                return;
            }
            if (卡号写入.Text == "卡号写入")
            {
                if (!串口组件2.IsOpen)
                {
                    try
                    {
                        串口组件2.PortName = 基本信息端口.SelectedItem.ToString();
                        串口组件2.Open();
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    卡号写入.Text = "取消";
                    卡号写入.BackColor = Color.Red;
                    基本信息烧写进度.Maximum = 40;
                    基本信息烧写进度.Minimum = 0;
                    基本信息烧写进度.Step = 1;
                    异步任务内容2 = "写入卡号";
                    数据传输循环标志2 = true;
                    数据传输2.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show("串口占用！");
                    return;
                }
            }
            else
            {
                if (串口组件2.IsOpen)
                {
                    卡号写入.Text = "卡号写入";
                    卡号写入.BackColor = Color.Green;
                    数据传输循环标志2 = false;
                    数据传输2.CancelAsync();
                    return;
                }
                else
                {
                    MessageBox.Show("串口未开启！");
                    return;
                }
            }
        }

        /// <summary>
        /// Exports whatever 参数信息表 holds, from a file or rebuilt after a read; the file is in .xls
        /// format whatever extension is typed.
        /// </summary>
        private void 参数信息导出_Click(object sender, EventArgs e)
        {
            var fileDialog = new SaveFileDialog();
            fileDialog.Filter = "Excel文件(*.xls)(*.xlsx)|*.xls;*.xlsx";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                RenderDataTableToExcel(参数信息表, fileDialog.FileName);
                MessageBox.Show("参数信息导出成功！");
            }

        }

        private void 公司网址_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("www.company.example");
        }

        /// <summary>
        /// Sends a write frame ('@', station, WD, four hex address digits, the data, FCS, "*\r")
        /// and returns 1 only for an 11-character reply with the right start, station, terminator
        /// and check value.
        /// </summary>
        private int Com_Write(UInt16 StationNum, UInt16 StartAdress, string WriteData, System.IO.Ports.SerialPort sp)
        {
            string send;
            string sAddr = Convert.ToString(StartAdress, 16).PadLeft(4, '0').ToUpper();
            string sStationNum = Convert.ToString(StationNum).PadLeft(2, '0');
            send = "@" + sStationNum + "WD" + sAddr + WriteData;
            send = send + FCS(send) + "*\r";
            byte[] sentBytes = System.Text.Encoding.GetEncoding("gb2312").GetBytes(send);
            sp.Write(sentBytes, 0, sentBytes.Length);
            // Unlike Com_Read there is no polling: only what arrived within this 200 ms pause is
            // read, so a later reply counts as a failure and the worker repeats the write.
            Thread.Sleep(200);
            // Read as characters through the port's encoding rather than as bytes.
            char[] ReceiveBytes = new char[sp.BytesToRead];
            sp.Read(ReceiveBytes, 0, ReceiveBytes.Length);

            // 11 = '@' + station (2) + 4 characters + FCS (2) + "*\r" (2); the 4 middle characters
            // are not checked.
            if (ReceiveBytes.Length == 11 && ReceiveBytes[0] == '@' && ReceiveBytes[1].ToString() + ReceiveBytes[2].ToString() == sStationNum &&
                ReceiveBytes[ReceiveBytes.Length - 2] == '*' && ReceiveBytes[ReceiveBytes.Length - 1] == '\r')
            {
                // The check value is recomputed over the first 7 characters.
                string rt = new string(ReceiveBytes, 0, ReceiveBytes.Length - 4);
                char[] FCS1 = FCS(rt).ToCharArray();
                if (FCS1[0] == ReceiveBytes[ReceiveBytes.Length - 4] && FCS1[1] == ReceiveBytes[ReceiveBytes.Length - 3])
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Accepts only a 192×24 one-bit BMP and converts it into 图片字节数组: 24 rows of 24 bytes (192
        /// pixels ÷ 8), top row first, with set bits marking the darker palette colour.
        /// </summary>
        private void 载入图片_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "图片文件(*.bmp)|*.bmp";
            if (System.Windows.Forms.DialogResult.OK == fileDialog.ShowDialog())
            {
                filePath = fileDialog.FileName;
                // The size is checked first and the Image disposed on both paths so the file is
                // not held open.
                Image i = Image.FromFile(filePath);
                if (i.Width != 192 || i.Height != 24)
                {
                    i.Dispose();
                    MessageBox.Show("图片分辨率要求192*24！");
                    return;
                }
                i.Dispose();
                Bitmap bitmap = (Bitmap)Bitmap.FromFile(filePath);
                if (bitmap.PixelFormat != System.Drawing.Imaging.PixelFormat.Format1bppIndexed)
                {
                    bitmap.Dispose();
                    MessageBox.Show("图片要求单色位图！");
                    return;
                }
                // Re-encodes the bitmap as BMP so its raw bytes can be indexed; the stream is not
                // closed because the Image shown in 标题图片 is read from it.
                MemoryStream stream = new MemoryStream();
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                标题图片.Image = Image.FromStream(stream);
                byte[] src = stream.ToArray();
                // Perceived brightness of palette entries 0 and 1 with weights 0.299, 0.587 and
                // 0.114; e.g. black gives 0 and white 255.
                double bg = bitmap.Palette.Entries[0].R * 0.299 + 
                    bitmap.Palette.Entries[0].G * 0.587 + 
                    bitmap.Palette.Entries[0].B * 0.114;
                 double fg = bitmap.Palette.Entries[1].R * 0.299 +
                    bitmap.Palette.Entries[1].G * 0.587 +
                    bitmap.Palette.Entries[1].B * 0.114;
                // If entry 0 is brighter, a 1 bit already marks the darker colour and bytes are
                // copied as they are; otherwise (including equal brightness) every byte is
                // inverted.
                if (bg>fg)
                {
                    for (int i1 = 0; i1 < 24; i1++)
                        for (int i2 = 0; i2 < 24; i2++)
                        {
                            // Pixel data starts at byte 62, which is 14 + 40 header bytes plus two
                            // 4-byte palette entries. Rows are 24 bytes, a multiple of 4, so there
                            // is no padding; BMP stores rows bottom-up, so source row i1 goes to
                            // row 23 − i1.
                            图片字节数组[(23 - i1) * 24 + i2] = src[62 + i1 * 24 + i2];
                        }
                }
                else
                {
                    for (int i1 = 0; i1 < 24; i1++)
                        for (int i2 = 0; i2 < 24; i2++)
                        {
                            图片字节数组[(23 - i1) * 24 + i2] = (byte)~src[62 + i1 * 24 + i2];
                        }
                }
                bitmap.Dispose();
                // Title writing becomes possible only after an image has passed both checks.
                写入标题.Enabled = true;
            }
        }

        /// <summary>
        /// Puts back the title remembered for the selected tab: index 0 is the basic tab, 1 the
        /// parameter tab, 2 the fault tab; the instructions tab at 3 keeps the current title.
        /// </summary>
        private void 选项卡_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabControl tabControl = (TabControl)sender;
            switch (tabControl.SelectedIndex)
            {
                case 0:
                    this.Text = 基本标签标题;
                    break;
                case 1:
                    this.Text = 参数标签标题;
                    break;
                case 2:
                    this.Text = 故障标签标题;
                    break;
                default:
                    break;
            }
        }

        private string FCS(string Value)   //异或校验函数
        {
            byte result = 0;
            byte[] data = System.Text.Encoding.GetEncoding("gb2312").GetBytes(Value);
            for (int i = 0; i < data.Length; i++)
            {
                result = (byte)(result ^ data[i]);
            }
            return result.ToString("X").PadLeft(2, '0');
        }

        /// <summary>
        /// Reads one sheet by index into a DataTable with the same header and row rules as
        /// ExcelToDataSet, without password handling.
        /// </summary>
        public static DataTable RenderDataTableFromExcel(string filePath, int SheetIndex, int HeaderRowIndex, bool HaveHeader)
        {
            using (FileStream fs = new FileStream(filePath, FileMode.Open))
            {
                IWorkbook workbook = WorkbookFactory.Create(fs);
                ISheet sheet = workbook.GetSheetAt(SheetIndex);
                DataTable table = new DataTable();
                IRow headerRow = sheet.GetRow(HeaderRowIndex);
                // LastCellNum is one past the last cell, so it serves as an exclusive bound; cells
                // beyond the header row's width are ignored in data rows.
                int cellCount = headerRow.LastCellNum;

                for (int j = headerRow.FirstCellNum; j < cellCount; j++)
                {
                    // With a header, columns take the header cells' text; without one they are
                    // named f0, f1, … by position.
                    DataColumn column = new DataColumn(HaveHeader ? headerRow.GetCell(j).StringCellValue : "f" + j);
                    table.Columns.Add(column);
                }
                // Data starts one row after the sheet's first row when there is a header, whatever
                // HeaderRowIndex is.
                for (int i = (HaveHeader ? sheet.FirstRowNum + 1 : sheet.FirstRowNum); i <= sheet.LastRowNum; i++)
                {
                    IRow row = sheet.GetRow(i);
                    // Missing rows are skipped, so later rows move up in the table.
                    if (row == null)
                    {
                        continue;
                    }
                    DataRow dataRow = table.NewRow();

                    for (int j = row.FirstCellNum; j < cellCount; j++)
                    {
                        if (row.GetCell(j) != null)
                        {
                            // Every cell is stored as its ToString text, so numbers arrive as
                            // strings and the callers convert them.
                            dataRow[j] = row.GetCell(j).ToString();
                        }
                    }
                    table.Rows.Add(dataRow);
                }
                fs.Close();
                workbook = null;
                return table;
            }
        }

        /// <summary>
        /// Sends 图片字节数组 in six steps through 串口组件2; the button is enabled only after 载入图片_Click has
        /// accepted an image.
        /// </summary>
        private void 写入标题_Click(object sender, EventArgs e)
        {
            if (基本信息端口.SelectedItem == null)
            {
                MessageBox.Show("未选定串口！");
                return;
            }
            if (写入标题.Text == "写入标题")
            {
                try
                {
                    串口组件2.PortName = 基本信息端口.SelectedItem.ToString();
                    串口组件2.Open();
                    写入标题.Text = "取消";
                    写入标题.BackColor = Color.Red;
                    基本信息烧写进度.Maximum = 6;
                    基本信息烧写进度.Minimum = 0;
                    基本信息烧写进度.Step = 1;
                    异步任务内容2 = "标题写入";
                    数据传输循环标志2 = true;
                    数据传输2.RunWorkerAsync();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                if (串口组件2.IsOpen)
                {
                    写入标题.Text = "写入标题";
                    写入标题.BackColor = Color.Green;
                    数据传输循环标志2 = false;
                    数据传输2.CancelAsync();
                    return;
                }
                else
                {
                    MessageBox.Show("串口未开启！");
                    return;
                }
            }
        }

        /// <summary>
        /// Index 3 forces baud index 4 and parameter count 7, locks those and the interval, and
        /// limits the base address to 9; any other protocol unlocks them and restores the 65535
        /// limit.
        /// </summary>
        private void 人机界面通讯协议_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (人机界面通讯协议.SelectedIndex == 3)
            {
                人机界面波特率.SelectedIndex = 4;
                人机界面波特率.Enabled = false;
                人机界面参数数量.Value = 7;
                人机界面参数数量.Enabled = false;
                人机界面通讯间隔.Enabled = false;
                人机界面通讯基地址.Maximum = 9;
            }
            else
            {
                人机界面波特率.Enabled = true;
                人机界面参数数量.Enabled = true;
                人机界面通讯间隔.Enabled = true;
                人机界面通讯基地址.Maximum = 65535;
            }
        }

        //写Excel文档函数
        public static Stream RenderDataTableToExcel(DataTable SourceTable)
        {
            // HSSFWorkbook writes the binary .xls format, whatever extension the target file has.
            HSSFWorkbook workbook = new HSSFWorkbook();
            MemoryStream ms = new MemoryStream();
            // The sheet is named after TableName, which the loaders reset to 故障信息表 or 参数信息表.
            ISheet sheet = workbook.CreateSheet(SourceTable.TableName);
            // Row 0 holds bold, centred, grey-filled column names; data starts at row 1.
            IRow headerRow = sheet.CreateRow(0);
            IFont font1 = workbook.CreateFont();
            ICellStyle headStyle = workbook.CreateCellStyle();
            font1.IsBold = true;
            headStyle.FillPattern = FillPattern.SolidForeground;
            headStyle.FillForegroundColor = NPOI.HSSF.Util.HSSFColor.Grey25Percent.Index;
            headStyle.SetFont(font1);
            headStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            foreach (DataColumn column in SourceTable.Columns)
            {
                ICell HeadCell = headerRow.CreateCell(column.Ordinal);
                HeadCell.CellStyle = headStyle;
                HeadCell.SetCellValue(SourceTable.Columns[column.Ordinal].ToString());
            }
            int rowCount = 1;
            foreach (DataRow row in SourceTable.Rows)
            {
                IRow dataRow = sheet.CreateRow(rowCount);
                foreach (DataColumn column in SourceTable.Columns)
                {
                    // Every value is written as text.
                    dataRow.CreateCell(column.Ordinal).SetCellValue(row[column].ToString());
                }
                rowCount++;
            }
            workbook.Write(ms);
            ms.Flush();
            // Rewound so the caller can read from the start.
            ms.Position = 0;
            sheet = null;
            headerRow = null;
            workbook = null;
            return ms;
        }

        //写Excel文档函数
        public static void RenderDataTableToExcel(DataTable SourceTable, string FileName)
        {
            // Builds the workbook in memory, then copies its bytes to the file.
            MemoryStream ms = RenderDataTableToExcel(SourceTable) as MemoryStream;
            WriteSteamToFile(ms, FileName);
        }

        //写到文件函数
        public static void WriteSteamToFile(MemoryStream ms, string FileName)
        {

            // FileMode.Create replaces any existing file.
            FileStream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write);
            byte[] data = ms.ToArray();
            fs.Write(data, 0, data.Length);
            fs.Flush();
            fs.Close();
            data = null;
            ms = null;
        }
        //灰度,即转黑白,这样容易进行二值化处理
        unsafe public Bitmap Gray(Bitmap b)
        {
            // Locks the bitmap as 24-bit BGR and sets all three channels of each pixel to 0.299R +
            // 0.587G + 0.114B, e.g. R200 G100 B50 → 124; the same Bitmap is modified and returned.
            BitmapData bd = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            int stride = bd.Stride;
            int stridenew = bd.Width * 3;//记录实际图像显示宽度,对齐后的宽度-实际宽度=每行增加的像素量,注意bmp文件是对齐的
            byte* ptr = (byte*)(void*)bd.Scan0; //扫面线指针转化为byte型

            // Padding bytes at the end of each row, skipped after each row; e.g. width 10 gives 30
            // pixel bytes in a 32-byte stride, so add is 2.
            int add = stride - stridenew;//每行增加的像素量,用来进行归位

            byte r, g, b1;
            for (int i = 0; i < b.Height; i++)
            {
                for (int j = 0; j < b.Width; j++)
                {
                    b1 = *(ptr);   //[j * 3]为B通道颜色值
                    g = *(ptr + 1);//[j * 3 + 1]为G通道颜色值
                    r = *(ptr + 2);//[j * 3 + 2]为R通道颜色值
                    //按照灰度计算公式计算该点的灰度值
                    *(ptr) = *(ptr + 1) = *(ptr + 2) = (byte)(0.299 * r + 0.587 * g + 0.114 * b1);
                    //移动指针进行下一个像素计算

                    ptr += 3;
                }
                //移动指针进行下一行计算的归位+换行
                ptr += add;
            }
            b.UnlockBits(bd);
            return b;
        }


        //阈值分割,0~255为黑~白,threshold为指定阈值,基于最简单的阈值分割,共2类
        unsafe public Bitmap Threshoding(Bitmap b, byte threshold)
        {
            // Turns each pixel of b white (255) or black (0) in place by comparing its integer
            // gray level with threshold; levels at or above it become white.
            int w = b.Width;
            int h = b.Height;
            //首先对图片进行锁定,否则图片处于打开状态,编辑处理操作会与系统冲突
            BitmapData bmData = b.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            byte* scan0 = (byte*)bmData.Scan0.ToPointer();//扫面线指针
            // Padding at each row end; with 4-byte pixels the rows are already aligned, so this is
            // 0.
            int add = bmData.Stride - w * 4;//每行增加的像素量,用来进行归位
            byte gray, gray1, gray2;
            for (var i = 0; i < h; i++)
            {
                for (var j = 0; j < w; j++)
                {
                    //执行灰度化和阈值判断,0~255为黑~白
                    gray2 = *(scan0 + 2);//Red,R通道颜色值
                    gray1 = *(scan0 + 1);//Green,G通道颜色值
                    gray = *(scan0);//Blue,B通道颜色值
                    // The integer weights are 0.299, 0.587 and 0.114 scaled by 65536 and add up to
                    // 65536, so >> 16 yields the gray level; when R = G = B = g, as after Gray,
                    // the result is exactly g.
                    if ((byte)((19595 * gray2 + 38469 * gray1 + 7472 * gray) >> 16) >= threshold)
                    {
                        *(scan0) = *(scan0 + 1) = *(scan0 + 2) = 255;//白
                    }
                    else{
                        *(scan0) = *(scan0 + 1) = *(scan0 + 2) = 0;//黑
                    }
                    scan0 += 4;//移动指针进行下一个像素计算
                }
                scan0 += add;//移动指针进行下一行计算的归位+换行
            }
            b.UnlockBits(bmData);
            return b;
        }

        //OTSU算法自动二值化
        unsafe public Bitmap OtsuThreshold(Bitmap b)
        {

            // Grays the image, picks a threshold by Otsu's method from the gray histogram, and
            // applies it through Threshoding.
            b = Gray(b);//先对图片灰度化
            int w = b.Width;
            int h = b.Height;
            byte threshold = 0;//阈值
            int[] histogram = new int[256];//各级灰度的像素个数
            int allpiexls = 0;
            int w0 = 0;
            int w1 = 0;
            double sum = 0;
            double sumB = 0;
            double 最大方差;
            double avgB, avgF, tval;

            //首先对图片进行锁定,否则图片处于打开状态,编辑处理操作会与系统冲突
            var bmData = b.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            byte* scan0 = (byte*)bmData.Scan0.ToPointer();//扫面线指针
            int add = bmData.Stride - w * 4;//每行增加的像素量,用来进行归位
            //统计每级灰度的个数
            for (var i = 0; i < h; i++)
            {
                for (var j = 0; j < w; j++)
                {
                    // Counts the blue byte only; after Gray all three channels are equal.
                    histogram[*scan0]++;//unsafe中的写法,*(scan0)==scan0[0]==histogram[(int)(*scan0)]

                    scan0 += 4;//移动指针进行下一个像素计算
                }
                scan0 += add;//移动指针进行下一行计算的归位+换行
            }
            b.UnlockBits(bmData);
            for (int i = 0; i < 256; i++)
            {
                sum += i * histogram[i];//灰度值总和,=每个灰度数*对应灰度值的总和
                allpiexls += histogram[i];//总的像素个数
            }
            最大方差 = -1;
            //OTSU算法,自动二值化阈值
            for (int i = 0; i < 256; i++)
            {
                // The split at i puts w0 pixels with gray ≤ i in the lower class and w1 pixels
                // above it in the upper class.
                w0 += histogram[i];//背景点数
                w1 = allpiexls - w0;//前景点数,前景=总点数-背景点数
                // Once every pixel is in the lower class no further split exists.
                if (w1 == 0)//前景为0时结束
                {
                    break;
                }
                sumB += i * histogram[i];
                double sumF = sum - sumB;

                // While w0 is still 0 (no pixels at or below i), avgB is 0/0 = NaN, the comparison
                // below is false, and that split is skipped.
                avgB = sumB / w0;

                avgF = sumF / w1;

                // w0·avgB² + w1·avgF² = N·μ² + w0·w1·(avgB − avgF)²/N, where N and the overall
                // mean μ are fixed for the image, so maximising it picks the same split as the
                // between-class variance.
                tval = w0 * avgB * avgB + w1 * avgF * avgF;
                if (tval > 最大方差)
                {
                    最大方差 = tval;
                    // Threshold i + 1 makes every gray level ≤ i black in Threshoding, since only
                    // levels at or above the threshold become white.
                    threshold = (byte)(i + 1);
                }
            }
            return Threshoding( b, threshold);
        }

        /// <summary>
        /// Adds one DataTable per sheet that has a row at HeaderRowIndex, named after the sheet;
        /// returns "" on success and 密码错误 when the decrypting stream cannot be created.
        /// </summary>
        public string ExcelToDataSet(Stream FileSteam, UInt16 HeaderRowIndex, bool HaveHeader,string password, ref DataSet ds)
        {
            OfficeOpenXmlCrypto.OfficeCryptoStream memoryStram;
            try
            {
                // The password is empty on the first try; if this constructor throws for any
                // reason, the file stream is closed and 密码错误 is returned, so every open failure is
                // reported as a wrong password.
                memoryStram = new OfficeOpenXmlCrypto.OfficeCryptoStream(FileSteam, password);
            }
            catch (Exception)
            {
                FileSteam.Close();
                return "密码错误";
            }
            IWorkbook workbook = WorkbookFactory.Create(memoryStram);
            for (UInt16 i = 0; i < workbook.NumberOfSheets; i++)
            {
                ISheet sheet = workbook.GetSheetAt(i);
                IRow headerRow = sheet.GetRow(HeaderRowIndex);
                // Sheets without that row are skipped and never reach the sheet dialog.
                if (headerRow != null)
                {
                    int cellCount = headerRow.LastCellNum;
                    DataTable table = new DataTable(workbook.GetSheetName(i));
                    for (int j = headerRow.FirstCellNum; j < cellCount; j++)
                    {
                        DataColumn column = new DataColumn(HaveHeader ? headerRow.GetCell(j).StringCellValue : "f" + j);
                        table.Columns.Add(column);
                    }
                    // Data starts one row after the sheet's first row when there is a header,
                    // whatever HeaderRowIndex is.
                    for (int m = (HaveHeader ? sheet.FirstRowNum + 1 : sheet.FirstRowNum); m <= sheet.LastRowNum; m++)
                    {
                        IRow row = sheet.GetRow(m);
                        if (row == null)
                        {
                            continue;
                        }
                        DataRow dataRow = table.NewRow();

                        for (int j = row.FirstCellNum; j < cellCount; j++)
                        {
                            if (row.GetCell(j) != null)
                            {
                                // Every cell is stored as its ToString text, so the callers
                                // convert codes and values themselves.
                                dataRow[j] = row.GetCell(j).ToString();
                            }
                        }
                        table.Rows.Add(dataRow);
                    }
                    // Tables are added in sheet order under their sheet names, which is how the
                    // name chosen in 选择sheet对话框 finds its table.
                    ds.Tables.Add(table);
                }
            }
            memoryStram.Close();
            workbook = null;
            return "";
        }
    }
}
