namespace csSuido
{
    public partial class FormNyukinEach
    {
        /// <summary>
        /// ハンディの集金結果を、画面で集金日と集金額を入れて「更新保存」するのと同じ処理で記録する。
        /// 最新行の集金額がその額になれば true。
        /// </summary>
        internal bool saveFromHandy(string id, string date, int amount)
        {
            comboBox1.SelectedIndex = System.Array.IndexOf(ConfOpt.cstmNums, id);
            readCstmData();
            tBxColDate.Text = date;
            tBxCol.Text = amount.ToString();
            btnUpdateCstmData_Click(this, System.EventArgs.Empty);
            DbFunc.cmd.CommandText = "select count(*) from data where lastflag=1 and cstmid=? and 集金額=?";
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", id);
            DbFunc.cmd.Parameters.AddWithValue("?", amount);
            object n = DbFunc.cmd.ExecuteScalar();
            DbFunc.cmd.Parameters.Clear();
            return System.Convert.ToInt32(n) == 1;
        }
    }
}
