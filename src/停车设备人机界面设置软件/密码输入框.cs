/*
 * A password dialog: 密码显示符 passes the masking character straight through to its text box, and 密码值
 * returns whatever text was typed there.
 */
using System;
using System.Windows.Forms;

namespace 停车设备人机界面设置软件
{
    public partial class 密码输入框 : Form
    {
        public 密码输入框()
        {
            InitializeComponent();
        }

        public char 密码显示符
        {
            get { return 密码文本框.PasswordChar; }
            set { 密码文本框.PasswordChar = value; }
        }

        public string 密码值
        {
            get { return 密码文本框.Text; }
        }
    }
}
