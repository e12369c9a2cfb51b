/*
 * Records one payment by driving the per-customer payment form from code, so batch jobs reuse the
 * same update logic as its save button.
 */
namespace csSuido
{
    public partial class FormNyukinEach
    {
        /// <summary>
        /// 画面で顧客を選び、振替（koza）または集金の日付と金額を入れて「更新保存」するのと同じ処理で
        /// 入金を記録する（一括入金処理、ハンディの集金結果）。最新行にその額が入れば true。
        /// </summary>
        internal bool nyukin(string id, bool koza, string date, int amount)
        {
            comboBox1.SelectedIndex = System.Array.IndexOf(ConfOpt.cstmNums, id);
            readCstmData();
            (koza ? tBxTrnsDate : tBxColDate).Text = date;
            (koza ? tBxTrns : tBxCol).Text = amount.ToString();
            btnUpdateCstmData_Click(this, System.EventArgs.Empty);
            // After the save, success is checked by counting the customer's latest rows whose 振替額
            // (koza) or 集金額 equals amount; the method returns true only when that count is exactly
            // 1.
            DbFunc.cmd.CommandText = "select count(*) from data where lastflag=1 and cstmid=? and " + (koza ? "振替額" : "集金額") + "=?";
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", id);
            DbFunc.cmd.Parameters.AddWithValue("?", amount);
            object n = DbFunc.cmd.ExecuteScalar();
            DbFunc.cmd.Parameters.Clear();
            return System.Convert.ToInt32(n) == 1;
        }
    }
}
