/*
 * Tests of the form's startup state and of loading, checking and exporting fault and parameter
 * workbooks. Workbooks are built by 工作簿 from a header constant and a list of rows. The tests check
 * the filled DataTable, the per-entry strings prepared for burning, the window title, and whether
 * the burn button is enabled.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static 停车设备人机界面设置软件.Tests.窗体驱动;

namespace 停车设备人机界面设置软件.Tests
{
    public class 启动与文件Tests
    {
        [Fact]
        public void 启动时填好三个端口列表和默认值()
        {
            using (var ui = new 窗体驱动())
            {
                string[] 端口 = System.IO.Ports.SerialPort.GetPortNames();
                foreach (string 名 in new[] { "串口列表", "参数信息端口", "基本信息端口" })
                {
                    // All three lists must match GetPortNames exactly, including order.
                    Assert.Equal(端口, ui.执行(() => ui.字段<ComboBox>(名).Items.Cast<string>().ToArray()));
                }
                Assert.Equal(new[] { "12", "9600bps", "欧姆龙HOSTLINK", "手动模式", "按键锁定" },
                    new[] { "故障字符数量", "人机界面波特率", "人机界面通讯协议", "人机界面运行模式", "人机界面按键设置" }.Select(ui.文字));
                Assert.Equal(4, ui.执行(() => ui.字段<TabControl>("选项卡").TabCount));
            }
        }

        [Fact]
        public void 打开故障信息表填表并可烧写()
        {
            using (var ui = new 窗体驱动())
            {
                // 数据行之间有一个空行
                string 路径 = 工作簿(故障表头, 故障行(3).Take(1).Concat(new object[][] { null }).Concat(故障行(3).Skip(1)));
                ui.打开("打开文件", 路径);
                ui.等待(() => ui.字段<Button>("故障代码烧写").Enabled, "故障代码烧写没有打开");
                Assert.Equal(3, ui.执行(() => ui.字段<DataTable>("故障信息表").Rows.Count));
                // The blank row is skipped both by the form and by RenderDataTableFromExcel, so
                // three rows remain.
                Assert.Equal(3, 人机界面参数设置.RenderDataTableFromExcel(路径, 0, 0, true).Rows.Count);
                // Each entry is the code as four hex digits followed by the name padded with
                // spaces. Code 100 gives 0064, and 故障0 gets seven spaces while Err1 gets eight, so
                // both fill 12 columns when each Chinese character counts as two.
                Assert.Equal("0064故障0       ", ui.字段<string[]>("故障信息str")[0]);
                Assert.Equal("0065Err1        ", ui.字段<string[]>("故障信息str")[1]);
                Assert.Equal("人机界面故障设置" + 路径, ui.执行(() => ui.窗体.Text));
            }
        }

        [Fact]
        public void 打开带密码的故障信息表要密码()
        {
            string 路径 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "加密故障信息表.xlsx");
            using (var ui = new 窗体驱动())
            {
                ui.点击("打开文件");
                ui.选择文件(路径);
                // A wrong password shows 密码错误 and leaves the burn button disabled.
                ui.应答<密码输入框>("错的");
                Assert.Equal("密码错误", ui.应答消息框());
                Assert.False(ui.执行(() => ui.字段<Button>("故障代码烧写").Enabled));

                ui.点击("打开文件");
                ui.选择文件(路径);
                ui.应答<密码输入框>("1234");
                // With the right password the sheet dialog appears, and it is accepted with its
                // preselected first sheet.
                ui.应答<选择sheet对话框>();
                ui.等待(() => ui.字段<Button>("故障代码烧写").Enabled, "故障代码烧写没有打开");
                Assert.Equal("0066Door        ", ui.字段<string[]>("故障信息str")[2]);
            }
        }

        [Fact]
        public void 打开参数信息表填表并可烧写()
        {
            using (var ui = new 窗体驱动())
            {
                string 路径 = 工作簿(参数表头, new[] { new object[] { 0, "速度", "参数0", 100 }, new object[] { 1, "时间", "参数5", 65535 } });
                ui.打开("打开参数信息文件", 路径);
                ui.等待(() => ui.字段<Button>("参数代码烧写").Enabled, "参数代码烧写没有打开");
                Assert.Equal(2, ui.执行(() => ui.字段<DataTable>("参数信息表").Rows.Count));
                string[] 参数 = ui.字段<string[]>("参数信息str");
                // The table has two rows, but 参数信息str is indexed by the address number. 参数5 =
                // 65535 gives FFFF at index 5, and the unlisted index 1 stays 0000.
                Assert.Equal(new[] { "0064", "0000", "FFFF" }, new[] { 参数[0], 参数[1], 参数[5] });
                Assert.Equal("人机界面参数设置" + 路径, ui.执行(() => ui.窗体.Text));
            }
        }

        [Theory]
        [InlineData("打开文件", "故障信息导出", "故障信息导出成功！")]
        [InlineData("打开参数信息文件", "参数信息导出", "参数信息导出成功！")]
        public void 导出的表能读回(string 打开按钮, string 导出按钮, string 完成消息)
        {
            using (var ui = new 窗体驱动())
            {
                bool 故障 = 打开按钮 == "打开文件";
                ui.打开(打开按钮, 故障 ? 工作簿(故障表头, 故障行(2)) : 工作簿(参数表头, new[] { new object[] { 0, "速度", "参数0", 100 } }));
                ui.等待(() => ui.字段<Button>(故障 ? "故障代码烧写" : "参数代码烧写").Enabled, "表没有填好");
                DataTable 表 = ui.字段<DataTable>(故障 ? "故障信息表" : "参数信息表");
                string 导出 = 临时文件(".xls");
                ui.点击(导出按钮);
                ui.选择文件(导出);
                Assert.Equal(完成消息, ui.应答消息框());
                DataTable 读回 = 人机界面参数设置.RenderDataTableFromExcel(导出, 0, 0, true);
                Assert.Equal(表.Columns.Cast<DataColumn>().Select(c => c.ColumnName), 读回.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                // The exported .xls must read back with the same column names and, row by row, the
                // same values joined by |.
                Assert.Equal(表.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)), 读回.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            }
        }

        [Theory]
        [InlineData("abc", 0, "故障代码：“abc”应为数字！", false)]
        [InlineData("abc", 2, "故障代码：“abc”应为数字！", false)]
        [InlineData(65536, 0, "故障代码：“0”超过65535！", false)]
        [InlineData(1, 1001, "故障数量超出1000条的部分无效！", true)]
        public void 故障信息表的错误(object 代码, int 条数, string 消息, bool 可烧写)
        {
            using (var ui = new 窗体驱动())
            {
                // 先载入一张正确的表，再载入有错的表（错行在 条数 个正确的行之后）
                ui.打开("打开文件", 工作簿(故障表头, 故障行(1)));
                ui.等待(() => ui.字段<Button>("故障代码烧写").Enabled, "故障代码烧写没有打开");
                // The faulty row comes after 条数 valid rows; 条数 = 1001 puts it at row 1002.
                var 行 = 故障行(条数).Concat(new[] { new object[] { 0, 代码, "名称" } });
                ui.打开("打开文件", 工作簿(故障表头, 行));
                Assert.Equal(消息, ui.应答消息框());
                // Only the over-1000 warning still leaves the table burnable.
                Assert.Equal(可烧写, ui.执行(() => ui.字段<Button>("故障代码烧写").Enabled));
            }
        }

        [Theory]
        [InlineData("参数1", "abc", 0, "参数No.：“0”的值应为数字！", false)]
        [InlineData("X", 1, 0, "参数No.：“0”的地址不合法！", false)]
        [InlineData("参数1", 1, 200, "参数数量超出200条的部分无效！", true)]
        public void 参数信息表的错误(string 地址, object 值, int 条数, string 消息, bool 可烧写)
        {
            using (var ui = new 窗体驱动())
            {
                ui.打开("打开参数信息文件", 工作簿(参数表头, new[] { new object[] { 0, "", "参数0", 1 } }));
                ui.等待(() => ui.字段<Button>("参数代码烧写").Enabled, "参数代码烧写没有打开");
                // The row under test is No. 0, followed by 条数 valid rows. 条数 = 200 makes 201 rows,
                // one more than the limit.
                var 行 = new[] { new object[] { 0, "", 地址, 值 } }
                    .Concat(Enumerable.Range(0, 条数).Select(i => new object[] { i + 1, "", "参数" + i, i }));
                ui.打开("打开参数信息文件", 工作簿(参数表头, 行));
                Assert.Equal(消息, ui.应答消息框());
                Assert.Equal(可烧写, ui.执行(() => ui.字段<Button>("参数代码烧写").Enabled));
            }
        }
    }
}
