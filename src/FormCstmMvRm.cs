/*
 * Renumbers, deletes and restores customers by moving every row that carries a customer number in
 * cstminfo, data, tenken and comment to another number. Delete moves a customer to a number below
 * the smallest one in use, so deleted customers sit on negative numbers; restore moves one of them
 * back to a positive number the user types. All three buttons go through move, which refuses a
 * target already in cstminfo, then rewrites each table and reloads both lists.
 */
using System;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // 顧客番号の変更、削除（負の番号へ移してバックアップとする）、バックアップの復旧
    //##########################################################################################

    public partial class FormCstmMvRm : Form
    {
        public FormCstmMvRm()
        {
            InitializeComponent();
        }

        private void FormCstmMvRm_Load(object sender, EventArgs e)
        {
            // Both lists are filled before the form is first shown.
            updateLists();
        }

        private void updateLists()
        {
            // Clearing first keeps repeated calls after each move from stacking duplicate entries;
            // move calls ConfOpt.confNumCstm just before calling this.
            cBxCstm.Items.Clear();
            cBxCstm.Items.AddRange(ConfOpt.numCstmsAll);
            cBxRestore.Items.Clear();
            cBxRestore.Items.AddRange(ConfOpt.numCstms4restore);
        }

        // コンボの "0001:氏名" から番号を得る
        private static int cstmOf(ComboBox cbx)
        {
            // Takes the text before the first colon, so "0001:name" gives 1; int.Parse throws if
            // that part is not an integer.
            return int.Parse(cbx.Text.Split(':')[0]);
        }

        /// <summary>
        /// 顧客の全ての行（cstminfo, data, tenken, comment）を to へ移す。to が使用中なら移さない。
        /// </summary>
        private bool move(int from, int to)
        {
            // Only cstminfo is checked for the target number; if it has a row there, no table is
            // touched.
            DbFunc.cmd.CommandText = "select count(*) from cstminfo where cstmid=?";
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", to);
            int used = (int)DbFunc.cmd.ExecuteScalar();
            // Cleared so the update loop below starts with no leftover parameter.
            DbFunc.cmd.Parameters.Clear();
            if (used > 0)
            {
                MessageBox.Show(String.Format(ConfOpt.cstmidFmt, to) + " は使用中の顧客番号です");
                return false;
            }
            // Every table gets the same statement; the "?" placeholders are bound by order, so to
            // is added before from to match "set cstmid=? where cstmid=?".
            foreach (string tbl in new string[] { "cstminfo", "data", "tenken", "comment" })
            {
                DbFunc.cmd.CommandText = "update " + tbl + " set cstmid=? where cstmid=?";
                DbFunc.cmd.Parameters.AddWithValue("?", to);
                DbFunc.cmd.Parameters.AddWithValue("?", from);
                DbFunc.cmd.ExecuteNonQuery();
                // Cleared after each table; otherwise the next statement would receive four
                // parameters.
                DbFunc.cmd.Parameters.Clear();
            }
            ConfOpt.confNumCstm();
            updateLists();
            return true;
        }

        // 新しい番号（1 以上）
        private bool newNumber(TextBox t, out int to)
        {
            // Empty, non-numeric, zero and negative input are all refused, so typed targets are
            // always positive and negative numbers are reached only through delete.
            if (!int.TryParse(t.Text, out to) || to <= 0)
            {
                MessageBox.Show("新しい顧客番号を入力してください");
                t.Focus();
                return false;
            }
            return true;
        }

        // 「番号変更」ボタン
        private void btnMove_Click(object sender, EventArgs e)
        {
            int to;
            // The || short-circuits, so with nothing selected newNumber never runs and no message
            // appears.
            if (cBxCstm.SelectedIndex < 0 || !newNumber(tBxTo, out to)) return;
            if (move(cstmOf(cBxCstm), to)) MessageBox.Show(String.Format(ConfOpt.cstmidFmt, to) + " へ移しました");
        }

        // 「削除」ボタン：空いている負の番号へ移す
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (cBxCstm.SelectedIndex < 0) return;
            if (MessageBox.Show(cBxCstm.Text + " を削除しますか", "削除", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            // The minimum covers all rows, including customers already deleted to negative
            // numbers.
            DbFunc.cmd.CommandText = "select min(cstmid) from cstminfo";
            int min = (int)DbFunc.cmd.ExecuteScalar();
            // If the smallest number is 3, Math.Min gives 0 and the target is -1; if it is -2, the
            // target is -3, so each delete takes a fresh negative number.
            if (move(cstmOf(cBxCstm), Math.Min(min, 0) - 1)) MessageBox.Show("削除しました");
        }

        // 「復旧」ボタン
        private void btnRestore_Click(object sender, EventArgs e)
        {
            int to;
            // The restore target goes through the same positive-number check and the same in-use
            // check in move as a renumber.
            if (cBxRestore.SelectedIndex < 0 || !newNumber(tBxRestoreTo, out to)) return;
            if (move(cstmOf(cBxRestore), to)) MessageBox.Show(String.Format(ConfOpt.cstmidFmt, to) + " へ復旧しました");
        }

        // 「閉じる」ボタン
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
