/*
 * Enables visual styles and GDI text rendering, then runs the 人机界面参数设置 form as the main window
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace 停车设备人机界面设置软件
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new 人机界面参数设置());
        }
    }
}
