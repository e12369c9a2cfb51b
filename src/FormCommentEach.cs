/*
 * Lists every stored customer comment, loads the comment of the customer picked in the combo box,
 * and on Save replaces that customer's row and refreshes the list. All queries go through the
 * shared DbFunc.cmd and DbFunc.reader, so each handler clears the parameters and closes the reader
 * before the next command runs.
 */
using System;
using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 個別のコメント作成。comment 表（cstmid, comment）の顧客ごとのコメントを編集する。空にすると削除。
    /// </summary>
    public partial class FormCommentEach : Form
    {
        private string cstm;

        public FormCommentEach()
        {
            InitializeComponent();
            comboBox1.Items.AddRange(ConfOpt.numCstms);
        }

        private void FormCommentEach_Load(object sender, EventArgs e)
        {
            dispList();
        }

        private void dispList()
        {
            listBox1.Items.Clear();
            DbFunc.cmd.CommandText = "select cstmid, comment from comment where cstmid>0 order by cstmid";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read()) {
                listBox1.Items.Add(string.Format(ConfOpt.cstmidFmt, DbFunc.reader["cstmid"]) + " " + DbFunc.reader["comment"]);
            }
            DbFunc.reader.Close();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box index is used against ConfOpt.cstmNums, so numCstms and cstmNums must
            // list customers in the same order.
            cstm = ConfOpt.cstmNums[comboBox1.SelectedIndex];
            textBox1.Text = "";
            DbFunc.cmd.CommandText = "select comment from comment where cstmid=?";
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", int.Parse(cstm));
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            DbFunc.cmd.Parameters.Clear();
            if (DbFunc.reader.Read()) {
                textBox1.Text = DbFunc.reader["comment"].ToString();
            }
            DbFunc.reader.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cstm == null) {
                MessageBox.Show("顧客を選んでください");
                return;
            }
            // Deleting first makes Save a replace: a customer never ends up with two rows, and
            // blank text leaves no row. The delete's cstmid parameter stays in the collection and
            // becomes the first ? of the insert.
            DbFunc.cmd.CommandText = "delete from comment where cstmid=?";
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", int.Parse(cstm));
            DbFunc.cmd.ExecuteNonQuery();
            if (textBox1.Text.Trim() != "") {
                DbFunc.cmd.CommandText = "insert into comment (cstmid, comment) values (?, ?)";
                DbFunc.cmd.Parameters.AddWithValue("?", textBox1.Text.Trim());
                DbFunc.cmd.ExecuteNonQuery();
            }
            DbFunc.cmd.Parameters.Clear();
            dispList();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
