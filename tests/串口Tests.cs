/*
 * UI tests that drive the settings form through 窗体驱动 and run real serial transfers. Every transfer
 * follows one pattern: click a button, check the completion message box, then wait until the
 * button's caption is restored. Round-trip tests write values, overwrite the form and compare what
 * is read back. Other tests cover cancelling, a busy or missing port, an empty table, bitmap
 * checks, a slow reply over a socat pty pair, and the controls that depend on the protocol.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static 停车设备人机界面设置软件.Tests.窗体驱动;

namespace 停车设备人机界面设置软件.Tests
{
    // 经人机界面替身（stubs/HmiDevice.cs，接在 /dev/ttyUSB9）运行的串口任务
    public class 串口Tests
    {
        /// <summary>
        /// Sets the four combo boxes from 值[0..3] and the five numeric boxes from 值[4..8], in the
        /// order of the two name arrays. 值 needs at least nine items, and each number must lie
        /// within its NumericUpDown range, or setting Value throws.
        /// </summary>
        static void 设值(窗体驱动 ui, int[] 值)
        {
            string[] 组合框 = { "人机界面波特率", "人机界面通讯协议", "人机界面运行模式", "人机界面按键设置" };
            string[] 数字框 = { "人机界面通讯基地址", "人机界面液晶对比度", "人机界面通讯间隔", "人机界面参数数量", "人机界面背光时间" };
            ui.执行(() =>
            {
                for (int i = 0; i < 4; i++) ui.字段<ComboBox>(组合框[i]).SelectedIndex = 值[i];
                for (int i = 0; i < 5; i++) ui.字段<NumericUpDown>(数字框[i]).Value = 值[4 + i];
            });
        }

        /// <summary>
        /// Reads the same nine controls in the same order as 设值, so the result can be compared
        /// element by element with an array given to 设值; decimal values are cast to int.
        /// </summary>
        static int[] 读值(窗体驱动 ui)
        {
            return ui.执行(() => new[] { "人机界面波特率", "人机界面通讯协议", "人机界面运行模式", "人机界面按键设置" }.Select(n => ui.字段<ComboBox>(n).SelectedIndex)
                .Concat(new[] { "人机界面通讯基地址", "人机界面液晶对比度", "人机界面通讯间隔", "人机界面参数数量", "人机界面背光时间" }.Select(n => (int)ui.字段<NumericUpDown>(n).Value)).ToArray());
        }

        /// <summary>
        /// 名称 is the caption the button returns to, given separately because it can differ from the
        /// field name. For example, 基本参数设置 goes back to 参数设置. The caption change, not the message
        /// box, is what shows the transfer has ended.
        /// </summary>
        internal static void 运行(窗体驱动 ui, string 按钮, string 名称, string 完成消息)
        {
            ui.点击(按钮);
            Assert.Equal(完成消息, ui.应答消息框());
            ui.等待(() => ui.字段<Button>(按钮).Text == 名称, 按钮 + "没有恢复");
        }

        [Fact]
        public void 基本参数设置后读回()
        {
            using (var ui = new 窗体驱动())
            {
                ui.选端口("基本信息端口");
                // Combo indices 2, 1, 1, 1, then base address 1234, contrast 50, interval 5,
                // parameter count 20 and backlight 100.
                int[] 值 = { 2, 1, 1, 1, 1234, 50, 5, 20, 100 };
                设值(ui, 值);
                运行(ui, "基本参数设置", "参数设置", "基本信息设置完成！");
                // Every field is overwritten with a different value, so the final equality can
                // only hold if the read filled the form again.
                设值(ui, new[] { 0, 0, 0, 0, 0, 60, 1, 0, 60 });
                运行(ui, "基本参数读取", "参数读取", "基本信息读取完成！");
                Assert.Equal(值, 读值(ui));
            }
        }

        [Fact]
        public void 卡号读取后写入另一台()
        {
            using (var ui = new 窗体驱动())
            {
                ui.选端口("基本信息端口");
                // 卡号写入 starts disabled and becomes usable only after a completed 卡号读取.
                Assert.False(ui.执行(() => ui.字段<Button>("卡号写入").Enabled));
                运行(ui, "卡号读取", "卡号读取", "卡号读取完成！");
                Assert.True(ui.执行(() => ui.字段<Button>("卡号写入").Enabled));
                运行(ui, "卡号写入", "卡号写入", "卡号写入完成！");
            }
        }

        /// <summary>
        /// Writes a 1-bit BMP, 24 rows high and 宽 pixels wide, from raw 像素 bytes. It has a 14-byte
        /// file header, a 40-byte info header and a two-entry palette with index 0 black and index
        /// 1 white, so pixel data starts at offset 62. No row padding is added, so 宽/8 must be a
        /// multiple of 4. For 宽 = 192 that gives 24 bytes per row and 576 bytes in all.
        /// </summary>
        static string 单色位图(int 宽, byte[] 像素)
        {
            string 路径 = 临时文件(".bmp");
            using (BinaryWriter w = new BinaryWriter(File.Create(路径)))
            {
                w.Write((ushort)0x4D42); w.Write(62 + 像素.Length); w.Write(0); w.Write(62);
                w.Write(40); w.Write(宽); w.Write(24); w.Write((ushort)1); w.Write((ushort)1);
                w.Write(0); w.Write(像素.Length); w.Write(2835); w.Write(2835); w.Write(2); w.Write(0);
                w.Write(0); w.Write(0xFFFFFF);
                w.Write(像素);
            }
            return 路径;
        }

        [Fact]
        public void 载入标题图片并写入()
        {
            // 576 bytes are 24 rows of 24 bytes, which is the 192×24 size the form accepts.
            byte[] 像素 = Enumerable.Range(0, 576).Select(i => (byte)(i * 7 + i / 24)).ToArray();
            using (var ui = new 窗体驱动())
            {
                ui.选端口("基本信息端口");
                ui.点击("载入图片");
                ui.选择文件(单色位图(192, 像素));
                ui.等待(() => ui.字段<Button>("写入标题").Enabled, "写入标题没有打开");
                运行(ui, "写入标题", "写入标题", "标题写入完成！");
                string 读回 = "";
                using (SerialPort 串口 = new SerialPort(端口))
                {
                    串口.Open();
                    // Reads back on a separate port from address 0x1400; 期望 has 576 X2 pairs, one
                    // image byte for each word read. Com_Read returns 1 on success.
                    Assert.Equal(1, ui.窗体.Com_Read(0, 0x1400, 576, ref 读回, 串口));
                }
                // 位图自下而上存放，调色板 0 为黑：写入人机界面的是自上而下、黑点为 1 的字节
                string 期望 = string.Concat(Enumerable.Range(0, 576).Select(i => ((byte)~像素[(23 - i / 24) * 24 + i % 24]).ToString("X2")));
                // Worked example: for i = 25, the row is 23 − 1 = 22, so the expected byte is
                // ~像素[22*24 + 1], that is ~像素[529].
                Assert.Equal(期望, 读回);
            }
        }

        [Fact]
        public void 回答慢于200毫秒也读得到()
        {
            // 一对互连的 pty：程序端接 Com_Read，测试在另一端扮演回答得慢的人机界面
            string 目录 = Path.GetDirectoryName(临时文件(""));
            // The GUID keeps both link names unique in the temp directory.
            string 程序端 = Path.Combine(目录, "程序端" + Guid.NewGuid().ToString("N")), 设备端 = 程序端 + "设备";
            // socat creates two connected ptys and exposes them as the two link paths; raw,echo=0
            // keeps the bytes unaltered and not echoed.
            using (Process 连接 = Process.Start("socat", "pty,link=" + 程序端 + ",raw,echo=0 pty,link=" + 设备端 + ",raw,echo=0"))
            {
                try
                {
                    using (var ui = new 窗体驱动())
                    using (SerialPort 程序 = new SerialPort(程序端) { ReadTimeout = 500 }, 设备 = new SerialPort(设备端))
                    {
                        // Neither link exists until socat has set it up, so opening either port
                        // before this wait succeeds would fail.
                        ui.等待(() => File.Exists(程序端) && File.Exists(设备端), "pty 没有建好", 10);
                        程序.Open();
                        设备.Open();
                        string 回答 = "@00RD00ABCD";
                        // The FCS is the XOR of every preceding character, written as two
                        // uppercase hex digits, followed by the *\r terminator.
                        回答 += 回答.Aggregate(0, (x, c) => x ^ c).ToString("X2") + "*\r";
                        // The device end never reads the request. It answers after 300 ms, which
                        // is above the 200 ms in the test name and below the 500 ms ReadTimeout
                        // set on 程序.
                        Task 回答任务 = Task.Run(() => { Thread.Sleep(300); 设备.Write(回答); });
                        string 读回 = "";
                        // A count of 2 gives four characters, "ABCD", because each word is two
                        // characters.
                        Assert.Equal(1, ui.窗体.Com_Read(0, 0x10, 2, ref 读回, 程序));
                        Assert.Equal("ABCD", 读回);
                        // Wait rethrows any exception from the delayed write.
                        回答任务.Wait();
                    }
                }
                finally
                {
                    // socat is killed in finally so that it does not outlive a failed test.
                    连接.Kill();
                }
            }
        }

        [Fact]
        public void 串口已打开或打不开时只提示()
        {
            using (var ui = new 窗体驱动())
            {
                ui.选端口("基本信息端口");
                // 串口组件2 is opened on the test port first, so every transfer finds it busy. The two
                // write buttons are enabled by hand so they can be clicked without a prior read or
                // loaded image.
                SerialPort 串口 = ui.字段<SerialPort>("串口组件2");
                ui.执行(() =>
                {
                    串口.PortName = 端口;
                    串口.Open();
                    ui.字段<Button>("卡号写入").Enabled = true;
                    ui.字段<Button>("写入标题").Enabled = true;
                });
                string[] 按钮 = { "卡号读取", "卡号写入", "基本参数设置", "基本参数读取", "写入标题" };
                string[] 原文 = 按钮.Select(ui.文字).ToArray();
                foreach (string 名 in 按钮)
                {
                    ui.点击(名);
                    string 消息 = ui.应答消息框();
                    // The card buttons must report exactly 串口占用！; for the other buttons any
                    // non-empty message is enough.
                    Assert.True(名.StartsWith("卡号") ? 消息 == "串口占用！" : 消息.Length > 0, 名 + "：" + 消息);
                }
                ui.执行(() => 串口.Close());
                // This adds and selects a port name that does not exist, so this time opening
                // fails rather than finding the port busy.
                ui.执行(() => ui.字段<ComboBox>("基本信息端口").SelectedIndex = ui.字段<ComboBox>("基本信息端口").Items.Add(端口 + "无"));
                ui.点击("卡号读取");
                Assert.NotEmpty(ui.应答消息框());
                // After both kinds of failure every caption is unchanged and 串口组件2 is left closed.
                Assert.Equal(原文, 按钮.Select(ui.文字));
                Assert.False(ui.执行(() => 串口.IsOpen));
            }
        }

        [Fact]
        public void 参数烧写后读回()
        {
            using (var ui = new 窗体驱动())
            {
                // Rows are placed by the number in the address column, not by table order. 参数199
                // goes to slot 199, and the unlisted 参数1 is burned as 0, which is why row 1 reads
                // back "0" among the 200 rows.
                ui.打开("打开参数信息文件", 工作簿(参数表头, new[] { new object[] { 0, "速度", "参数0", 100 }, new object[] { 1, "时间", "参数199", 65535 } }));
                ui.选端口("参数信息端口");
                运行(ui, "参数代码烧写", "参数代码烧写", "参数信息设置完成！");
                运行(ui, "参数代码读取", "参数代码读取", "参数信息读取完成！");
                DataTable 表 = ui.字段<DataTable>("参数信息表");
                Assert.Equal(200, 表.Rows.Count);
                Assert.Equal(new[] { "100", "0", "65535" }, new[] { 0, 1, 199 }.Select(i => (string)表.Rows[i][3]));
            }
        }

        [Fact]
        public void 故障烧写后读回()
        {
            using (var ui = new 窗体驱动())
            {
                // Burns with 10 characters, changes the selection to 12 before reading, and
                // expects 10 back. The read takes the character count from the device, not from
                // the combo box.
                ui.执行(() => ui.字段<ComboBox>("故障字符数量").SelectedItem = "10");
                ui.打开("打开文件", 工作簿(故障表头, 故障行(14)));
                ui.选端口("串口列表");
                运行(ui, "故障代码烧写", "故障代码烧写", "故障信息设置完成！");
                ui.执行(() => ui.字段<ComboBox>("故障字符数量").SelectedItem = "12");
                运行(ui, "故障代码读取", "故障代码读取", "故障信息读取完成！");
                Assert.Equal("10", ui.文字("故障字符数量"));
                DataTable 表 = ui.字段<DataTable>("故障信息表");
                // Names come back padded with spaces to the character count, so they are trimmed
                // before comparison.
                Assert.Equal(故障行(14).Select(r => r[1] + "|" + r[2]), 表.Rows.Cast<DataRow>().Select(r => r[1] + "|" + ((string)r[2]).TrimEnd()));
            }
        }

        [Fact]
        public void 人机界面没有故障信息时读取也完成()
        {
            using (var ui = new 窗体驱动())
            {
                using (SerialPort 串口 = new SerialPort(端口))
                {
                    // 故障信息区的条数和字符数量写成 0
                    string 帧 = "@00WD180000000000";
                    串口.Open();
                    串口.Write(帧 + 帧.Aggregate(0, (x, c) => x ^ c).ToString("X2") + "*\r");
                    // A write reply is @00WD00 (7 characters), plus a 2-digit FCS, plus *\r (2),
                    // which is 11 bytes.
                    ui.等待(() => 串口.BytesToRead == 11, "人机界面没有回答", 5);
                }
                ui.选端口("串口列表");
                运行(ui, "故障代码读取", "故障代码读取", "故障信息读取完成！");
                Assert.Equal(0, ui.执行(() => ui.字段<DataTable>("故障信息表").Rows.Count));
            }
        }

        [Fact]
        public void 欧姆龙PCLINK固定波特率和参数数量()
        {
            using (var ui = new 窗体驱动())
            {
                Func<object[]> 状态 = () => ui.执行(() => new object[]
                {
                    ui.字段<ComboBox>("人机界面波特率").SelectedIndex, ui.字段<ComboBox>("人机界面波特率").Enabled,
                    ui.字段<NumericUpDown>("人机界面参数数量").Value, ui.字段<NumericUpDown>("人机界面参数数量").Enabled,
                    ui.字段<NumericUpDown>("人机界面通讯间隔").Enabled, ui.字段<NumericUpDown>("人机界面通讯基地址").Maximum
                });
                // Protocol index 3 forces baud index 4 and parameter count 7, disables both of
                // them and the interval, and caps the base address at 9.
                ui.执行(() => ui.字段<ComboBox>("人机界面通讯协议").SelectedIndex = 3);
                Assert.Equal(new object[] { 4, false, 7m, false, false, 9m }, 状态());
                // Switching back to index 0 re-enables the controls and restores the 65535
                // maximum, but leaves the forced baud and count values as they were.
                ui.执行(() => ui.字段<ComboBox>("人机界面通讯协议").SelectedIndex = 0);
                Assert.Equal(new object[] { 4, true, 7m, true, true, 65535m }, 状态());
            }
        }

        [Fact]
        public void 传输中再按一次取消()
        {
            using (var ui = new 窗体驱动())
            {
                ui.选端口("基本信息端口");
                ui.点击("卡号读取");
                // While a transfer runs, its button shows 取消, and a second click cancels it.
                ui.等待(() => ui.字段<Button>("卡号读取").Text == "取消", "没有开始传输");
                ui.点击("卡号读取");
                ui.等待(() => ui.字段<Button>("卡号读取").Text == "卡号读取", "按钮没有恢复");
                ui.等待(() => !ui.字段<System.ComponentModel.BackgroundWorker>("数据传输2").IsBusy, "传输没有停止", 5);
                // A cancelled read leaves the progress bar below 40 and does not unlock 卡号写入.
                Assert.True(ui.执行(() => ui.字段<ProgressBar>("基本信息烧写进度").Value) < 40);
                Assert.False(ui.执行(() => ui.字段<Button>("卡号写入").Enabled));
            }
        }

        [Fact]
        public void 没选端口或参数表为空时不传输()
        {
            using (var ui = new 窗体驱动())
            {
                // Before any port is chosen, each of these five buttons only shows 未选定串口！.
                foreach (string 按钮 in new[] { "基本参数设置", "基本参数读取", "卡号读取", "参数代码读取", "故障代码读取" })
                {
                    ui.点击(按钮);
                    Assert.Equal("未选定串口！", ui.应答消息框());
                }
                ui.打开("打开参数信息文件", 工作簿(参数表头, new object[0][]));
                // 参数代码烧写 is enabled even for a table with no rows; only clicking it reports that
                // the table is empty.
                ui.等待(() => ui.字段<Button>("参数代码烧写").Enabled, "参数代码烧写没有打开");
                ui.选端口("参数信息端口");
                ui.点击("参数代码烧写");
                Assert.Equal("参数信息表无数据！", ui.应答消息框());
            }
        }

        [Fact]
        public void 标题图片须为192乘24的单色位图()
        {
            using (var ui = new 窗体驱动())
            {
                ui.点击("载入图片");
                // Width 96 gives 12 bytes per row, and 24 rows × 12 bytes is 288 bytes. The image
                // is still 1-bit but has the wrong width.
                ui.选择文件(单色位图(96, new byte[24 * 12]));
                Assert.Equal("图片分辨率要求192*24！", ui.应答消息框());
                string 彩色 = 临时文件(".bmp");
                using (Bitmap 图 = new Bitmap(192, 24, PixelFormat.Format24bppRgb))
                {
                    图.Save(彩色, ImageFormat.Bmp);
                }
                ui.点击("载入图片");
                ui.选择文件(彩色);
                // The second image is 192×24 but 24-bit, so it fails the monochrome check instead.
                // After both rejections 写入标题 stays disabled.
                Assert.Equal("图片要求单色位图！", ui.应答消息框());
                Assert.False(ui.执行(() => ui.字段<Button>("写入标题").Enabled));
            }
        }
    }
}
