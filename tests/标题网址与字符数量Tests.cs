/*
 * Drives the main form through 窗体驱动 to check three behaviours. Switching tabs changes the window
 * title, and once a fault workbook is loaded its path is appended to the fault tab's title.
 * Clicking the link label starts the URL as a process; the test catches that launch by putting a
 * script named after the URL first on PATH. The character-count combo box rejects a fault name
 * that exceeds the limit and accepts one that fits.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static 停车设备人机界面设置软件.Tests.窗体驱动;

namespace 停车设备人机界面设置软件.Tests
{
    public class 标题网址与字符数量Tests
    {
        [Fact]
        public void 切换选项卡时窗口标题跟着变()
        {
            using (var ui = new 窗体驱动())
            {
                // Sets the tab index and reads the title in one UI-thread call, so the title must
                // already be updated when the index change returns.
                Func<int, string> 选 = i => ui.执行(() => { ui.字段<TabControl>("选项卡").SelectedIndex = i; return ui.窗体.Text; });
                Assert.Equal(new[] { "人机界面参数设置", "人机界面故障设置", "人机界面基本设置" }, new[] { 选(1), 选(2), 选(0) });
                string 路径 = 工作簿(故障表头, 故障行(1));
                ui.打开("打开文件", 路径);
                // The burn button becoming enabled is the signal that loading has finished.
                ui.等待(() => ui.字段<Button>("故障代码烧写").Enabled, "故障信息表没有打开");
                // Switching away and back makes the fault tab's title be set again, now with the
                // loaded path right after the label and no separator.
                选(0);
                Assert.Equal("人机界面故障设置" + 路径, 选(2));
            }
        }

        [Fact]
        public void 点公司网址打开网页()
        {
            // A temp path with an empty suffix is used only to find the shared temp directory.
            string 目录 = Path.GetDirectoryName(临时文件(""));
            string 记录 = 临时文件(".txt");
            // Mono 6.8 的 Process.Start 先在 PATH 里找以网址为名的程序（找到 xdg-open 后也不再调用它），这里放一个记录自己名字的程序
            string 脚本 = Path.Combine(目录, "www.company.example");
            // The script writes the name it was started under into the record file.
            File.WriteAllText(脚本, "#!/bin/sh\nbasename \"$0\" > " + 记录 + "\n");
            // The script must be executable before the click.
            System.Diagnostics.Process.Start("chmod", "+x " + 脚本).WaitForExit();
            string 原路径 = Environment.GetEnvironmentVariable("PATH");
            // The directory is prepended so it is searched before anything else on PATH.
            Environment.SetEnvironmentVariable("PATH", 目录 + ":" + 原路径);
            try
            {
                using (var ui = new 窗体驱动())
                {
                    ui.执行(() =>
                    {
                        LinkLabel 链接 = ui.字段<LinkLabel>("linkLabel1");
                        // OnLinkClicked is non-public, so reflection raises the same LinkClicked
                        // event a real click would, for the first link.
                        typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(链接, new object[] { new LinkLabelLinkClickedEventArgs(链接.Links[0]) });
                    });
                    // The launch runs in another process, so the test polls for up to 10 seconds
                    // until the record file has content.
                    ui.等待(() => File.Exists(记录) && File.ReadAllText(记录).Length > 0, "没有打开网址", 10);
                    // Trim removes the newline that the script's output ends with.
                    Assert.Equal("www.company.example", File.ReadAllText(记录).Trim());
                }
            }
            finally
            {
                // PATH is process-wide, so it is restored even if the test fails.
                Environment.SetEnvironmentVariable("PATH", 原路径);
            }
        }

        [Fact]
        public void 字符数量限制故障名称的字节数()
        {
            using (var ui = new 窗体驱动())
            {
                Assert.True(ui.执行(() => ui.字段<ComboBox>("故障字符数量").Enabled));
                // The item is set as the string "6", so the combo box items must be strings for
                // this to match.
                ui.执行(() => ui.字段<ComboBox>("故障字符数量").SelectedItem = "6");
                // With the limit at 6, a four-character name is expected to be rejected, so the
                // limit does not count characters.
                ui.打开("打开文件", 工作簿(故障表头, new[] { new object[] { 0, 1, "八个字节" } }));
                Assert.Equal("故障名称：“八个字节”超过6个字符！", ui.应答消息框());
                Assert.False(ui.执行(() => ui.字段<Button>("故障代码烧写").Enabled));

                ui.打开("打开文件", 工作簿(故障表头, new[] { new object[] { 0, 1, "六字节" } }));
                ui.等待(() => ui.字段<Button>("故障代码烧写").Enabled, "故障代码烧写没有打开");
                // Fault code 1 is padded to four digits and followed by the name.
                Assert.Equal("0001六字节", ui.字段<string[]>("故障信息str")[0]);
            }
        }
    }
}
