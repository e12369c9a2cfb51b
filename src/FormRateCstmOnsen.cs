using System;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // 顧客別料金種別登録（温泉）：選んだ顧客の cstminfo.rankOnsen を設定する
    //##########################################################################################

    public partial class FormRateCstmOnsen : Form
    {
        public FormRateCstmOnsen()
        {
            InitializeComponent();
        }

        // 「閉じる」ボタン
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        // ロード時：料金種別（項目の位置 = rank）と顧客一覧を表示
        private void FormRateCstmOnsen_Load(object sender, EventArgs e)
        {
            comboBox1.Items.AddRange(CalcRateOnsen.rankname);
            comboBox1.SelectedIndex = 0;
            RateSub.listCstm(dataGridView1, "rankOnsen", "MryokinsyubetuOnsen");
        }

        // 「設定」ボタン：選んだ顧客（複数可）をこの料金種別にする
        private void btnSet_Click(object sender, EventArgs e)
        {
            RateSub.saveCstmRank(dataGridView1, "rankOnsen", comboBox1.SelectedIndex);
            RateSub.listCstm(dataGridView1, "rankOnsen", "MryokinsyubetuOnsen");
        }
    }
}
