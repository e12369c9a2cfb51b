/*
 * Payment entry for one customer at a time. A customer is picked in the combo box. readCstmData
 * loads every row of the data table for that customer in 検針日 order, lists each row's charges and
 * their total in the grid, and copies the last row's balance, amounts, dates and plan into the
 * text boxes. The 計算 button runs calc4nyukin, which works out the remaining balance from the
 * previous balance and the last row's charges. The 更新保存 button runs calc4nyukin, then
 * saveCstmData4nyukin, which writes the result to the lastflag=1 row inside a transaction, and
 * then reloads. readflag is true only after a completed read, so both buttons do nothing until a
 * customer has been loaded.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace csSuido {
    public partial class FormNyukinEach : Form {
        /// <summary>
        /// Static, so it is shared by every instance of this form; it holds the rows from the most
        /// recent read.
        /// </summary>
        private static DataTable dtbl = null;
        private string sqlStr;
        /// <summary>
        /// Number of history rows read for the current customer; calc4nyukin refuses to run when it
        /// is exactly 1, and dgvReset sets it back to 0.
        /// </summary>
        private static int rowNum;
        /// <summary>
        /// Customer info from MySub.get_cstm_info; its koza value decides whether the collection
        /// date defaults to today and which amount box gets focus after a read.
        /// </summary>
        private MySub.cstminfo ci;
        private int currenti;
        private int cstmCount;
        private string cstm;
        /// <summary>
        /// Previous-month balance (前月残) taken from the last history row; it is the starting point
        /// of the calc4nyukin sum.
        /// </summary>
        private int zan;
        /// <summary>
        /// This charge field and the seven after it are overwritten on every pass of the read loop,
        /// so once the read ends they hold the last row's values, which calc4nyukin adds up.
        /// </summary>
        private int kihon;
        private int tyoka;
        private int ryosuiki;
        private int kihonOn;
        private int tyokaOn;
        private int ryosuikiOn;
        private int kyoeki;
        private int haisui;
        private int gesui;
        String syukinDate;
        Int32 syukinGaku;
        Int32 trnsGaku;
        string trnsDate;
        /// <summary>
        /// Remaining balance: loaded from the last row's 差引残, replaced by calc4nyukin and written
        /// back on save.
        /// </summary>
        Int32 zan2;
        int nyukinPlan;
        string today;
        /// <summary>
        /// Guards calc and save: only the end of readCstmData sets it, and Load and dgvReset clear
        /// it.
        /// </summary>
        bool readflag;

        public FormNyukinEach() {
            InitializeComponent();

            // Short date string in the current culture; used as the default collection and
            // transfer dates.
            today = DateTime.Today.ToShortDateString();

            this.comboBox1.Items.AddRange(ConfOpt.numCstms);
            cstmCount = ConfOpt.numCstms.Length - 1;
            rowNum = 0;
            comboBox1.Focus();
        }

        private void FormNyukinEach_Load(object sender, EventArgs e) {
            tBxZan.BackColor = Color.White;
            tBxCol.Text = "";
            tBxColDate.Text = "";
            tBxTrns.Text = "";
            tBxTrnsDate.Text = "";
            tBxZan.Text = "";
            tBxNyukinPlan.Text = "";
            readflag = false;

            // Header colours by column index; only the first 13 entries are used by the loop
            // below.
            Color[] cArr = { Color.White,Color.SkyBlue,Color.SkyBlue,Color.SkyBlue
        ,Color.Orange,Color.Orange,Color.Orange,Color.White,Color.White,Color.White
                ,Color.White,Color.White,Color.White,Color.White,Color.White,Color.White,Color.White
        ,Color.SkyBlue,Color.SkyBlue};
            // Styles grid columns 0 to 12 and makes them read-only and unsortable; the hidden last
            // column, index 13, keeps its defaults.
            for (int i = 0; i < 13; i++) {
                dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[i].ReadOnly = true;
                dataGridView1.Columns[i].DefaultCellStyle.BackColor = cArr[i];
            }
            dataGridView1.RowHeadersWidth = 5;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }

        /// <summary>
        /// Return in the combo box loads the customer, just like the 読込 button, but without the
        /// empty-text check.
        /// </summary>
        private void comboBox1_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                readCstmData();
            }
        }

        /// <summary>
        /// Marking the Return character as handled stops the combo box from processing it after
        /// KeyDown has run the read.
        /// </summary>
        private void comboBox1_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') e.Handled = true;
        }

        private void btnCls_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Any change of selection clears the grid and boxes and drops readflag, so calc and save
        /// stay blocked until the new customer is read.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
            dgvReset();
        }

        /// <summary>
        /// Takes the text before the first ':' as the customer number; for example "105:name" gives
        /// "105". An unknown number shows a message and stops before anything is cleared.
        /// </summary>
        private void readCstmData() {
            String[] arrCitem = comboBox1.Text.Split(':');
            cstm = arrCitem[0];
            currenti = Array.IndexOf(ConfOpt.cstmNums, cstm);
            if (currenti == -1) {
                MessageBox.Show(cstm + " は存在しません");
                return;
            }
            // The index into ConfOpt.cstmNums is also used as the combo index, so both lists must
            // be in the same order; setting it raises SelectedIndexChanged, which clears the form.
            comboBox1.SelectedIndex = currenti;
            dgvReset();
            ci = MySub.get_cstm_info(cstm);
            // A missing rate type only gives a warning; the read still goes on.
            if (ci.rankchk == false) {
                MessageBox.Show("\n\nこの顧客の料金種別が存在しません\n\n");
            }
            lcstminfo.BackColor = Color.White;

            // dgv->list
            sqlStr
                = "select * from data "
                + " where cstmid=" + cstm
                + " order by 検針日";
            // A fresh table on each read; the query and adapter come from the shared DbFunc
            // helper.
            dtbl = new DataTable();
            DbFunc.createAdapter(sqlStr);
            DbFunc.adpt.Fill(dtbl);
            rowNum = dtbl.Rows.Count;

            String sTmp;

            for (int i = 0; i < dtbl.Rows.Count; i++) {

                // Dates are shown as the first ten characters of the stored value's text; an empty
                // transfer date shows as blank.
                if (dtbl.Rows[i]["集金日"].ToString() != "") { String sTmp1 = dtbl.Rows[i]["集金日"].ToString().Substring(0, 10); }
                if (dtbl.Rows[i]["振替日"].ToString() == "") { sTmp = ""; } else { sTmp = dtbl.Rows[i]["振替日"].ToString().Substring(0, 10); }

                // Row total of the eight charge fields. TryParse turns an empty or non-numeric
                // field into 0, so for example 2000, 500 and blanks give a total of 2500.
                Int32 _ryokin = 0;
                Int32.TryParse(dtbl.Rows[i]["基本料金"].ToString(), out kihon);
                _ryokin += kihon;
                Int32.TryParse(dtbl.Rows[i]["超過料金"].ToString(), out tyoka);
                _ryokin += tyoka;
                Int32.TryParse(dtbl.Rows[i]["量水器"].ToString(), out ryosuiki);
                _ryokin += ryosuiki;
                Int32.TryParse(dtbl.Rows[i]["基本料金温泉"].ToString(), out kihonOn);
                _ryokin += kihonOn;
                Int32.TryParse(dtbl.Rows[i]["超過料金温泉"].ToString(), out tyokaOn);
                _ryokin += tyokaOn;
                Int32.TryParse(dtbl.Rows[i]["量水器温泉"].ToString(), out ryosuikiOn);
                _ryokin += ryosuikiOn;
                Int32.TryParse(dtbl.Rows[i]["共益費"].ToString(), out kyoeki);
                _ryokin += kyoeki;
                Int32.TryParse(dtbl.Rows[i]["排水施設"].ToString(), out haisui);
                _ryokin += haisui;
                // Cells follow the grid's column order. The transfer date and amount appear under
                // the 入金日 and 入金額 headers, and lastflag goes into the hidden last column.
                dataGridView1.Rows.Add( new Object[] {
                    dtbl.Rows[i]["検針日"].ToString().Substring(0,10)
                   ,String.Format("{0}",dtbl.Rows[i]["基本料金"])
                   ,String.Format("{0}",dtbl.Rows[i]["超過料金"])
                   ,String.Format("{0}",dtbl.Rows[i]["量水器"])
                   ,String.Format("{0}",dtbl.Rows[i]["基本料金温泉"])
                   ,String.Format("{0}",dtbl.Rows[i]["超過料金温泉"])
                   ,String.Format("{0}",dtbl.Rows[i]["量水器温泉"])
                   ,String.Format("{0}",dtbl.Rows[i]["共益費"])
                   ,String.Format("{0}",dtbl.Rows[i]["排水施設"])
                   ,String.Format("{0}",_ryokin)
                   ,sTmp
                   ,String.Format("{0}",dtbl.Rows[i]["振替額"])
                   ,String.Format("{0}",dtbl.Rows[i]["差引残"])
                    ,dtbl.Rows[i]["lastflag"]
        } );
                dataGridView1.Rows[i].ReadOnly = true;

            }
            // Scrolls so that the newest row is visible.
            dataGridView1.FirstDisplayedScrollingRowIndex = rowNum - 1;
            // Index of the newest record in 検針日 order; every field below comes from this row.
            int lastRow = dtbl.Rows.Count - 1;
            try {
                syukinDate = dtbl.Rows[lastRow]["集金日"].ToString();
            } catch {
                syukinDate = "";
            }
            try {
                trnsDate = dtbl.Rows[lastRow]["振替日"].ToString();
            } catch {
                trnsDate = "";
            }
            // Each amount that follows is 0 when empty; anything else is read with Int32.Parse.
            if (dtbl.Rows[lastRow]["前月残"].ToString() == "") {
                zan = 0;
            } else {
                zan = Int32.Parse(dtbl.Rows[lastRow]["前月残"].ToString());
            }
            if (dtbl.Rows[lastRow]["差引残"].ToString() == "") {
                zan2 = 0;
            } else {
                zan2 = Int32.Parse(dtbl.Rows[lastRow]["差引残"].ToString());
            }
            if (dtbl.Rows[lastRow]["集金額"].ToString() == "") {
                syukinGaku = 0;
            } else {
                syukinGaku = Int32.Parse(dtbl.Rows[lastRow]["集金額"].ToString());
            }
            if (dtbl.Rows[lastRow]["振替額"].ToString() == "") {
                trnsGaku = 0;
            } else {
                trnsGaku = Int32.Parse(dtbl.Rows[lastRow]["振替額"].ToString());
            }
            if (dtbl.Rows[lastRow]["nyukin_plan"].ToString() == "") {
                nyukinPlan = 0;
            } else {
                nyukinPlan = Int32.Parse(dtbl.Rows[lastRow]["nyukin_plan"].ToString());
            }
            // An empty collection date is filled with today only when ci.koza is 0; otherwise it
            // stays blank, as dgvReset left it.
            if (syukinDate == "") {
                if (ci.koza == 0) {
                    tBxColDate.Text = today;
                }
            } else {
                tBxColDate.Text = syukinDate.Substring(0, 10);
            }
            // An empty transfer date always defaults to today.
            if (trnsDate != "") {
                tBxTrnsDate.Text = trnsDate.Substring(0, 10);
            } else {
                tBxTrnsDate.Text = today;
            }
            tBxCol.Text = syukinGaku.ToString();
            tBxTrns.Text = trnsGaku.ToString();
            tBxZan.Text = zan2.ToString();
            tBxNyukinPlan.Text = nyukinPlan.ToString();
            // Focus goes to the collection amount when ci.koza is 0, and to the transfer amount
            // otherwise.
            if (ci.koza == 0) {
                tBxCol.Focus();
            } else {
                tBxTrns.Focus();
            }
            readflag = true;
        }

        /// <summary>
        /// Clears the grid and every entry box and drops readflag; the loaded fields are left alone
        /// until the next read.
        /// </summary>
        private void dgvReset() {
            dataGridView1.Rows.Clear();
            rowNum = 0;
            lcstminfo.Text = "";
            tBxColDate.Text = "";
            tBxCol.Text = "";
            tBxTrnsDate.Text = "";
            tBxTrns.Text = "";
            tBxZan.Text = "";
            tBxNyukinPlan.Text = "";
            readflag = false;
        }

        private void btnReadData_Click(object sender, EventArgs e) {
            if (comboBox1.Text == "") {
                return;
            }
            readCstmData();

        }

        /// <summary>
        /// Return normalises the date text with MySub.dateAddSlash and moves to the collection
        /// amount. An empty box keeps focus, so Return moves focus in the order collection date,
        /// collection amount, transfer date, transfer amount, plan.
        /// </summary>
        private void tBxColDate_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                if (tBxColDate.Text.Trim() != "") {
                    tBxColDate.Text = MySub.dateAddSlash(tBxColDate.Text.Trim());
                    tBxCol.Focus();
                }
            }
        }

        /// <summary>
        /// Shared KeyPress handler for all five entry boxes; it swallows the Return character that
        /// their KeyDown handlers already act on.
        /// </summary>
        private void tBxColDate_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') e.Handled = true;
        }

        private void tBxCol_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                tBxTrnsDate.Focus();
            }
        }

        private void tBxTrnsDate_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                if (tBxTrnsDate.Text.Trim() != "") {
                    tBxTrnsDate.Text = MySub.dateAddSlash(tBxTrnsDate.Text.Trim());
                    tBxTrns.Focus();
                }
            }
        }

        private void tBxTrns_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                tBxNyukinPlan.Focus();
            }
        }

        private void tBxNyukinPlan_KeyDown(object sender, KeyEventArgs e) {
        }

        private void btnCalc_Click(object sender, EventArgs e) {
            if (!readflag) { return; }
            calc4nyukin();
        }

        /// <summary>
        /// Returns false, with a message, on a bad transfer date, a non-numeric amount or a
        /// customer with only one history row. Only the transfer date is checked; the collection
        /// date is just trimmed and stored.
        /// </summary>
        private bool calc4nyukin() {
            tBxColDate.Text = tBxColDate.Text.Trim();
            tBxTrnsDate.Text = tBxTrnsDate.Text.Trim();
            if (tBxTrnsDate.Text != "") {
                trnsDate = MySub.dateAddSlash(tBxTrnsDate.Text);
                if (!MySub.dateCheck(trnsDate)) {
                    MessageBox.Show("振替日の入力ミスです");
                    return false;
                }
                // The checked date is rewritten through MySub.date_calc with an offset of 0 before
                // it is read back below.
                tBxTrnsDate.Text = MySub.date_calc(trnsDate, 0);
            }
            syukinDate = tBxColDate.Text;
            trnsDate = tBxTrnsDate.Text;
            tBxCol.Text = tBxCol.Text.Trim();
            // An empty amount box is set to "0" so that the parse below succeeds.
            if (tBxCol.Text == "") {
                tBxCol.Text = "0";
            }
            tBxTrns.Text = tBxTrns.Text.Trim();
            if (tBxTrns.Text == "") {
                tBxTrns.Text = "0";
            }
            tBxNyukinPlan.Text = tBxNyukinPlan.Text.Trim();
            if (tBxNyukinPlan.Text == "") {
                tBxNyukinPlan.Text = "0";
            }
            // A non-numeric amount stops the calculation, as an invalid date does.
            if (!Int32.TryParse(tBxCol.Text, out syukinGaku) || !Int32.TryParse(tBxTrns.Text, out trnsGaku)) {
                MessageBox.Show("金額の入力ミスです");
                return false;
            }

            // Runs after the input checks; with exactly one history row, no payment can be
            // processed.
            if (rowNum == 1) {
                MessageBox.Show("顧客の新規登録後、一度も検針していない場合\n入金処理を行なえません");
                return false;
            }
            // The remaining balance is the previous balance plus the latest record's charges,
            // minus the collected and the transfer amounts (前月残＋料金＋他－集金額－振替額＝差引残).
            // The charge fields still hold the values parsed from the last history row, since the
            // read loop overwrites them on every row. Example: previous balance 1200, charges 3000
            // and 500, transfer 4000 give 700.
            zan2 = zan + kihon + tyoka + ryosuiki + kihonOn + tyokaOn + ryosuikiOn + kyoeki + haisui - syukinGaku - trnsGaku;
            // The plan amount is set equal to the new balance, replacing whatever was typed in its
            // box.
            nyukinPlan = zan2;
            tBxZan.Text = zan2.ToString();
            tBxNyukinPlan.Text = nyukinPlan.ToString();
            return true;
        }

        /// <summary>
        /// The save runs only if the calculation succeeds. After a save, the form clears and
        /// reloads from the database so the grid shows the stored values.
        /// </summary>
        private void btnUpdateCstmData_Click(object sender, EventArgs e) {
            if (!readflag) { return; }
            if (calc4nyukin() && saveCstmData4nyukin()) {
                dgvReset();
                readCstmData();
            }
        }

        /// <summary>
        /// Uses the shared DbFunc connection and command. Parameters are cleared before the
        /// statement is built and again after it runs, so none carry over into later uses of the
        /// command.
        /// </summary>
        private bool saveCstmData4nyukin() {
            try {
                DbFunc.sTrans = DbFunc.cn.BeginTransaction();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "エラー");
                return false;
            }
            try {
                DbFunc.cmd.Transaction = DbFunc.sTrans;
                DbFunc.cmd.Parameters.Clear();
                sqlStr
                  ="update data "
                  +" set 集金額=" + syukinGaku.ToString()
                  + " ,振替額=" + trnsGaku.ToString()
                  + " ,差引残=" + zan2.ToString()
                  + " ,nyukin_plan=" + nyukinPlan.ToString();
                // OleDb parameters are positional ('?'), so the collection date must be added
                // before the transfer date, matching their order in the SQL text; an empty date is
                // written as NULL.
                if (syukinDate != "") {
                    sqlStr += " ,集金日=?";
                    // DateTime.Parse uses the current culture; if it throws, the outer catch rolls
                    // the transaction back.
                    DbFunc.cmd.Parameters.Add(new OleDbParameter("@syukinDate", OleDbType.Date) { Value = DateTime.Parse(syukinDate) });
                } else {
                    sqlStr += " ,集金日=NULL";
                }
                if (trnsDate != "") {
                    sqlStr += " ,振替日=?";
                    DbFunc.cmd.Parameters.Add(new OleDbParameter("@trnsDate", OleDbType.Date) { Value = DateTime.Parse(trnsDate) });
                } else {
                    sqlStr += " ,振替日=NULL";
                }
                // Only the customer's row flagged lastflag=1 is updated.
                sqlStr += " where lastflag=1 AND cstmid=" + cstm;
                DbFunc.cmd.CommandText = sqlStr;
                try {
                    DbFunc.cmd.ExecuteNonQuery();
                } finally {
                    DbFunc.cmd.Parameters.Clear();
                }
                DbFunc.sTrans.Commit();
                return true;
            } catch (Exception ex) {
                //トランザクションをキャンセル
                try {
                    // After a failure the transaction is rolled back and two messages are shown;
                    // if the rollback itself throws, only its message is shown. Both paths return
                    // false, so no reload takes place.
                    DbFunc.sTrans.Rollback();
                    MessageBox.Show("保存できませんでした", "通知");
                    MessageBox.Show(ex.Message, "エラー");
                    return false;
                } catch (Exception ex1) {
                    MessageBox.Show(ex1.Message, "エラー");
                    return false;
                }
            }
        }
    }
}
