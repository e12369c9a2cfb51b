/*
 * Registers customers in two modes given to the constructor: "sinki" inserts a new customer plus a
 * first reading row, and any other value edits an existing customer picked from a combo box. In
 * new mode Load clears the fields and proposes the next free positive number; in edit mode it
 * locks the number and the starting-reading fields. btnSave checks the input, builds one
 * twenty-value array in the column order both SQL statements use, then inserts through insertCstm
 * or updates by cstmid. The static helpers num, setParams, cstmExists and insertCstm use only
 * DbFunc.cmd.
 */
using System;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // 顧客の新規登録（"sinki"）と顧客情報の変更（"henko"）
    //##########################################################################################

    public partial class FormCstmReg : Form
    {
        /// <summary>
        /// Compared with "sinki" in Load and Save; every other value takes the edit branch.
        /// </summary>
        private string mode;

        public FormCstmReg(string mode)
        {
            InitializeComponent();
            this.mode = mode;
        }

        private void FormCstmReg_Load(object sender, EventArgs e)
        {
            // The choice lists are filled before clearFields, which sets SelectedIndex to 0 on
            // each of them; on an empty ComboBox that assignment throws.
            foreach (ConfOpt.ginko b in ConfOpt.banks) cBxKoza.Items.Add(b.bank_name);
            cBxRank.Items.AddRange(CalcRate.rankname);
            cBxRank2.Items.AddRange(CalcRate2.rankname);
            cBxRankOnsen.Items.AddRange(CalcRateOnsen.rankname);
            if (mode == "sinki")
            {
                Text = "顧客の新規登録";
                labelCstm.Visible = cBxCstm.Visible = false;
                clearFields();
            }
            else
            {
                Text = "顧客情報の変更";
                // The number is the key of the update's where clause, so it can't change here; the
                // start date and readings are used only by the insert.
                tBxCstmid.ReadOnly = true;
                tBxKdate.Enabled = tBxMeter.Enabled = tBxMeterOnsen.Enabled = false;
                // The selection handler uses the position in this list as an index into
                // ConfOpt.cstmNumsAll, so both must list customers in the same order.
                cBxCstm.Items.AddRange(ConfOpt.numCstmsAll);
            }
        }

        // 新規登録用に入力欄を空にし、次の空き番号を出す
        private void clearFields()
        {
            // Only the form's direct children are visited; the designer adds every input there.
            foreach (Control c in Controls)
            {
                if (c is TextBox) c.Text = "";
                // cBxCstm is skipped: it is empty in new mode, and selecting it would load a
                // customer.
                if (c is ComboBox && c != cBxCstm) ((ComboBox)c).SelectedIndex = 0;
            }
            // Only positive numbers count, so deleted customers on negative numbers don't raise
            // the proposal.
            DbFunc.cmd.CommandText = "select max(cstmid) from cstminfo where cstmid>0";
            int max;
            // With no positive rows, max returns DBNull, whose text is empty; TryParse then fails
            // and leaves 0, so the first proposed number is 1. If max is 41, 42 is shown,
            // formatted by ConfOpt.cstmidFmt.
            int.TryParse(DbFunc.cmd.ExecuteScalar().ToString(), out max);
            tBxCstmid.Text = String.Format(ConfOpt.cstmidFmt, max + 1);
            tBxKdate.Text = DateTime.Today.ToShortDateString();
            // Numeric fields start at "0" rather than empty.
            tBxNoday.Text = tBxNyukinPlan.Text = tBxKyoeki.Text = tBxHaisui.Text = tBxMeter.Text = tBxMeterOnsen.Text = "0";
            tBxName.Focus();
        }

        // 変更する顧客を選ぶ
        private void cBxCstm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also runs when btnSave reassigns SelectedIndex, which reloads the saved values.
            MySub.cstminfo ci = MySub.get_cstm_info(ConfOpt.cstmNumsAll[cBxCstm.SelectedIndex]);
            tBxCstmid.Text = String.Format(ConfOpt.cstmidFmt, ci.cstmid);
            tBxName.Text = ci.name;
            tBxTel.Text = ci.tel;
            tBxJzip.Text = ci.jzip;
            tBxAddr12.Text = ci.addr12;
            tBxAddr3.Text = ci.addr3;
            tBxMemo1.Text = ci.memo1;
            tBxNoday.Text = ci.noday.ToString();
            tBxMeterNo.Text = ci.meterNo;
            tBxMeterNoOnsen.Text = ci.meterNoOnsen;
            tBxKyoeki.Text = ci.kyoeki.ToString();
            tBxHaisui.Text = ci.haisui.ToString();
            // Stored values are list positions, so koza must follow the order in which
            // ConfOpt.banks was added in Load, and each rank follows its rankname array.
            cBxKoza.SelectedIndex = ci.koza;
            tBxKName.Text = ci.k_name;
            tBxKana.Text = ci.kana;
            tBxKNum.Text = ci.k_num;
            cBxRank.SelectedIndex = ci.rank;
            cBxRank2.SelectedIndex = ci.rank2;
            cBxRankOnsen.SelectedIndex = ci.rankOnsen;
            tBxNyukinPlan.Text = ci.nyukinNextMonth.ToString();
        }

        // 郵便番号から住所を引く（jzip.mdb があるときだけ）
        private void tBxJzip_TextChanged(object sender, EventArgs e)
        {
            // Runs only when ConfOpt.jzip is set and the code has seven characters without
            // hyphens, so "123-4567" qualifies and "123-456" does not.
            if (ConfOpt.jzip && tBxJzip.Text.Replace("-", "").Length == 7)
            {
                string addr = MyAddr.searchAddr12(tBxJzip.Text, MyAddr.noPrefec());
                // An empty lookup result leaves the typed address as it is.
                if (addr != "") tBxAddr12.Text = addr;
            }
        }

        /// <summary>
        /// An empty or unparsable text yields 0, because TryParse sets its out value to 0 on
        /// failure.
        /// </summary>
        internal static int num(string s)
        {
            int n;
            int.TryParse(s, out n);
            return n;
        }

        /// <summary>
        /// Parameters are cleared and re-added in argument order, because the "?" placeholders are
        /// bound by position.
        /// </summary>
        private static void setParams(params object[] values)
        {
            DbFunc.cmd.Parameters.Clear();
            foreach (object v in values) DbFunc.cmd.Parameters.AddWithValue("?", v);
        }

        internal static bool cstmExists(int id)
        {
            DbFunc.cmd.CommandText = "select count(*) from cstminfo where cstmid=?";
            setParams(id);
            int used = (int)DbFunc.cmd.ExecuteScalar();
            // Cleared so the next command doesn't inherit the id parameter.
            DbFunc.cmd.Parameters.Clear();
            return used > 0;
        }

        /// <summary>
        /// 顧客（fields は name から haisui まで、最後に cstmid）と最初の検針データを登録する。
        /// 他の画面は lastflag=1 の行を前回分として読むので、開始日・開始指針・残高0 の行を作る。
        /// </summary>
        internal static void insertCstm(object[] fields, DateTime kdate, double meter, double meterOnsen)
        {
            // The column list follows the order of the fields array in btnSave, with cstmid last,
            // so the same array also fits the update, whose last placeholder is the where clause.
            DbFunc.cmd.CommandText = "insert into cstminfo (name,tel,memo1,jzip,addr12,addr3,meterNo,meterNoOnsen,k_name,kana,k_num,"
                + "koza,noday,rank,rank2,rankOnsen,nyukin_plan_month,kyoeki,haisui,cstmid) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
            setParams(fields);
            DbFunc.cmd.ExecuteNonQuery();
            // The previous balance, remaining balance and planned payment start at 0, and
            // lastflag=1 marks this row as the latest reading.
            DbFunc.cmd.CommandText = "insert into data (cstmid,検針日,指針,指針温泉,前月残,差引残,nyukin_plan,lastflag) values (?,?,?,?,0,0,0,1)";
            // fields[19] is the cstmid, the last element of the array.
            setParams(fields[19], kdate, meter, meterOnsen);
            DbFunc.cmd.ExecuteNonQuery();
            DbFunc.cmd.Parameters.Clear();
        }

        // 「保存」ボタン
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (tBxName.Text.Trim() == "")
            {
                MessageBox.Show("氏名を入力してください");
                tBxName.Focus();
                return;
            }
            int id;
            if (!int.TryParse(tBxCstmid.Text, out id) || id <= 0)
            {
                MessageBox.Show("顧客番号を入力してください");
                return;
            }
            // Today is only a default; edit mode never uses kdate or the meter values.
            DateTime kdate = DateTime.Today;
            double meter, meterOnsen;
            if (mode == "sinki")
            {
                // The duplicate check is needed only in new mode, because edit mode keys the
                // update on the read-only number.
                if (cstmExists(id))
                {
                    MessageBox.Show(tBxCstmid.Text + " は使用中の顧客番号です");
                    return;
                }
                if (!DateTime.TryParse(tBxKdate.Text, out kdate))
                {
                    MessageBox.Show("開始日を入力してください");
                    return;
                }
            }
            // Combo values are stored as list positions, and numeric text goes through num, so an
            // unparsable entry is saved as 0.
            object[] fields = { tBxName.Text, tBxTel.Text, tBxMemo1.Text, tBxJzip.Text.Replace("-", ""), tBxAddr12.Text, tBxAddr3.Text,
                      tBxMeterNo.Text, tBxMeterNoOnsen.Text, tBxKName.Text, tBxKana.Text, tBxKNum.Text,
                      cBxKoza.SelectedIndex, num(tBxNoday.Text), cBxRank.SelectedIndex, cBxRank2.SelectedIndex, cBxRankOnsen.SelectedIndex,
                      num(tBxNyukinPlan.Text), num(tBxKyoeki.Text), num(tBxHaisui.Text), id };
            if (mode == "sinki")
            {
                // An unparsable reading leaves the out value at 0, so the first reading row starts
                // from 0.
                double.TryParse(tBxMeter.Text, out meter);
                double.TryParse(tBxMeterOnsen.Text, out meterOnsen);
                insertCstm(fields, kdate, meter, meterOnsen);
            }
            else
            {
                DbFunc.cmd.CommandText = "update cstminfo set name=?,tel=?,memo1=?,jzip=?,addr12=?,addr3=?,meterNo=?,meterNoOnsen=?,k_name=?,kana=?,k_num=?,"
                    + "koza=?,noday=?,rank=?,rank2=?,rankOnsen=?,nyukin_plan_month=?,kyoeki=?,haisui=? where cstmid=?";
                setParams(fields);
                DbFunc.cmd.ExecuteNonQuery();
                DbFunc.cmd.Parameters.Clear();
            }
            ConfOpt.confNumCstm();
            if (mode == "sinki")
            {
                MessageBox.Show(tBxCstmid.Text + " を登録しました");
                // Clearing again proposes the number after the one just saved, ready for the next
                // entry.
                clearFields();
            }
            else
            {
                MessageBox.Show(tBxCstmid.Text + " を変更しました");
                // Reloading shows the edited name in the list; after Clear the index is -1, so
                // restoring it fires the selection handler, which reloads the fields.
                int i = cBxCstm.SelectedIndex;
                cBxCstm.Items.Clear();
                cBxCstm.Items.AddRange(ConfOpt.numCstmsAll);
                cBxCstm.SelectedIndex = i;
            }
        }

        // 「閉じる」ボタン
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
