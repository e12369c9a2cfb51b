/*
 * Lists every customer with cstmid above zero in the order of kensinjun, then cstmid, and lets
 * only the third column be edited. On save it writes each row's number back to cstminfo. Both the
 * load and the save use the shared DbFunc.cmd and DbFunc.reader.
 */
using System;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // 検針順の設定（cstminfo.kensinjun。ハンディへのデータ作成はこの順に並べる）
    //##########################################################################################

    public partial class FormJun : Form
    {
        public FormJun()
        {
            InitializeComponent();
        }

        private void FormJun_Load(object sender, EventArgs e)
        {
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.Columns[0].ReadOnly = true;
            dataGridView1.Columns[1].ReadOnly = true;
            DbFunc.cmd.CommandText = "select cstmid,name,kensinjun from cstminfo where cstmid>0 order by kensinjun, cstmid";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                // The id is shown through ConfOpt.cstmidFmt, and this shown text is what the save
                // passes back as the cstmid parameter.
                dataGridView1.Rows.Add(String.Format(ConfOpt.cstmidFmt, DbFunc.reader["cstmid"]),
                                       DbFunc.reader["name"].ToString(), DbFunc.reader["kensinjun"].ToString());
            }
            DbFunc.reader.Close();
        }

        // 「保存」ボタン
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a cell still in edit so its typed value is read below.
            dataGridView1.EndEdit();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                int jun;
                // An empty cell gives "" and fails the parse; the save stops there, leaving the
                // rows above it already updated.
                if (!int.TryParse(Convert.ToString(row.Cells[2].Value), out jun))
                {
                    MessageBox.Show(row.Cells[0].Value + " の検針順は数値を入力してください");
                    return;
                }
                DbFunc.cmd.CommandText = "update cstminfo set kensinjun=? where cstmid=?";
                DbFunc.cmd.Parameters.Clear();
                // Parameters are added in the order of the ? placeholders: kensinjun first, then
                // cstmid.
                DbFunc.cmd.Parameters.AddWithValue("?", jun);
                DbFunc.cmd.Parameters.AddWithValue("?", row.Cells[0].Value.ToString());
                DbFunc.cmd.ExecuteNonQuery();
                DbFunc.cmd.Parameters.Clear();
            }
            MessageBox.Show("検針順を保存しました");
        }

        // 「閉じる」ボタン
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
