using System;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // 一括入金処理（集金客）: 入金予定額のある集金客すべてに、入金予定額を指定日の集金として記録する
    //##########################################################################################

    public partial class FormNyukinSyukin : Form
    {
        public FormNyukinSyukin()
        {
            InitializeComponent();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnExec_Click(object sender, EventArgs e)
        {
            labelResult.Text = FormNyukinKoza.nyukinAll(false, dateTimePicker1.Value);
        }
    }
}
