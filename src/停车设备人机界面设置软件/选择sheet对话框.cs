/*
 * Lists every table name of the given DataSet in a read-only drop-down and preselects the first
 * one; sheet名称 returns the chosen name.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace 停车设备人机界面设置软件
{
    public partial class 选择sheet对话框 : Form
    {
        public 选择sheet对话框(DataSet ds)
        {
            InitializeComponent();
            foreach (DataTable table in ds.Tables)
            {
                sheet列表.Items.Add(table.TableName);
            }
            if (sheet列表.Items.Count > 0)
            {
                sheet列表.SelectedIndex = 0;
            }
            // With no tables nothing is selected and 确定 stays disabled, so 确定 cannot accept a
            // dialog whose sheet名称 would be null.
            确定.Enabled = sheet列表.Items.Count > 0;
        }

        public string sheet名称
        {
            get { return (string)sheet列表.SelectedItem; }
        }
    }
}
