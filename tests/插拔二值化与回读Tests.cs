/*
 * Tests of device-change handling, Otsu binarisation, and round trips of the two tables. Port
 * arrival and removal are simulated by building a DEV_BROADCAST_PORT in unmanaged memory and
 * calling the form's protected WndProc by reflection inside ui.执行. The round trips burn a table,
 * read it back, burn that result and read again, and expect both reads to match.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;
using static 停车设备人机界面设置软件.Tests.窗体驱动;

namespace 停车设备人机界面设置软件.Tests
{
    public class 插拔二值化与回读Tests
    {
        static readonly string[] 端口列表 = { "串口列表", "参数信息端口", "基本信息端口" };

        // 如同 Windows：WM_DEVICECHANGE 的 LParam 指向一个 DEV_BROADCAST_PORT
        static void 设备变化(窗体驱动 ui, int 事件, string 端口名)
        {
            // The port name is stored as UTF-16 with a terminating zero, right after the 12-byte
            // header.
            byte[] 名称 = System.Text.Encoding.Unicode.GetBytes(端口名 + "\0");
            IntPtr 数据 = Marshal.AllocHGlobal(12 + 名称.Length);
            try
            {
                // The header holds the total size, then the device type, then a reserved zero.
                Marshal.WriteInt32(数据, 0, 12 + 名称.Length);
                Marshal.WriteInt32(数据, 4, (int)人机界面参数设置.DBT_DEVTYP_PORT);
                Marshal.WriteInt32(数据, 8, 0);
                Marshal.Copy(名称, 0, 数据 + 12, 名称.Length);
                ui.执行(() =>
                {
                    object[] 参数 = { Message.Create(ui.窗体.Handle, 人机界面参数设置.WM_DEVICE_CHANGE, (IntPtr)事件, 数据) };
                    typeof(人机界面参数设置).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ui.窗体, 参数);
                });
            }
            finally
            {
                // The memory is freed only after 执行 has returned from WndProc.
                Marshal.FreeHGlobal(数据);
            }
        }

        [Fact]
        public void 串口插入和拔出更新三个端口列表()
        {
            using (var ui = new 窗体驱动())
            {
                设备变化(ui, 人机界面参数设置.DBT_DEVICEARRIVAL, "/dev/ttyUSB7");
                // An arriving port is added to all three lists and selected in each.
                Assert.All(端口列表, 名 => Assert.Equal("/dev/ttyUSB7", ui.执行(() => (string)ui.字段<ComboBox>(名).SelectedItem)));
                // Captions set to 取消 make these two buttons look busy.
                ui.执行(() => { ui.字段<Button>("参数代码烧写").Text = "取消"; ui.字段<Button>("故障代码读取").Text = "取消"; });
                设备变化(ui, 人机界面参数设置.DBT_DEVICE_REMOVE_COMPLETE, "/dev/ttyUSB7");
                Assert.All(端口列表, 名 => Assert.DoesNotContain("/dev/ttyUSB7", ui.执行(() => ui.字段<ComboBox>(名).Items.Cast<string>().ToArray())));
                // Removal drops the port from every list and restores the captions of busy
                // buttons.
                Assert.Equal(new[] { "参数代码烧写", "故障代码读取" }, new[] { ui.文字("参数代码烧写"), ui.文字("故障代码读取") });
            }
        }

        /// <summary>
        /// Builds a one-pixel-high grey strip, runs OtsuThreshold on it, and returns each pixel's
        /// red channel.
        /// </summary>
        static byte[] 二值化(人机界面参数设置 窗体, params byte[] 灰度)
        {
            using (Bitmap 图 = new Bitmap(灰度.Length, 1, PixelFormat.Format24bppRgb))
            {
                for (int i = 0; i < 灰度.Length; i++)
                {
                    图.SetPixel(i, 0, Color.FromArgb(灰度[i], 灰度[i], 灰度[i]));
                }
                Bitmap 结果 = 窗体.OtsuThreshold(图);
                return Enumerable.Range(0, 灰度.Length).Select(i => 结果.GetPixel(i, 0).R).ToArray();
            }
        }

        [Fact]
        public void 大津法暗的一类为黑其余为白()
        {
            using (var ui = new 窗体驱动())
            {
                Assert.Equal(new byte[] { 0, 0, 255, 255 }, 二值化(ui.窗体, 0, 0, 255, 255));
                // With 35, 51, 35, 215, 215 the threshold falls between 51 and 215, so 51 joins
                // the dark class and becomes 0.
                Assert.Equal(new byte[] { 0, 0, 0, 255, 255 }, 二值化(ui.窗体, 35, 51, 35, 215, 215));
            }
        }

        static string[] 读表(窗体驱动 ui, string 读取按钮, string 完成消息, string 表名)
        {
            // The caption after a read is the button's own name.
            串口Tests.运行(ui, 读取按钮, 读取按钮, 完成消息);
            return ui.执行(() => ui.字段<DataTable>(表名).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());
        }

        static void 写入(窗体驱动 ui, string 烧写按钮, string 完成消息)
        {
            串口Tests.运行(ui, 烧写按钮, 烧写按钮, 完成消息);
        }

        [Fact]
        public void 读出的表写入另一台后读回相同()
        {
            using (var ui = new 窗体驱动())
            {
                // Only addresses 3 and 150 are set. The full table that is read back is then
                // burned and read again to show that a read table can be written unchanged.
                ui.打开("打开参数信息文件", 工作簿(参数表头, new[] { new object[] { 0, "", "参数3", 300 }, new object[] { 1, "", "参数150", 4660 } }));
                ui.选端口("参数信息端口");
                写入(ui, "参数代码烧写", "参数信息设置完成！");
                string[] 参数表 = 读表(ui, "参数代码读取", "参数信息读取完成！", "参数信息表");
                写入(ui, "参数代码烧写", "参数信息设置完成！");
                Assert.Equal(参数表, 读表(ui, "参数代码读取", "参数信息读取完成！", "参数信息表"));

                ui.打开("打开文件", 工作簿(故障表头, 故障行(13)));
                ui.选端口("串口列表");
                写入(ui, "故障代码烧写", "故障信息设置完成！");
                string[] 故障表 = 读表(ui, "故障代码读取", "故障信息读取完成！", "故障信息表");
                写入(ui, "故障代码烧写", "故障信息设置完成！");
                Assert.Equal(故障表, 读表(ui, "故障代码读取", "故障信息读取完成！", "故障信息表"));
                // Row 12 holds index 12, code 112 and name 故障12 once its padding is trimmed.
                Assert.Equal("12|112|故障12", 故障表[12].TrimEnd());
            }
        }
    }
}
