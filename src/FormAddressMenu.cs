/*
 * Lists the addresses in pre_jusyo2 for one city number and opens FormAddressSub2 to add or change
 * an entry. cityid starts at 0 and is replaced by whatever the 表示 box parses to. Every list
 * refresh also recomputes nextCode, the code passed in for a new address. The list is reloaded
 * after each dialog closes so that it shows the edits.
 */
using System;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // 顧客の住所登録（jzip.mdb を使わないとき）：市ごとの登録済み住所 pre_jusyo2 の一覧と追加・変更
    //##########################################################################################

    public partial class FormAddressMenu : Form
    {
        private int cityid;
        private int nextCode;

        public FormAddressMenu()
        {
            InitializeComponent();
        }

        private void FormAddressMenu_Load(object sender, EventArgs e)
        {
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.ReadOnly = true;
            updateList();
        }

        // 市の住所一覧を表示する
        private void updateList()
        {
            dataGridView1.Rows.Clear();
            // If the city has no rows, nextCode stays 0 and a new address gets code 0.
            nextCode = 0;
            DbFunc.cmd.CommandText = "select code,jusyo from pre_jusyo2 where city=? order by code";
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", cityid);
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            // The parameters are cleared after the reader opens, because DbFunc.cmd is shared with
            // other forms.
            DbFunc.cmd.Parameters.Clear();
            while (DbFunc.reader.Read())
            {
                dataGridView1.Rows.Add(DbFunc.reader["code"].ToString(), DbFunc.reader["jusyo"].ToString());
                // Rows arrive ordered by code, so the last row sets nextCode to the highest code
                // plus one. For example, codes 1, 2 and 5 give 6.
                nextCode = (int)DbFunc.reader["code"] + 1;
            }
            DbFunc.reader.Close();
        }

        // 「表示」ボタン
        private void btnDisp_Click(object sender, EventArgs e)
        {
            // TryParse writes straight into cityid, so a failed parse leaves it at 0.
            if (!int.TryParse(textBoxCity.Text, out cityid))
            {
                MessageBox.Show("市の番号は数値を入力してください");
                return;
            }
            updateList();
        }

        // 「新規」ボタン
        private void btnNew_Click(object sender, EventArgs e)
        {
            new FormAddressSub2("sinki", nextCode, cityid) { Font = this.Font, Text = "住所の追加" }.ShowDialog();
            updateList();
        }

        // 「変更」ボタン
        private void btnMod_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            // Column 0 holds the code as text, so it is parsed back to an int for the edit dialog.
            int code = int.Parse(dataGridView1.CurrentRow.Cells[0].Value.ToString());
            new FormAddressSub2("henko", code, cityid) { Font = this.Font, Text = "住所の変更" }.ShowDialog();
            updateList();
        }

        // 「閉じる」ボタン
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
