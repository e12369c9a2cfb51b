/*
 * Assigns a rate category to the selected customers. The combo's item position is the rank written
 * to the customer column, which the constructor chooses along with the category table and the
 * names. RateSub writes the chosen rank to every selected grid row and then lists the customers
 * again.
 */
using System;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // 顧客別料金種別登録：選んだ顧客の料金種別（水道は cstminfo.rank）を設定する
    //##########################################################################################

    public partial class FormRateCstm : Form
    {
        private string rankCol;     // cstminfo の料金種別の列
        private string rateTbl;     // 料金種別のテーブル
        /// <summary>
        /// The array index is the rank, so the combo's SelectedIndex is passed on unchanged as the
        /// stored value.
        /// </summary>
        private string[] rankname;  // 料金種別名（位置 = rank）

        public FormRateCstm() : this("rank", "Mryokinsyubetu", CalcRate.rankname, "顧客別料金種別登録（水道）")
        {
        }

        protected FormRateCstm(string rankCol, string rateTbl, string[] rankname, string title)
        {
            InitializeComponent();
            this.rankCol = rankCol;
            this.rateTbl = rateTbl;
            this.rankname = rankname;
            this.Text = title;
        }

        // 「閉じる」ボタン
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        // ロード時：料金種別（項目の位置 = rank）と顧客一覧を表示
        private void FormRateCstm_Load(object sender, EventArgs e)
        {
            comboBox1.Items.AddRange(rankname);
            // The first category is preselected, so Set always has an index to write.
            comboBox1.SelectedIndex = 0;
            RateSub.listCstm(dataGridView1, rankCol, rateTbl);
        }

        // 「設定」ボタン：選んだ顧客（複数可）をこの料金種別にする
        private void btnSet_Click(object sender, EventArgs e)
        {
            RateSub.saveCstmRank(dataGridView1, rankCol, comboBox1.SelectedIndex);
            // The list is reloaded so the grid shows the categories just written.
            RateSub.listCstm(dataGridView1, rankCol, rateTbl);
        }
    }
}
