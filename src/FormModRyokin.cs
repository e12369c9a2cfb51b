/*
 * Edits the planned payment amount on one customer's latest data row. Read takes the customer
 * number chosen in the combo box, shows that row's 差引残 and nyukin_plan, and remembers the number
 * in cstm. Save writes a whole number back to nyukin_plan of the same row. Both handlers share
 * DbFunc.cmd, so each one clears its parameters before and after use.
 */
using System;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // 入金予定額の変更: 顧客の最新行（lastflag=1）の nyukin_plan を書き換える
    //##########################################################################################

    public partial class FormModRyokin : Form
    {
        /// <summary>
        /// Customer number loaded by Read. It stays empty until a Read succeeds, and Save does
        /// nothing while it is empty.
        /// </summary>
        private string cstm = "";

        public FormModRyokin()
        {
            InitializeComponent();
            comboBox1.Items.AddRange(ConfOpt.numCstms);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        // 選んだ顧客の差引残と入金予定額を表示する
        private void btnRead_Click(object sender, EventArgs e)
        {
            // The text up to the first ':' is used as the customer number; typed text with no ':'
            // is used whole.
            cstm = comboBox1.Text.Split(':')[0];
            if (Array.IndexOf(ConfOpt.cstmNums, cstm) == -1)
            {
                MessageBox.Show(cstm + " は存在しません");
                cstm = "";
                return;
            }
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.CommandText = "select 差引残,nyukin_plan from data where lastflag=1 and cstmid=?";
            DbFunc.cmd.Parameters.AddWithValue("?", cstm);
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            DbFunc.cmd.Parameters.Clear();
            DbFunc.reader.Read();
            labelZan.Text = "差引残 " + DbFunc.reader["差引残"];
            tBxPlan.Text = DbFunc.reader["nyukin_plan"].ToString();
            DbFunc.reader.Close();
            tBxPlan.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int plan;
            // Only plain integers pass; "1,000" or an empty box fails TryParse and nothing is
            // written.
            if (cstm == "") return;
            if (!int.TryParse(tBxPlan.Text.Trim(), out plan))
            {
                MessageBox.Show("入金予定額の入力ミスです");
                return;
            }
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.CommandText = "update data set nyukin_plan=? where lastflag=1 and cstmid=?";
            DbFunc.cmd.Parameters.AddWithValue("?", plan);
            DbFunc.cmd.Parameters.AddWithValue("?", cstm);
            DbFunc.cmd.ExecuteNonQuery();
            DbFunc.cmd.Parameters.Clear();
            MessageBox.Show("保存しました");
        }
    }
}
