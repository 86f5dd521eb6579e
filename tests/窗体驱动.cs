/*
 * Hosts the program's main form on one shared STA thread and lets tests act on it as a user would.
 * It marshals reads, writes and clicks onto that thread, reaches private form fields by
 * reflection, and finds and answers message boxes, file dialogs and the program's own dialogs. It
 * also builds .xls workbooks with NPOI. Each test creates a driver, works through it, and disposes
 * it, which clears three loop flags and closes every form. Test parallelization is turned off for
 * the assembly because the UI thread and PATH are shared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace 停车设备人机界面设置软件.Tests
{
    // 程序的主窗体在一个共用的 STA 界面线程上运行（Mono 的 WindowsFormsSynchronizationContext 只认第一个界面线程，
    // BackgroundWorker 的进度要回到它上面），测试线程经 Invoke 读写控件、点按钮、应答对话框，如同用户操作。
    public sealed class 窗体驱动 : IDisposable
    {
        /// <summary>
        /// The port that 选端口 puts into a combo box.
        /// </summary>
        public const string 端口 = "/dev/ttyUSB9";
        public static readonly string[] 故障表头 = { "No.", "故障代码", "故障名称" };
        public static readonly string[] 参数表头 = { "No.", "功能", "地址", "参数值" };
        /// <summary>
        /// Runs once per process, so every driver instance shares this thread and its marshalling
        /// control.
        /// </summary>
        static readonly Control 界面线程 = 启动界面线程();
        public readonly 人机界面参数设置 窗体;

        static Control 启动界面线程()
        {
            Control 控件 = null;
            var 就绪 = new ManualResetEventSlim();
            Thread 线程 = new Thread(() =>
            {
                // The control is created on the new thread so its handle, and every Invoke through
                // it, belongs to that thread.
                控件 = new Control();
                控件.CreateControl();
                // The signal is set only after the handle exists, so the caller can Invoke through
                // the control at once.
                就绪.Set();
                Application.Run();
            });
            线程.SetApartmentState(ApartmentState.STA);
            // A background thread, so the endless message loop does not keep the process alive.
            线程.IsBackground = true;
            线程.Start();
            就绪.Wait();
            return 控件;
        }

        public 窗体驱动()
        {
            var 已显示 = new ManualResetEventSlim();
            // The form is built and shown on the UI thread; afterwards the form itself is used for
            // every Invoke.
            窗体 = (人机界面参数设置)界面线程.Invoke(new Func<人机界面参数设置>(() =>
            {
                var f = new 人机界面参数设置();
                f.Shown += (s, e) => 已显示.Set();
                f.Show();
                return f;
            }));
            Assert.True(已显示.Wait(TimeSpan.FromSeconds(60)), "窗体没有显示");
        }

        public T 字段<T>(string 名称)
        {
            // Looks up only private instance fields; a wrong name leaves GetField null and throws
            // a NullReferenceException.
            return (T)typeof(人机界面参数设置).GetField(名称, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(窗体);
        }

        public T 执行<T>(Func<T> 动作)
        {
            return (T)窗体.Invoke(动作);
        }

        public void 执行(Action 动作)
        {
            窗体.Invoke(动作);
        }

        public string 文字(string 控件名)
        {
            return 执行(() => 字段<Control>(控件名).Text);
        }

        // 先选出按钮所在的选项卡再点击；点击可能打开模态对话框，所以不等它返回。
        // 没打开的按钮点了没有反应（载入表格的处理在选择sheet对话框关闭后才打开按钮），先等它打开
        public void 点击(string 按钮名)
        {
            等待(() => 字段<Button>(按钮名).Enabled, 按钮名 + "没有打开");
            // BeginInvoke is used because a click that opens a modal dialog would block a
            // synchronous Invoke until the dialog closed.
            窗体.BeginInvoke(new Action(() =>
            {
                Button 按钮 = 字段<Button>(按钮名);
                // Walks up every parent, so nested tab pages are selected from the inside out.
                for (Control c = 按钮; c != null; c = c.Parent)
                {
                    if (c is TabPage)
                    {
                        字段<TabControl>("选项卡").SelectedTab = (TabPage)c;
                    }
                }
                按钮.PerformClick();
            }));
        }

        public void 选端口(string 组合框名)
        {
            执行(() => 字段<ComboBox>(组合框名).SelectedItem = 端口);
        }

        public void 等待(Func<bool> 条件, string 说明, int 秒 = 60)
        {
            DateTime 截止 = DateTime.Now.AddSeconds(秒);
            // The condition runs on the UI thread, once every 100 ms, until it holds or the
            // deadline passes.
            while (!执行(条件))
            {
                if (DateTime.Now > 截止)
                {
                    throw new TimeoutException(说明);
                }
                Thread.Sleep(100);
            }
        }

        Form 等对话框(Func<Form, bool> 条件, string 说明)
        {
            Form 找到 = null;
            // The assignment inside the lambda keeps the first visible form, other than the main
            // form, that matches.
            等待(() => (找到 = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != 窗体 && f.Visible && 条件(f))) != null, 说明);
            return 找到;
        }

        static string 消息(Form f)
        {
            // Only message box forms carry this private field; every other form yields null.
            FieldInfo 字段 = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return 字段 == null ? null : (string)字段.GetValue(f);
        }

        // 关掉下一个消息框，返回它的文字
        public string 应答消息框(int 秒 = 60)
        {
            Form 框 = null;
            等待(() => (框 = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && 消息(f) != null)) != null, "没有消息框", 秒);
            // Reads the text and closes the box in one UI call.
            string 文字 = 执行(() => { string t = 消息(框); 框.Close(); return t; });
            等待(() => !Application.OpenForms.Cast<Form>().Contains(框), "消息框没有关闭");
            Thread.Sleep(300);
            return 文字;
        }

        // Mono 的文件对话框：完整路径填入“File name:”组合框，再按 Open / Save
        public void 选择文件(string 路径)
        {
            Form 框 = 等对话框(f => f.Text == "Open" || f.Text == "Save As", "没有文件对话框");
            // Posted so that closing the modal dialog does not block the test thread.
            窗体.BeginInvoke(new Action(() =>
            {
                List<Control> 控件 = 全部控件(框).ToList();
                // Depends on the file-name box being the second ComboBox in depth-first order.
                控件.OfType<ComboBox>().ElementAt(1).Text = 路径;
                控件.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            }));
        }

        static IEnumerable<Control> 全部控件(Control 父)
        {
            // Yields each control before its children (depth-first pre-order).
            foreach (Control c in 父.Controls)
            {
                yield return c;
                foreach (Control 子 in 全部控件(c))
                {
                    yield return 子;
                }
            }
        }

        // 程序自己的对话框（密码输入框、选择sheet对话框）：填写后按确定
        public void 应答<T>(string 密码 = null) where T : Form
        {
            Form 框 = 等对话框(f => f is T, typeof(T).Name);
            执行(() =>
            {
                if (密码 != null)
                {
                    // Searches only the dialog's direct children.
                    框.Controls.OfType<TextBox>().First().Text = 密码;
                }
                框.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick();
            });
        }

        // 点“打开”按钮，选中文件，选第一个 sheet
        public void 打开(string 按钮名, string 路径)
        {
            点击(按钮名);
            选择文件(路径);
            应答<选择sheet对话框>();
        }

        public static string 临时文件(string 名称)
        {
            string 目录 = Path.Combine(Path.GetTempPath(), "人机界面测试");
            Directory.CreateDirectory(目录);
            return Path.Combine(目录, Guid.NewGuid().ToString("N") + 名称);
        }

        public static string 工作簿(string[] 表头, IEnumerable<object[]> 行)
        {
            string 路径 = 临时文件(".xls");
            HSSFWorkbook wb = new HSSFWorkbook();
            ISheet sheet = wb.CreateSheet("表1");
            // The header becomes row 0 and data rows start at 1; a null entry leaves that row
            // empty but still uses up its index.
            object[][] 全部 = new[] { 表头.Cast<object>().ToArray() }.Concat(行).ToArray();
            for (int i = 0; i < 全部.Length; i++)
            {
                if (全部[i] == null)
                {
                    continue;   // 空行
                }
                IRow row = sheet.CreateRow(i);
                for (int j = 0; j < 全部[i].Length; j++)
                {
                    // Ints become numeric cells; anything else is cast to string, so other types
                    // throw.
                    if (全部[i][j] is int)
                    {
                        row.CreateCell(j).SetCellValue((int)全部[i][j]);
                    }
                    else
                    {
                        row.CreateCell(j).SetCellValue((string)全部[i][j]);
                    }
                }
            }
            using (FileStream fs = File.Create(路径))
            {
                wb.Write(fs);
            }
            return 路径;
        }

        public static IEnumerable<object[]> 故障行(int 条数)
        {
            // For example, 条数 2 gives {0, 100, "故障0"} and {1, 101, "Err1"}, alternating between
            // the two name styles.
            return Enumerable.Range(0, 条数).Select(i => new object[] { i, 100 + i, i % 2 == 0 ? "故障" + i : "Err" + i });
        }

        public void Dispose()
        {
            执行(() =>
            {
                foreach (string 标志 in new[] { "数据传输循环标志", "数据传输循环标志1", "数据传输循环标志2" })
                {
                    // Sets all three private flags to false before the forms close.
                    typeof(人机界面参数设置).GetField(标志, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(窗体, false);
                }
                // ToList takes a copy because closing forms changes Application.OpenForms during
                // the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != 窗体).ToList())
                {
                    f.Close();
                }
                窗体.Close();
            });
        }
    }
}
