using System;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // 顧客別料金種別登録（下水道）：選んだ顧客の cstminfo.rank2 を設定する
    //##########################################################################################

    public partial class FormRateCstm2 : Form
    {
        public FormRateCstm2()
        {
            InitializeComponent();
        }

        // 「閉じる」ボタン
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        // ロード時：料金種別（項目の位置 = rank）と顧客一覧を表示
        private void FormRateCstm2_Load(object sender, EventArgs e)
        {
            comboBox1.Items.AddRange(CalcRate2.rankname);
            comboBox1.SelectedIndex = 0;
            RateSub.listCstm(dataGridView1, "rank2", "Mryokinsyubetu2");
        }

        // 「設定」ボタン：選んだ顧客（複数可）をこの料金種別にする
        private void btnSet_Click(object sender, EventArgs e)
        {
            RateSub.saveCstmRank(dataGridView1, "rank2", comboBox1.SelectedIndex);
            RateSub.listCstm(dataGridView1, "rank2", "Mryokinsyubetu2");
        }
    }
}
