/*
 * A data-entry form for water meter readings: the operator picks a customer, enters a new reading
 * and its charges, checks a preview row, and saves it to the data table. readCstmData loads the
 * customer's history into dataGridView1 and copies the latest row's values into fields. A chain of
 * Enter-key handlers then fills those fields in a fixed order, tBxKdate → tBxMeter → charges →
 * tBxMeterOnsen → onsen charges → tBxKyoeki → tBxHaisui; each handler locks its box and unlocks
 * the next. dispKekka shows the preview, tBxKakunin decides save, redo or cancel, and saveCstmData
 * writes the row in one transaction. In that table, lastflag=1 marks each customer's latest row:
 * saving moves the flag to the new row and deleteLastData moves it back. The grid can also be
 * printed in pages of 30 rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace csSuido
{


    public partial class FormKensin : Form
    {
        /// <summary>
        /// Created fresh in btnPrint_Click and disposed there once the dialog closes.
        /// </summary>
        SelectPrintPreviewDialog prtDlg;
        /// <summary>
        /// Page numbers read back from prtDlg; btnPrint_Click turns them into the grid row range
        /// pos..endPos.
        /// </summary>
        private int fromPage;
        private int toPage;
        /// <summary>
        /// Index of the next grid row to print. It keeps its value between PrintPage calls, so each
        /// page continues where the last one stopped; btnPrint_Click resets it before each preview
        /// and each print.
        /// </summary>
        private int pos = 0;
        /// <summary>
        /// Exclusive upper bound on printed row indexes; 10000 stands for "no end page chosen".
        /// </summary>
        private int endPos;
        /// <summary>
        /// Rows per printed page, set to 30 in btnPrint_Click and used both for paging and for the
        /// page-to-row conversion.
        /// </summary>
        private int line4page;

        /// <summary>
        /// History rows of the loaded customer, ordered by 検針日, so the last row is the one the new
        /// reading follows.
        /// </summary>
        private static DataTable dtbl;
        private string sqlStr;


        /// <summary>
        /// Set per row while readCstmData loops over dtbl, so after loading they hold the latest
        /// row's values; saveCstmData copies them into 振替済額 and 振替済日 of the new row.
        /// </summary>
        private string trnsSumiDate;
        private int trnsSumiGaku;

        /// <summary>
        /// Grid index at which dispKekka adds the preview row. After loading it equals the grid's
        /// row count: one row per history record plus two per meter exchange. It is static, so
        /// every instance of the form shares it.
        /// </summary>
        private static int rowNum;
        /// <summary>
        /// Reading date text. It starts as today's short date and is replaced only by a date that
        /// tBxKdate_KeyDown has validated. dispKekka takes its first 10 characters, so a shorter
        /// value makes Substring throw.
        /// </summary>
        private string kdate;
        /// <summary>
        /// Date of the latest history row. It is the base for the day count, and saveCstmData
        /// writes characters 5 to 9 of it into the new row.
        /// </summary>
        private string pkdate;
        /// <summary>
        /// Days from pkdate to kdate. tBxKdate_KeyDown accepts a date only when this is at least 1.
        /// </summary>
        private int days;

        /// <summary>
        /// meter is the reading typed in, pmeter is the latest saved reading, and syohi is derived
        /// from the two, or from the exchange fields when mchng is set.
        /// </summary>
        private int meter;
        private int pmeter;
        private int syohi;

        /// <summary>
        /// Same three values for the onsen meter, kept separately from the water meter.
        /// </summary>
        private int meterOnsen;
        private int pmeterOnsen;
        private int syohiOnsen;


        /// <summary>
        /// Water charges. tBxMeter_KeyDown proposes them from CalcRate, the operator confirms or
        /// edits them, and the edited values are the ones saved.
        /// </summary>
        private int kihon;
        private int tyokaRyokin;
        private int ryosuiki;

        /// <summary>
        /// Onsen charges, proposed from CalcRateOnsen in tBxMeterOnsen_KeyDown.
        /// </summary>
        private int kihonOnsen;
        private int tyokaRyokinOnsen;
        private int ryosuikiOnsen;

        /// <summary>
        /// kyoeki and haisui are proposed from ci. zan is the latest saved 差引残, and zan2 and
        /// nyukinPlan are worked out in dispKekka.
        /// </summary>
        private int kyoeki;
        private int haisui;
        private int gesuiRyokin;
        private int nyukinPlan;
        private int zan;
        private int zan2;

        /// <summary>
        /// Holds "chng" only when the latest saved row has an exchange recorded. In that case
        /// tBxMeter_KeyDown works syohi out from the old and new meter values below, not from
        /// pmeter.
        /// </summary>
        private string mchng; //メーター交換フラグ
        /// <summary>
        /// Exchange details copied from the latest row. saveCstmData writes them into the new row
        /// while mchng is "chng"; otherwise readCstmData zeroes or blanks them.
        /// </summary>
        private string mchDate;
        private string pkdate4chng;
        private double oldPmeter;
        private double oldMeter;
        private double newMeter;
        private double oldSyohi;

        /// <summary>
        /// Consumption of the latest saved row, stored in the new row's preSyohi and preSyohiOnsen
        /// columns.
        /// </summary>
        private int preSyohi;
        private int preSyohiOnsen;

        /// <summary>
        /// Onsen counterpart of mchng and its details; the marker value is "chngOnsen".
        /// </summary>
        private string mchngOnsen; //メーター交換フラグ
        private string mchDateOnsen;
        private string pkdate4chngOnsen;
        private double oldPmeterOnsen;
        private double oldMeterOnsen;
        private double newMeterOnsen;
        private double oldSyohiOnsen;

        /// <summary>
        /// Scratch text shared by several key handlers; each one reassigns it before use.
        /// </summary>
        private string tmp;


        /// <summary>
        /// Customer record from MySub.get_cstm_info. It supplies the rates (rank, rankOnsen,
        /// rank2), the default kyoeki and haisui, nyukinNextMonth and rankchk.
        /// </summary>
        private MySub.cstminfo ci;
        /// <summary>
        /// Position of the current customer in ConfOpt.cstmNums, also used as comboBox1's
        /// SelectedIndex, so the two lists are indexed alike.
        /// </summary>
        private int currenti;
        /// <summary>
        /// Highest valid customer index; tBxNext_KeyDown stops stepping past it.
        /// </summary>
        private int cstmCount;
        /// <summary>
        /// Customer number: the part of comboBox1's text before the first ':'. It goes unquoted
        /// into the SQL text of every query here.
        /// </summary>
        private string cstm;
        /// <summary>
        /// Total of the eight charge items for the preview row, set in dispKekka.
        /// </summary>
        private int sum;


        /// <summary>
        /// Fills the customer list and starts with an empty grid and hidden prompts; nothing is
        /// loaded until a customer is read.
        /// </summary>
        public FormKensin()
        {
            InitializeComponent();
            kdate = System.DateTime.Today.ToShortDateString();

            comboBox1.Items.AddRange(ConfOpt.numCstms);
            // For example, 50 listed customers give cstmCount 49, the last index tBxNext can
            // reach.
            cstmCount = ConfOpt.numCstms.Length - 1;

            // rowNum is static, so it is reset here for the new form instance; dgvReset below
            // resets it again.
            rowNum = 0;
            dgvReset();

            kakuninInvisible();

        }


        /// <summary>
        /// Builds the preview row for the reading being entered. sum adds the eight charge items;
        /// gesuiRyokin is not part of sum. zan2 is the new running
        /// balance, for example zan 3000 + sum 4500 = 7500.
        /// </summary>
        void dispKekka()
        {
            sum= kihon + tyokaRyokin + ryosuiki +
                                    kihonOnsen + tyokaRyokinOnsen + ryosuikiOnsen +
                                    kyoeki + haisui;
            //入金予定額
            zan2 = zan + sum;


            // With nyukinNextMonth 1 the planned payment leaves this period's charges out: zan
            // 3000 and sum 4500 give nyukinPlan 3000, against 7500 otherwise.
            if (ci.nyukinNextMonth == 1)
            { nyukinPlan = zan; }

            else { nyukinPlan = zan2; }


            // Cell order must match the 17 grid columns that printDocument1_PrintPage reads by
            // index. "" and "0" fill the payment date and amount columns because no payment exists
            // yet for a new reading.
            dataGridView1.Rows.Add( kdate.Substring(0, 10)
                                    , meter.ToString() , syohi.ToString() ,
                                    meterOnsen.ToString(),syohiOnsen.ToString(),
                                    kihon.ToString(), tyokaRyokin.ToString(), ryosuiki.ToString(),
                                    kihonOnsen.ToString(), tyokaRyokinOnsen.ToString(), ryosuikiOnsen.ToString(),
                                    kyoeki.ToString(), haisui.ToString(),
                                    sum.ToString(),"","0",zan2.ToString());

            // rowNum equals the row count before the Add, so this index is the row just added; the
            // yellow colour marks it as the unsaved reading.
            dataGridView1.Rows[rowNum].DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
            dataGridView1.FirstDisplayedScrollingRowIndex = rowNum;
        }

        /// <summary>
        /// Handles the confirmation answer: 1 saves, 2 discards the preview and restarts at the
        /// date, 3 drops the customer. Any other entry is cleared.
        /// </summary>
        private void tBxKakunin_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
            {
                tmp = tBxKakunin.Text;
                // An empty answer is ignored, so the prompt stays open.
                if (tmp == "") return;
                int c = 0;
                try
                {
                    // Non-numeric text goes to the catch, which clears the box so the operator can
                    // type again.
                    c = int.Parse(tmp);
                }
                catch
                {
                    tBxKakunin.Text = "";
                    return;
                }

                if (c == 1)
                {
                    // The next-customer prompt appears only after a successful save. On failure
                    // the answer box stays editable, so 1 can be retried, or 2 or 3 chosen.
                    if (saveCstmData())
                    {
                        lnext1.Visible = true;
                        lnext2.Visible = true;
                        lnext3.Visible = true;
                        // Locking the answer box after a save keeps a second Enter from saving the
                        // same reading twice.
                        tBxKakunin.ReadOnly = true;
                        tBxNext.Visible = true;
                        tBxNext.ReadOnly = false;
                        tBxNext.Text = "";
                        tBxNext.Focus();
                    }
                }
                else if (c == 2)
                {
                    // The fields keep the values just entered; each one is overwritten as the
                    // chain is walked again. The preview row at rowNum is removed so dispKekka can
                    // add it again at the same index.
                    kakuninInvisible();
                    tBxKdate.Text = kdate;
                    tBxKdate.ReadOnly = false;
                    tBxKdate.Focus();
                    dataGridView1.Rows.RemoveAt(rowNum);
                    return;

                }
                else if (c == 3)
                {
                    // Clears the grid and every box, so the customer has to be read again before
                    // anything else can be entered.
                    dgvReset();
                    kakuninInvisible();
                    comboBox1.Focus();
                    return;
                }
                else
                {
                    tBxKakunin.Text = "";
                    return;
                }

            }
        }

        /// <summary>
        /// Picks the next customer after a save: an empty Enter steps to the next index, and a
        /// typed number jumps to that customer.
        /// </summary>
        private void tBxNext_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
            {
                tmp = tBxNext.Text;
                if (tmp == "")
                {
                    currenti++;
                    // Past the last customer a message is shown and nothing is loaded.
                    if (currenti > cstmCount)
                    {
                        MessageBox.Show("これ以上顧客はいません");
                        return;
                    }

                }
                else
                {
                    // The typed text has to match an entry of ConfOpt.cstmNums exactly; -1 means
                    // no match.
                    currenti = Array.IndexOf(ConfOpt.cstmNums, tmp);
                    if (currenti == -1)
                    {
                        MessageBox.Show("顧客番号 " + tmp + " は存在しません");
                        return;
                    }
                }
                // Changing the selection can raise comboBox1_SelectedIndexChanged, which clears
                // the grid before readCstmData loads it again from the combo's new text.
                comboBox1.SelectedIndex = currenti;
                kakuninInvisible();
                readCstmData();
            }
        }

        private void btnCls_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnReadData_Click(object sender, EventArgs e)
        {
            // Nothing is selected or typed, so there is no customer number to read.
            if (comboBox1.Text == "") return;

            readCstmData();
        }
        /// <summary>
        /// Loads the chosen customer's history into the grid and copies the latest row into the
        /// fields the entry chain needs. At least one history row is required: with none, lastRow
        /// is -1 and the indexing below throws. btnDelLast_Click refuses to delete a customer's
        /// only row.
        /// </summary>
        private void readCstmData()
        {
            inputInvisible();
            kakuninInvisible();

            // Items look like "number:rest"; text with no ':' is taken whole as the number.
            string[] tmps = comboBox1.Text.Split(':');
            cstm = tmps[0];
            currenti = Array.IndexOf(ConfOpt.cstmNums, cstm);
            // An unknown number stops the load here, leaving the entry boxes locked.
            if (currenti == -1)
            {
                MessageBox.Show(cstm + " は存在しません");
                return;
            }
            // Keeps the list selection in step when the number was typed, not picked.
            comboBox1.SelectedIndex = currenti;

            // The grid and labels are cleared before the new customer's data arrives, so no rows
            // from the previous customer stay.
            dgvReset();
            ci = MySub.get_cstm_info(cstm);

            tBxKyoeki.Text = ci.kyoeki.ToString();
            tBxHaisui.Text = ci.haisui.ToString();

            // A missing rate class only raises a warning; the load goes on.
            if (!ci.rankchk) MessageBox.Show("この顧客の料金種別が存在しません。\n\n一般用として計算します。");
            labelRank.Text = $"{CalcRate.rankname[ci.rank]} | {CalcRateOnsen.rankname[ci.rankOnsen]} | 共益費 {ci.kyoeki} | 排水施設 {ci.haisui}";

            // Ordered by 検針日, so the last row of dtbl is the latest reading.
            sqlStr = "select * from data  where cstmid=" + cstm + " order by 検針日";
            DbFunc.createAdapter(sqlStr);
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);

            // rowNum starts at the number of history records and grows by 2 for each exchange pair
            // added below, ending at the grid's row count.
            rowNum = dtbl.Rows.Count;
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                // A blank or non-numeric 振替額 parses as 0, and a zero payment shows no date. A
                // nonzero one shows the first 10 characters of 振替日.
                int.TryParse(dtbl.Rows[i]["振替額"].ToString(), out trnsSumiGaku);
                if (trnsSumiGaku != 0)
                    trnsSumiDate = dtbl.Rows[i]["振替日"].ToString().Substring(0, 10);
                else
                    trnsSumiDate = "";

                // t adds the same eight columns that dispKekka adds for the new row, each blank or
                // non-numeric value counting as 0. For example 1000+500+200+0+0+0+300+100 gives
                // 2100.
                int t = 0;

                int tmpi = 0;
                int.TryParse(dtbl.Rows[i]["基本料金"].ToString(), out tmpi);
                t += tmpi;
                int.TryParse(dtbl.Rows[i]["超過料金"].ToString(), out tmpi);
                t += tmpi;
                int.TryParse(dtbl.Rows[i]["量水器"].ToString(), out tmpi);
                t += tmpi;

                int.TryParse(dtbl.Rows[i]["基本料金温泉"].ToString(), out tmpi);
                t += tmpi;
                int.TryParse(dtbl.Rows[i]["超過料金温泉"].ToString(), out tmpi);
                t += tmpi;
                int.TryParse(dtbl.Rows[i]["量水器温泉"].ToString(), out tmpi);
                t += tmpi;

                int.TryParse(dtbl.Rows[i]["共益費"].ToString(), out tmpi);
                t += tmpi;
                int.TryParse(dtbl.Rows[i]["排水施設"].ToString(), out tmpi);
                t += tmpi;


                // The 18 values follow the grid's column order; the last one, lastflag, lands in
                // the hidden final column, which printing skips.
                dataGridView1.Rows.Add( dtbl.Rows[i]["検針日"].ToString().Substring(0, 10)
                                        , $"{dtbl.Rows[i]["指針"]}", $"{dtbl.Rows[i]["消費量"]}"
                                        , $"{dtbl.Rows[i]["指針温泉"]}", $"{dtbl.Rows[i]["消費量温泉"]}"
                                        , $"{dtbl.Rows[i]["基本料金"]}", $"{dtbl.Rows[i]["超過料金"]}", $"{dtbl.Rows[i]["量水器"]}"
                                        , $"{dtbl.Rows[i]["基本料金温泉"]}", $"{dtbl.Rows[i]["超過料金温泉"]}", $"{dtbl.Rows[i]["量水器温泉"]}"
                                        , $"{dtbl.Rows[i]["共益費"]}", $"{dtbl.Rows[i]["排水施設"]}"
                                        ,t
                                        , trnsSumiDate, $"{dtbl.Rows[i]["振替額"]}", $"{dtbl.Rows[i]["差引残"]}",dtbl.Rows[i]["lastflag"]
                                        );

                //メーター交換
                if (dtbl.Rows[i]["chngOnsen"].ToString() == "chngOnsen")
                {
                    // An onsen exchange adds two rows after the reading row: one with the exchange
                    // date and the old onsen reading and consumption, then one labelled "OM交換"
                    // with the new reading.
                    dataGridView1.Rows.Add(dtbl.Rows[i]["交換日温泉"].ToString().Substring(0, 10), "", "", $"{dtbl.Rows[i]["旧指針温泉"]}", $"{dtbl.Rows[i]["旧消費量温泉"]}", "", "", "", "", "", "", ""
                                        , "", "", "", "", "", ""
                                        );
                    dataGridView1.Rows.Add("OM交換", "", "", $"{dtbl.Rows[i]["新指針温泉"]}", "", "", "", "", "", "", "", ""
                                        , "", "", "", "", "", ""
                                        );
                    rowNum +=2 ;
                }
                // A water exchange adds the same pair in the water columns. When a row has both,
                // the onsen pair comes first.
                if (dtbl.Rows[i]["chng"].ToString() == "chng")
                {
                    dataGridView1.Rows.Add( dtbl.Rows[i]["交換日"].ToString().Substring(0, 10)
                                        , $"{dtbl.Rows[i]["旧指針"]}", $"{dtbl.Rows[i]["旧消費量"]}", "", "", "", "", "", "", "", "", ""
                                        , "", "", "", "", "", ""
                                        );
                    dataGridView1.Rows.Add("M交換", dtbl.Rows[i]["新指針"].ToString(), "", "", "", "", "", "", "", "", "", ""
                                        , "", "", "", "", "", ""
                                        );
                    rowNum +=2 ;
                }

                dataGridView1.Rows[i].ReadOnly = true;

            }
            // Scrolls to the last grid row, so the newest history is in view.
            dataGridView1.FirstDisplayedScrollingRowIndex = rowNum - 1;
            int lastRow = dtbl.Rows.Count - 1;



            // The date box is prefilled with kdate: today at first, or the last date accepted in
            // this form.
            tBxKdate.Text = kdate;

            pkdate = dtbl.Rows[lastRow]["検針日"].ToString().Substring(0, 10);

            // Here int.Parse, not TryParse, is used, so a blank or non-numeric 差引残 in the latest
            // row throws.
            zan = int.Parse(dtbl.Rows[lastRow]["差引残"].ToString());
            pmeter = 0;
            int.TryParse(dtbl.Rows[lastRow]["指針"].ToString(), out pmeter);

            pmeterOnsen = 0;
            int.TryParse(dtbl.Rows[lastRow]["指針温泉"].ToString(), out pmeterOnsen);

            // The latest row's exchange markers decide how tBxMeter_KeyDown and
            // tBxMeterOnsen_KeyDown work out consumption.
            mchng = dtbl.Rows[lastRow]["chng"].ToString();
            mchngOnsen = dtbl.Rows[lastRow]["chngOnsen"].ToString();
            if (mchng == "chng")
            {
                // These exchange values are carried forward: saveCstmData writes them into the new
                // row.
                mchDate = dtbl.Rows[lastRow]["交換日"].ToString().Substring(0, 10);
                pkdate4chng = dtbl.Rows[lastRow]["前検針日4chng"].ToString().Substring(0, 10);
                {
                    oldPmeter = 0;
                    double.TryParse(dtbl.Rows[lastRow]["旧前指針"].ToString(), out oldPmeter);
                    oldMeter = 0;
                    double.TryParse(dtbl.Rows[lastRow]["旧指針"].ToString(), out oldMeter);
                    newMeter = 0;
                    double.TryParse(dtbl.Rows[lastRow]["新指針"].ToString(), out newMeter);
                    oldSyohi = 0;
                    double.TryParse(dtbl.Rows[lastRow]["旧消費量"].ToString(), out oldSyohi);
                }

            }
            else
            {
                // Cleared so no exchange data from a customer loaded earlier is used for this one.
                mchDate = "";
                pkdate4chng = "";
                oldPmeter = 0;
                oldMeter = 0;
                newMeter = 0;
                oldSyohi = 0;
            }

            if (mchngOnsen == "chngOnsen")
            {
                mchDateOnsen = dtbl.Rows[lastRow]["交換日温泉"].ToString().Substring(0, 10);
                pkdate4chngOnsen = dtbl.Rows[lastRow]["前検針日4chng温泉"].ToString().Substring(0, 10);
                oldPmeterOnsen = 0;
                double.TryParse(dtbl.Rows[lastRow]["旧前指針温泉"].ToString(), out oldPmeterOnsen);
                oldMeterOnsen = 0;
                double.TryParse(dtbl.Rows[lastRow]["旧指針温泉"].ToString(), out oldMeterOnsen);
                newMeterOnsen = 0;
                double.TryParse(dtbl.Rows[lastRow]["新指針温泉"].ToString(), out newMeterOnsen);
                oldSyohiOnsen = 0;
                double.TryParse(dtbl.Rows[lastRow]["旧消費量温泉"].ToString(), out oldSyohiOnsen);

            }
            else
            {
                mchDateOnsen = "";
                pkdate4chngOnsen = "";
                oldPmeterOnsen = 0;
                oldMeterOnsen = 0;
                newMeterOnsen = 0;
                oldSyohiOnsen = 0;                
            }

            // The latest consumptions are kept for the new row's preSyohi columns; a blank value
            // counts as 0.
            preSyohi = 0;
            int.TryParse(dtbl.Rows[lastRow]["消費量"].ToString(), out preSyohi);
            preSyohiOnsen = 0;
            int.TryParse(dtbl.Rows[lastRow]["消費量温泉"].ToString(), out preSyohiOnsen);


            // Deleting is enabled only once a customer is loaded; dgvReset turns it off again.
            btnDelLast.Enabled = true;


            // Opens the first step of the entry chain.
            tBxKdate.ReadOnly = false;
            tBxKdate.Focus();
            labelHint1.Visible = true;

        }

        /// <summary>
        /// Any change of customer clears the grid and locks every entry box, so entry for one
        /// customer cannot carry on after another is chosen.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvReset();
            inputInvisible();
            kakuninInvisible();
        }

        /// <summary>
        /// Empties the grid and the entry boxes and sets rowNum to 0. The numeric fields keep their
        /// values until the next load or entry.
        /// </summary>
        private void dgvReset()
        {
            dataGridView1.Rows.Clear();
            rowNum = 0;
            labelRank.Text = "";
            tBxKdate.Text = "";
            tBxMeter.Text = "";
            tBxMeterOnsen.Text = "";
            tBxSyohi.Text = "";
            tBxSyohiOnsen.Text = "";
            tBxKihonRyokin.Text = "";
            tBxRyokinGesui.Text = "";
            tBxKihonRyokinOnsen.Text = "";
            labelKikan.Text = "";
            // With no customer loaded there is nothing to delete.
            btnDelLast.Enabled = false;


        }
        private void FormKensin_Load(object sender, EventArgs e)
        {
            labelRank.Text = "";

            // One colour per grid column: sky blue for the water columns (1–2, 5–7), orange for
            // the onsen columns (3–4, 8–10), yellow-green for the total (13). The loop below
            // colours the first 17 columns, so the hidden last column is left as it is.
            System.Drawing.Color[] clrs = new System.Drawing.Color[] {
                Color.White,Color.SkyBlue,Color.SkyBlue
                ,Color.Orange,Color.Orange
                ,Color.SkyBlue,Color.SkyBlue,Color.SkyBlue
                ,Color.Orange,Color.Orange, Color.Orange
                ,Color.White,Color.White,Color.YellowGreen
                ,Color.White,Color.White,Color.White
                ,Color.White};

            for (int i = 0; i < 17; i++)
            {
                dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                // Columns are read-only, so grid values change only through the entry boxes and
                // the database.
                dataGridView1.Columns[i].ReadOnly = true;
                dataGridView1.Columns[i].DefaultCellStyle.BackColor = clrs[i];

            }
            dataGridView1.RowHeadersWidth = 5;

            // Without the blank new-row line, Rows.Count is exactly the data rows, which rowNum
            // and the print loop depend on.
            dataGridView1.AllowUserToAddRows = false;


            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            // Consumption is always worked out from the readings and is never typed.
            tBxSyohi.ReadOnly = true;

        }


        /// <summary>
        /// Enter in the customer box reads the customer, like the read button.
        /// </summary>
        private void comboBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                readCstmData();
            }
        }

        private void comboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking '\r' handled on KeyPress keeps Enter from being processed as a typed
            // character; the KeyDown handler has already acted on it.
            if (e.KeyChar == '\r') e.Handled = true;
        }

        /// <summary>
        /// Despite the name this locks the boxes with ReadOnly and does not hide them. Each Enter
        /// handler later unlocks only its successor.
        /// </summary>
        private void inputInvisible()
        {
            tBxKdate.ReadOnly = tBxMeter.ReadOnly = tBxKihonRyokin.ReadOnly = tBxTyoka.ReadOnly = tBxLease.ReadOnly = true;
            tBxMeterOnsen.ReadOnly = tBxKihonRyokinOnsen.ReadOnly = tBxTyokaOnsen.ReadOnly = tBxLeaseOnsen.ReadOnly = true;
            tBxKyoeki.ReadOnly = tBxHaisui.ReadOnly = true;
        }

        /// <summary>
        /// Hides both the confirmation prompt and the next-customer prompt.
        /// </summary>
        private void kakuninInvisible()
        {
            //元に戻すのはこちら
            lkakunin.Visible = false;
            lkakunin1.Visible = false;
            lkakunin2.Visible = false;
            lkakunin3.Visible = false;
            lnext1.Visible = false;
            lnext2.Visible = false;
            lnext3.Visible = false;

            tBxKakunin.Visible = false;
            tBxNext.Visible = false;


        }

        /// <summary>
        /// Saves the new reading in one transaction on the shared DbFunc connection. The order
        /// matters: the old row's lastflag is cleared first, then the new row is inserted with
        /// lastflag 1, and the later updates find it by that flag. Returns true only after the
        /// commit.
        /// </summary>
        private bool saveCstmData()
        {
            try
            {
                // If no transaction can be started the method returns false before any statement
                // runs.
                DbFunc.sTrans = DbFunc.cn.BeginTransaction();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー"); return false;
            }
            try
            {

                // Assign transaction object for a pending local transaction
                DbFunc.cmd.Transaction = DbFunc.sTrans;
                //
                // まず保存データのニキンプランを削除する。
                DbFunc.cmd.CommandText = "update data set nyukin_plan=0 ,lastflag=0 where lastflag=1 and cstmid=" + cstm;
                // Runs before the insert; afterwards it would also clear the flag of the row just
                // inserted, and the updates below would no longer find it.
                DbFunc.cmd.ExecuteNonQuery();

                // Only part of the columns go into the insert; the three updates below fill in the
                // rest on the same row, located by lastflag=1 and cstmid.
                sqlStr = $@"INSERT INTO data (
                                        cstmid,検針日
					,指針,消費量,基本料金
					,前月残,期間,前指針
                                        ,差引残,nyukin_plan
					,preSyohi,gesui,lastflag)
					VALUES({cstm},{DbFunc.dbdate(kdate)},{meter},{syohi},{kihon},
                                        {zan},{days},{pmeter}, {zan2},{nyukinPlan},{preSyohi},{gesuiRyokin},1)";
                DbFunc.cmd.CommandText = sqlStr;

                DbFunc.cmd.ExecuteNonQuery();                
                
                //検針日から後の更新
                sqlStr = "update data set 前検針日='" + pkdate.Substring(5, 5) +
                    "' , 超過料金=" + tyokaRyokin.ToString() +
                    ",量水器=" + ryosuiki.ToString() +
                    ",共益費=" + kyoeki.ToString() +
                    ",排水施設=" + haisui.ToString() +
                    ",振替済額=" + trnsSumiGaku.ToString()
                     + ",振替済日='" + trnsSumiDate + "' "
                    + " where lastflag=1 and cstmid=" + cstm;
                DbFunc.cmd.CommandText = sqlStr;
                DbFunc.cmd.ExecuteNonQuery();


                // The onsen readings and charges are written to the new row here.
                sqlStr = $@"
                                        update data
                                        set 指針温泉={meterOnsen}, 消費量温泉={syohiOnsen} ,基本料金温泉={kihonOnsen}
                                        , 前指針温泉={pmeterOnsen},preSyohiOnsen={preSyohiOnsen},超過料金温泉={tyokaRyokinOnsen}
                                        ,量水器温泉={ryosuikiOnsen}
                                        where lastflag=1 and cstmid={cstm}";

                DbFunc.cmd.CommandText = sqlStr;
                DbFunc.cmd.ExecuteNonQuery();

                // Exchange details carried from the previous row are copied onto the new row, with
                // dates in # delimiters like the date literals in deleteLastData.
                if (mchng == "chng")
                {
                    sqlStr = "update data set 交換日=#" + mchDate + "#, 前検針日4chng=#" + pkdate4chng + "#, " +
                    "旧前指針=" + oldPmeter.ToString() + ",旧指針=" + oldMeter.ToString() +
                     ",新指針=" + newMeter.ToString() + ",旧消費量=" + oldSyohi.ToString() +
                     " where lastflag=1 AND cstmid=" + cstm;
                    DbFunc.cmd.CommandText = sqlStr;
                    DbFunc.cmd.ExecuteNonQuery();
                }

                if (mchngOnsen == "chngOnsen")
                {
                    sqlStr = "update data set 交換日温泉=#" + mchDateOnsen + "#, 前検針日4chng温泉=#" + pkdate4chngOnsen + "#, " +
                    "旧前指針温泉=" + oldPmeterOnsen.ToString() +
                     ",旧指針温泉=" + oldMeterOnsen.ToString() +
                     ",新指針温泉=" + newMeterOnsen.ToString() +
                     ",旧消費量温泉=" + oldSyohiOnsen.ToString() +
                     " where lastflag=1 AND cstmid=" + cstm;
                    DbFunc.cmd.CommandText = sqlStr;
                    DbFunc.cmd.ExecuteNonQuery();
                }


                // The commit comes only after every statement has succeeded; any exception skips
                // it and reaches the rollback below.
                DbFunc.sTrans.Commit();
                return true;
            }
            catch (Exception ex)
            {
                // On any failure the whole save is rolled back and both messages are shown. If the
                // rollback fails too, its error is shown and false is still returned.
                try
                {
                    DbFunc.sTrans.Rollback();
                    MessageBox.Show("保存できませんでした", "通知");
                    MessageBox.Show(ex.Message, "エラー");
                    return false;
                }
                catch (Exception ex2)
                {
                    MessageBox.Show(ex2.Message, "エラー");
                    return false;
                }
            }
        }

        /// <summary>
        /// Deletes the customer's latest reading after a row-count check and a yes/no dialog, then
        /// reloads the customer so the grid and the cached previous values follow the new latest
        /// row.
        /// </summary>
        private void btnDelLast_Click(object sender, EventArgs e)
        {
            // check to data

            DbFunc.cmd.CommandText = "SELECT count(*) FROM data WHERE cstmid=" + cstm;
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            DbFunc.reader.Read();
            short c = Convert.ToInt16(DbFunc.reader[0]);
            DbFunc.reader.Close();
            // A customer's only row is never deleted, because readCstmData needs at least one row
            // to load.
            if (c == 1)
            {
                MessageBox.Show("データが１行しかないため削除できません。");
                return;
            }

            DialogYesNo dlg = new DialogYesNo("最後のデータを削除しますか");


            dlg.ShowDialog();
            // Anything but Yes, including closing the dialog, cancels.
            if (dlg.DialogResult != DialogResult.Yes) return;

            if (deleteLastData())
            {
                readCstmData();
            }

        }
        /// <summary>
        /// In one transaction, deletes the row flagged lastflag=1 and moves the flag to the newest
        /// remaining row. Returns true only after the commit.
        /// </summary>
        private bool deleteLastData()
        {
            try
            {
                DbFunc.sTrans = DbFunc.cn.BeginTransaction();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー"); return false;
            }
            try
            {

                // Assign transaction object for a pending local transaction
                DbFunc.cmd.Transaction = DbFunc.sTrans;
                DbFunc.cmd.CommandText = "DELETE FROM data WHERE lastflag=1 AND cstmid=" + cstm;
                // Each customer's latest row carries lastflag=1, so only that row is deleted here.
                DbFunc.cmd.ExecuteNonQuery();


                DbFunc.cmd.CommandText = "SELECT max(検針日) FROM data WHERE cstmid=" + cstm;
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                DbFunc.reader.Read();
                // If no rows remained, max would be null, ToString would give "" and Substring
                // would throw, so the catch would roll the delete back. Each reader is closed
                // before the next command runs on the same DbFunc.cmd.
                string maxKdate = DbFunc.reader[0].ToString().Substring(0, 10);
                DbFunc.reader.Close();
                // Several rows can share the newest 検針日; the first row read in chng-descending
                // order gives the date and the chng value to match.
                DbFunc.cmd.CommandText = $"SELECT 検針日,chng FROM data WHERE cstmid={cstm} AND 検針日=#{maxKdate}# ORDER BY chng desc;";
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                DbFunc.reader.Read();
                string d = DbFunc.reader[0].ToString().Substring(0, 10);
                string e = DbFunc.reader[1].ToString();
                DbFunc.reader.Close();
                // When that chng is null, the reader gives "" for it, so chng='' matches nothing,
                // ExecuteNonQuery returns 0, and the second update matches on chng is null
                // instead.
                DbFunc.cmd.CommandText = $"UPDATE data SET lastflag=1 WHERE cstmid={cstm} AND 検針日=#{d}# AND chng='{e}'";

                if (DbFunc.cmd.ExecuteNonQuery() == 0)
                {
                    DbFunc.cmd.CommandText = $"UPDATE data SET lastflag=1 WHERE cstmid={cstm} AND 検針日=#{d}# AND chng is null";
                    DbFunc.cmd.ExecuteNonQuery();
                }

                DbFunc.sTrans.Commit();
                return true;

            }
            catch (Exception ex)
            {
                // A failed delete is rolled back; if the rollback throws as well, only its message
                // is shown. Both paths return false.
                try
                {
                    DbFunc.sTrans.Rollback();
                    MessageBox.Show("削除できませんでした", "通知");
                    MessageBox.Show(ex.Message, "エラー");
                    return false;
                }
                catch (Exception ex2)
                {
                    MessageBox.Show(ex2.Message, "エラー");
                    return false;
                }
            }
        }

        /// <summary>
        /// Checks the reading date and moves on to the meter box. The date has to parse and come
        /// strictly after pkdate.
        /// </summary>
        private void tBxKdate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

                tmp = tBxKdate.Text.Trim();
                // An empty box is ignored and the step stays open.
                if (tmp == "") return;


                // MySub.dateAddSlash normalises the typed text and MySub.dateCheck decides whether
                // it is a valid date; a failed check keeps the box open.
                tmp = MySub.dateAddSlash(tmp);
                if (!MySub.dateCheck(tmp))
                {
                    MessageBox.Show("日付の入力ミスです");
                    return;
                }
                tmp = MySub.date_calc(tmp, 0);
                // days is worked out from the normalised date and pkdate; a negative value means
                // an earlier date and 0 the same date, and both are refused.
                days = MySub.date_diff(tmp, pkdate);
                if (days < 0)
                {
                    MessageBox.Show("検針日が前検針日より前になっています");
                    return;
                }
                else if (days == 0)
                {
                    MessageBox.Show("検針日が前検針日と同じです");
                    return;
                }


                // kdate changes only once every check has passed, so a refused date leaves the
                // earlier one in place.
                kdate = tmp;
                tBxKdate.Text = kdate;
                // Shows the day count before the consumption label, for example "31日間の".
                labelKikan.Text = days.ToString() + "日間の";


                tBxKdate.ReadOnly = true;
                tBxMeter.ReadOnly = false;
                tBxMeter.Focus();

                labelHint1.Visible = false;
            }
        }
        /// <summary>
        /// Shared KeyPress handler of every entry box: swallowing '\r' stops Enter from being
        /// handled as a typed character.
        /// </summary>
        private void tBxKdate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') e.Handled = true;
        }
        /// <summary>
        /// Works out water consumption from the reading and proposes the three water charges from
        /// CalcRate for the customer's rank.
        /// </summary>
        private void tBxMeter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tmp = tBxMeter.Text;
                if (tmp == "") return;
                meter = 0;
                // Text that does not parse becomes 0, and the box is rewritten with the parsed
                // value.
                int.TryParse(tmp, out meter);
                tBxMeter.Text = string.Format("{0}", meter);

                // After an exchange, consumption is the old meter's share plus what the new meter
                // has counted since it was fitted, rounded with MySub.ToHalfAdjust: oldSyohi 12,
                // newMeter 0 and meter 8 give 20.
                if (mchng == "chng")
                {
                    syohi = (int)MySub.ToHalfAdjust(oldSyohi + meter - newMeter, 0);
                }
                else
                {
                    // Without an exchange it is a plain difference: meter 1250 and pmeter 1230
                    // give 20. A reading below pmeter gives a negative value, which goes on to
                    // calcRate as it is.
                    syohi = meter - pmeter;
                }

                tBxSyohi.Text = string.Format("{0}", syohi);

                //入力欄の更新

                //ここに料金規約を入れて更新をする
                tBxKihonRyokin.Text = CalcRate.get_kihon(ci.rank).ToString();
                // The boxes are prefilled with proposals; each can still be edited when its step
                // of the chain unlocks it.
                tBxLease.Text = CalcRate.get_ryosuiki(ci.rank).ToString();
                tBxTyoka.Text = CalcRate.calcRate(ci.rank, syohi).ToString();

                tBxMeter.ReadOnly = true;
                tBxKihonRyokin.ReadOnly = false;
                tBxKihonRyokin.Focus();
            }
        }
        private void tBxMeter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') e.Handled = true;
        }
        /// <summary>
        /// Confirms the water base charge. Blank text is ignored and non-numeric text becomes 0;
        /// the box is then locked and the excess-charge box opened.
        /// </summary>
        private void tBxRyokin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (tBxKihonRyokin.Text.Trim() == "") return;
                kihon = 0;
                int.TryParse(tBxKihonRyokin.Text, out kihon);
                tBxKihonRyokin.Text = kihon.ToString();

                tBxKihonRyokin.ReadOnly = true;
                tBxTyoka.ReadOnly = false;
                tBxTyoka.Focus();
            }
        }
        /// <summary>
        /// Confirms the water excess charge under the same rules, then opens the meter-fee box.
        /// </summary>
        private void tBxTyoka_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (tBxTyoka.Text.Trim() == "") return;
                tyokaRyokin = 0;
                int.TryParse(tBxTyoka.Text, out tyokaRyokin);
                tBxTyoka.Text = tyokaRyokin.ToString();

                tBxTyoka.ReadOnly = true;
                tBxLease.ReadOnly = false;
                tBxLease.Focus();
            }
        }

        /// <summary>
        /// Confirms the water meter fee and moves the chain over to the onsen meter.
        /// </summary>
        private void tBxLease_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (tBxLease.Text.Trim() == "") return;
                ryosuiki = 0;
                int.TryParse(tBxLease.Text, out ryosuiki);
                tBxLease.Text = ryosuiki.ToString();

                tBxLease.ReadOnly = true;

                //温泉浴場へ
                tBxMeterOnsen.ReadOnly = false;
                tBxMeterOnsen.Focus();
            }
        }
        /// <summary>
        /// Works out onsen consumption like tBxMeter_KeyDown does for water, then proposes the
        /// onsen charges and the sewer figure.
        /// </summary>
        private void tBxMeterOnsen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tmp = tBxMeterOnsen.Text;
                if (tmp == "") return;
                meterOnsen = 0;
                int.TryParse(tmp, out meterOnsen);
                tBxMeterOnsen.Text = string.Format("{0}", meterOnsen);

                // Exchange case for the onsen meter: the old consumption plus the new meter's
                // count since the exchange, rounded.
                if (mchngOnsen == "chngOnsen")
                {
                    syohiOnsen = (int)MySub.ToHalfAdjust(oldSyohiOnsen + meterOnsen - newMeterOnsen, 0);
                }
                else
                {
                    syohiOnsen = meterOnsen - pmeterOnsen;
                }

                tBxSyohiOnsen.Text = string.Format("{0}", syohiOnsen);

                // Reads back the value just written, which gives the same number; syohiSum then
                // adds the water and onsen consumption for the sewer rate.
                syohiOnsen = 0;
                int.TryParse(tBxSyohiOnsen.Text, out syohiOnsen);
                var syohiSum = syohi + syohiOnsen;
                //入力欄の更新
                tBxTyokaOnsen.Text = CalcRateOnsen.calcRate(ci.rankOnsen, syohiOnsen).ToString();
                tBxKihonRyokinOnsen.Text = CalcRateOnsen.get_kihon(ci.rankOnsen).ToString();
                tBxLeaseOnsen.Text = CalcRateOnsen.get_ryosuiki(ci.rankOnsen).ToString();
                // The sewer charge goes to a hidden box only. gesuiRyokin, which saveCstmData
                // stores, is never set from it in this form.
                tBxRyokinGesui.Text = CalcRate2.calcRate(ci.rank2, syohiSum).ToString();

                tBxMeterOnsen.ReadOnly = true;
                tBxKihonRyokinOnsen.ReadOnly = false;
                tBxKihonRyokinOnsen.Focus();

            }
        }
        /// <summary>
        /// Confirms the onsen base charge with the same parse-and-lock steps as the water boxes.
        /// </summary>
        private void tBxRyokinOnsen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (tBxKihonRyokinOnsen.Text.Trim() == "") return;
                kihonOnsen = 0;
                int.TryParse(tBxKihonRyokinOnsen.Text, out kihonOnsen);
                tBxKihonRyokinOnsen.Text = kihonOnsen.ToString();

                tBxKihonRyokinOnsen.ReadOnly = true;
                tBxTyokaOnsen.ReadOnly = false;
                tBxTyokaOnsen.Focus();
            }
        }
        /// <summary>
        /// Confirms the onsen excess charge, then opens the onsen meter-fee box.
        /// </summary>
        private void tBxTyokaOnsen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (tBxTyokaOnsen.Text.Trim() == "") return;
                tyokaRyokinOnsen = 0;
                int.TryParse(tBxTyokaOnsen.Text, out tyokaRyokinOnsen);
                tBxTyokaOnsen.Text = tyokaRyokinOnsen.ToString();

                tBxTyokaOnsen.ReadOnly = true;
                tBxLeaseOnsen.ReadOnly = false;
                tBxLeaseOnsen.Focus();
            }
        }

        /// <summary>
        /// Confirms the onsen meter fee and opens kyoeki, which readCstmData prefilled from
        /// ci.kyoeki.
        /// </summary>
        private void tBxLeaseOnsen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (tBxLeaseOnsen.Text.Trim() == "") return;
                ryosuikiOnsen = 0;
                int.TryParse(tBxLeaseOnsen.Text, out ryosuikiOnsen);
                tBxLeaseOnsen.Text = ryosuikiOnsen.ToString();

                tBxLeaseOnsen.ReadOnly = true;
                tBxKyoeki.ReadOnly = false;
                tBxKyoeki.Focus();
            }
        }

        /// <summary>
        /// Confirms kyoeki and opens haisui, also prefilled from the customer record.
        /// </summary>
        private void tBxKyoeki_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (tBxKyoeki.Text.Trim() == "") return;
                kyoeki = 0;
                int.TryParse(tBxKyoeki.Text, out kyoeki);
                tBxKyoeki.Text = kyoeki.ToString();

                tBxKyoeki.ReadOnly = true;
                tBxHaisui.ReadOnly = false;
                tBxHaisui.Focus();
            }
        }

        /// <summary>
        /// Last step of the chain: confirms haisui, builds the preview row, then shows the
        /// confirmation prompt.
        /// </summary>
        private void tBxHaisui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (tBxHaisui.Text.Trim() == "") return;
                haisui = 0;
                int.TryParse(tBxHaisui.Text, out haisui);
                tBxHaisui.Text = haisui.ToString();

                tBxHaisui.ReadOnly = true;

                //入力結果を表示
                dispKekka();

                lkakunin.Visible = true;
                lkakunin1.Visible = true;
                lkakunin2.Visible = true;
                lkakunin3.Visible = true;

                tBxKakunin.Visible = true;
                tBxKakunin.ReadOnly = false;
                tBxKakunin.Text = "";
                tBxKakunin.Focus();

            }
        }

        private void tBxRyokin2_KeyDown(object sender, KeyEventArgs e)
        {

        }
        private void tBxRyokin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') e.Handled = true;
        }
        //印刷関連

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Defaults for the preview: every row from index 0, with no end limit.
            pos = 0;
            endPos = 10000;
            line4page = 30;
            prtDlg = new SelectPrintPreviewDialog();

            prtDlg.Document = printDocument1;
            prtDlg.Width = 1100;
            prtDlg.Height = 700;
            prtDlg.PrintPreviewControl.Zoom = 1;
            prtDlg.AutoClose = true;
            printDocument1.DefaultPageSettings.Landscape = true;
            prtDlg.ShowDialog();
            // mOK, FromPage and ToPage come from SelectPrintPreviewDialog.
            if (prtDlg.mOK)
            {
                fromPage = prtDlg.FromPage;
                toPage = prtDlg.ToPage;
                if (fromPage > 0)
                {
                    // Pages become grid row indexes: with 30 rows per page, fromPage 2 gives pos
                    // 30 and toPage 3 gives endPos 90, so rows 30 to 89 are printed.
                    pos = line4page * (fromPage - 1);
                }
                else
                {
                    pos = 0;
                }

                if (toPage > 0)
                {
                    endPos = line4page * toPage;
                }
                else
                {
                    endPos = 10000;
                }

                // pos and endPos are set again just before this call because rendering the preview
                // moved pos forward through the rows.
                printDocument1.Print();

            }

            prtDlg.Dispose();



        }

        private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Only for the preview, the margins become a copy of MainForm.mrgns moved by
            // MainForm.hardMrgns. The copy is made with Clone, so the += below leave the shared
            // MainForm.mrgns unchanged.
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                PrintDocument prtDoc =
                    (PrintDocument)sender;
                prtDoc.OriginAtMargins = true;
                prtDoc.DefaultPageSettings.Margins = (Margins)MainForm.mrgns.Clone();
                prtDoc.DefaultPageSettings.Margins.Left += MainForm.hardMrgns.Left;
                prtDoc.DefaultPageSettings.Margins.Top += MainForm.hardMrgns.Top;

            }
        }

        private void printDocument1_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                PrintDocument prtDoc =
                    (PrintDocument)sender;
                // After the preview, the margins go back to a plain copy of MainForm.mrgns,
                // without the hardMrgns shift.
                prtDoc.DefaultPageSettings.Margins = (Margins)MainForm.mrgns.Clone();
            }
        }

        /// <summary>
        /// Draws one page of grid rows from pos onward: a header at the top, then up to line4page
        /// rows. It sets HasMorePages when rows remain, so the next call continues from the
        /// advanced pos.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            System.DateTime tDt = System.DateTime.Now;
            System.Drawing.Font pFont1 = new Font("ＭＳ ゴシック", 8);
            System.Drawing.Font pFont2 = new Font("ＭＳ ゴシック", 10);
            System.Drawing.Font pFont3 = new Font("ＭＳ ゴシック", 10);


            float line_height1 = 22;
            float line_height2 = 17;

            float x0 = 40;
            // Each column's left edge is the previous edge plus the width of a sample string in
            // pFont2, wide enough for the values PadLeft produces below. x18 is a fixed right
            // border.
            float x1 = e.Graphics.MeasureString("2020/12/12", pFont2).Width + x0;
            float x2 = e.Graphics.MeasureString("1234567", pFont2).Width + x1;
            float x3 = e.Graphics.MeasureString("123456", pFont2).Width + x2;
            float x4 = e.Graphics.MeasureString("1234567", pFont2).Width + x3;
            float x5 = e.Graphics.MeasureString("123456", pFont2).Width + x4;
            float x6 = e.Graphics.MeasureString("123456", pFont2).Width + x5;
            float x7 = e.Graphics.MeasureString("123456", pFont2).Width + x6;
            float x8 = e.Graphics.MeasureString("123456", pFont2).Width + x7;
            float x9 = e.Graphics.MeasureString("123456", pFont2).Width + x8;
            float x10 = e.Graphics.MeasureString("123456", pFont2).Width + x9;
            float x11 = e.Graphics.MeasureString("123456", pFont2).Width + x10;
            float x12 = e.Graphics.MeasureString("123456", pFont2).Width + x11;
            float x13 = e.Graphics.MeasureString("123456", pFont2).Width + x12;
            float x14 = e.Graphics.MeasureString("1234567", pFont2).Width + x13;
            float x15 = e.Graphics.MeasureString("2019/12/12", pFont2).Width + x14;
            float x16 = e.Graphics.MeasureString("1234567", pFont2).Width + x15;
            float x17 = e.Graphics.MeasureString("1234567", pFont2).Width + x16;

            float x18 = 1040;

            float y_pos = 12;
            float lineT = 0, line = 0, lineB = 0, ay = 0;
            int k = 0;

            while (pos < dataGridView1.Rows.Count)
            {
                if (pos >= endPos) break;
                // k counts the rows drawn on this page and starts at 0, so the header is drawn
                // only at the top of a page.
                if (k % line4page == 0)
                {
                    e.Graphics.DrawString(comboBox1.Text, pFont3, Brushes.Black, x0, lineT + 1 * y_pos);
                    e.Graphics.DrawString("共益管理費：" + ci.kyoeki.ToString() + "円", pFont3, Brushes.Black, x10, lineT + 1 * y_pos);
                    e.Graphics.DrawString("排水施設利用料：" + ci.haisui.ToString() + "円", pFont3, Brushes.Black, x14, lineT + 1 * y_pos);
                    e.Graphics.DrawString(tDt.ToShortDateString() + " 作成 ", pFont3, Brushes.Black, x17, lineT + 1 * y_pos);

                    // With lineT 0 and y_pos 12 the header line sits at 53; each data row then
                    // moves 22 lower, so the first row is at 75.
                    line = lineT + 5 + 4 * y_pos;
                    ay = line - line_height2;
                    lineB = line + 15;

                    e.Graphics.DrawString("検針日", pFont3, Brushes.Black, x0 + 20, line);


                    e.Graphics.DrawString("水道", pFont3, Brushes.Black, x1 + 10, line - 14);
                    e.Graphics.DrawString("指針", pFont3, Brushes.Black, x1 + 10, line);
                    e.Graphics.DrawString("水道", pFont3, Brushes.Black, x2 + 10, line - 14);
                    e.Graphics.DrawString("水量", pFont3, Brushes.Black, x2 + 10, line);
                    e.Graphics.DrawString("温泉", pFont3, Brushes.Black, x3 + 10, line - 14);
                    e.Graphics.DrawString("指針", pFont3, Brushes.Black, x3 + 10, line);
                    e.Graphics.DrawString("温泉", pFont3, Brushes.Black, x4 + 10, line - 14);
                    e.Graphics.DrawString("水量", pFont3, Brushes.Black, x4 + 10, line);

                    e.Graphics.DrawString("水道", pFont3, Brushes.Black, x5 + 10, line - 14);
                    e.Graphics.DrawString("基本料", pFont3, Brushes.Black, x5 + 0, line);
                    e.Graphics.DrawString("水道", pFont3, Brushes.Black, x6 + 10, line - 14);
                    e.Graphics.DrawString("超過料", pFont3, Brushes.Black, x6 + 0, line);
                    e.Graphics.DrawString("水道", pFont3, Brushes.Black, x7 + 10, line - 14);
                    e.Graphics.DrawString("量水器", pFont3, Brushes.Black, x7 + 0, line);
                    e.Graphics.DrawString("温泉", pFont3, Brushes.Black, x8 + 10, line - 14);
                    e.Graphics.DrawString("基本料", pFont3, Brushes.Black, x8 + 0, line);
                    e.Graphics.DrawString("温泉", pFont3, Brushes.Black, x9 + 10, line - 14);
                    e.Graphics.DrawString("超過料", pFont3, Brushes.Black, x9 + 0, line);
                    e.Graphics.DrawString("温泉", pFont3, Brushes.Black, x10 + 10, line - 14);
                    e.Graphics.DrawString("量水器", pFont3, Brushes.Black, x10 + 0, line);
                    e.Graphics.DrawString("共益費", pFont3, Brushes.Black, x11 + 0, line);
                    e.Graphics.DrawString("排水施", pFont3, Brushes.Black, x12 + 0, line);


                    e.Graphics.DrawString("合計", pFont3, Brushes.Black, x13 + 10, line);
                    e.Graphics.DrawString("入金日", pFont3, Brushes.Black, x14 + 15, line);
                    e.Graphics.DrawString("入金額", pFont3, Brushes.Black, x15 + 3, line);
                    e.Graphics.DrawString("差引残", pFont3, Brushes.Black, x16 + 3, line);

                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x0, ay, x0, lineB);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x1, ay, x1, lineB);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x2, ay, x2, lineB);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x3, ay, x3, lineB);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x4, ay, x4, lineB);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x5, ay, x5, lineB);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x6, ay, x6, lineB);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x7, ay, x7, lineB);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x8, ay, x8, lineB);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x9, ay, x9, lineB);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x10, ay, x10, lineB);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x11, ay, x11, lineB);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x12, ay, x12, lineB);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x13, ay, x13, lineB);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x14, ay, x14, lineB);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x15, ay, x15, lineB);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x16, ay, x16, lineB);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x17, ay, x17, lineB);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x18, ay, x18, lineB);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x0, ay, x18, ay);
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x0, lineB, x18, lineB);
                }





                // Each row's vertical rules run from 17 above its text line to 15 below it,
                // meeting the rows above and below.
                line = line + line_height1;
                ay = line - line_height2;
                lineB = line + 15;

                // Cells 0 to 16 are printed; the hidden last column is not. Numbers are padded on
                // the left to 6 or 7 characters, matching the sample widths used for the column
                // edges.
                e.Graphics.DrawString(dataGridView1.Rows[pos].Cells[0].Value.ToString(), pFont3, Brushes.Black, x0 + 1, line);
                e.Graphics.DrawString(dataGridView1.Rows[pos].Cells[1].Value.ToString().PadLeft(7), pFont3, Brushes.Black, x1 + 1, line);
                e.Graphics.DrawString(dataGridView1.Rows[pos].Cells[2].Value.ToString().PadLeft(6), pFont3, Brushes.Black, x2 + 1, line);
                e.Graphics.DrawString(dataGridView1.Rows[pos].Cells[3].Value.ToString().PadLeft(7), pFont3, Brushes.Black, x3 + 1, line);
                e.Graphics.DrawString(dataGridView1.Rows[pos].Cells[4].Value.ToString().PadLeft(6), pFont3, Brushes.Black, x4 + 1, line);
                e.Graphics.DrawString(dataGridView1.Rows[pos].Cells[5].Value.ToString().PadLeft(6), pFont3, Brushes.Black, x5 + 1, line);
                e.Graphics.DrawString(dataGridView1.Rows[pos].Cells[6].Value.ToString().PadLeft(6), pFont3, Brushes.Black, x6 + 1, line);
                e.Graphics.DrawString(dataGridView1.Rows[pos].Cells[7].Value.ToString().PadLeft(6), pFont3, Brushes.Black, x7 + 1, line);
                e.Graphics.DrawString(dataGridView1.Rows[pos].Cells[8].Value.ToString().PadLeft(6), pFont3, Brushes.Black, x8 + 1, line);
                e.Graphics.DrawString(dataGridView1.Rows[pos].Cells[9].Value.ToString().PadLeft(6), pFont3, Brushes.Black, x9 + 1, line);
                e.Graphics.DrawString(dataGridView1.Rows[pos].Cells[10].Value.ToString().PadLeft(6), pFont3, Brushes.Black, x10 + 1, line);
                e.Graphics.DrawString(dataGridView1.Rows[pos].Cells[11].Value.ToString().PadLeft(6), pFont3, Brushes.Black, x11 + 1, line);
                e.Graphics.DrawString(dataGridView1.Rows[pos].Cells[12].Value.ToString().PadLeft(6), pFont3, Brushes.Black, x12 + 1, line);
                e.Graphics.DrawString(dataGridView1.Rows[pos].Cells[13].Value.ToString().PadLeft(7), pFont3, Brushes.Black, x13 + 1, line);

                e.Graphics.DrawString(dataGridView1.Rows[pos].Cells[14].Value.ToString(), pFont3, Brushes.Black, x14 + 1, line);
                e.Graphics.DrawString(dataGridView1.Rows[pos].Cells[15].Value.ToString().PadLeft(7), pFont3, Brushes.Black, x15 + 1, line);
                e.Graphics.DrawString(dataGridView1.Rows[pos].Cells[16].Value.ToString().PadLeft(7), pFont3, Brushes.Black, x16 + 1, line);

                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x0, ay, x0, lineB);
                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x1, ay, x1, lineB);
                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x2, ay, x2, lineB);
                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x3, ay, x3, lineB);
                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x4, ay, x4, lineB);
                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x5, ay, x5, lineB);
                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x6, ay, x6, lineB);
                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x7, ay, x7, lineB);
                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x8, ay, x8, lineB);
                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x9, ay, x9, lineB);
                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x10, ay, x10, lineB);
                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x11, ay, x11, lineB);
                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x12, ay, x12, lineB);
                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x13, ay, x13, lineB);
                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x14, ay, x14, lineB);
                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x15, ay, x15, lineB);
                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x16, ay, x16, lineB);

                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x17, ay, x17, lineB);
                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x18, ay, x18, lineB);

                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x0, lineB, x18, lineB);

                // pos moves through the whole grid across pages; k counts only this page.
                pos++;
                k++;
                // Leaving without HasMorePages ends the print job after this page.
                if (pos >= dataGridView1.Rows.Count || pos >= endPos) break;
                // A full page asks for another; the next call starts with k at 0 and draws the
                // header again.
                if (k >= line4page)
                {
                    //最終行の処理
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), x0, lineB, x18, lineB);

                    line = lineT;

                    e.HasMorePages = true;
                    break;

                }

            }


        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tBxNext;
        private System.Windows.Forms.Label lnext3;
        private System.Windows.Forms.Label lnext2;
        private System.Windows.Forms.Label lnext1;
        private System.Windows.Forms.TextBox tBxKakunin;
        private System.Windows.Forms.Label lkakunin3;
        private System.Windows.Forms.Label lkakunin2;
        private System.Windows.Forms.Label lkakunin1;
        private System.Windows.Forms.Label lkakunin;
        private System.Windows.Forms.Button btnDelLast;
        private System.Windows.Forms.TextBox tBxRyokinGesui;
        private System.Windows.Forms.TextBox tBxKihonRyokin;
        private System.Windows.Forms.TextBox tBxSyohi;
        private System.Windows.Forms.TextBox tBxMeter;
        private System.Windows.Forms.TextBox tBxKdate;
        private System.Windows.Forms.Label lRyokin2;
        private System.Windows.Forms.Label lRyokin;
        private System.Windows.Forms.Label lSyohi;
        private System.Windows.Forms.Label lMeter;
        private System.Windows.Forms.Label lkdate;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnReadData;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button btnCls;
        private System.Windows.Forms.Label labelHint1;
        private System.Windows.Forms.Label labelRank;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelKikan;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tBxMeterOnsen;
        private System.Windows.Forms.TextBox tBxKihonRyokinOnsen;
        private System.Windows.Forms.TextBox tBxSyohiOnsen;
        private System.Windows.Forms.TextBox tBxHaisui;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tBxKyoeki;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tBxLeaseOnsen;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tBxTyokaOnsen;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tBxLease;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tBxTyoka;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnPrint;
        private System.Drawing.Printing.PrintDocument printDocument1;
        /// <summary>
        /// The designer adds these columns to the grid in the order 1, 2, 3, 13, 14, 5, 19, 4, 15,
        /// 16, 7, 8, 9, 10, 6, 11, 18, 20. The cell indexes used by Rows.Add and by printing follow
        /// that order, not the numbers in the names.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;

        /// <summary>
        /// Disposes the designer's component container when the form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. Every entry box's KeyPress goes to
        /// tBxKdate_KeyPress, and the hidden final grid column holds lastflag.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.tBxHaisui = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tBxKyoeki = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tBxLeaseOnsen = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tBxTyokaOnsen = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tBxLease = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tBxTyoka = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labelKikan = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tBxMeterOnsen = new System.Windows.Forms.TextBox();
            this.tBxKihonRyokinOnsen = new System.Windows.Forms.TextBox();
            this.tBxSyohiOnsen = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelHint1 = new System.Windows.Forms.Label();
            this.tBxNext = new System.Windows.Forms.TextBox();
            this.lnext3 = new System.Windows.Forms.Label();
            this.lnext2 = new System.Windows.Forms.Label();
            this.lnext1 = new System.Windows.Forms.Label();
            this.tBxKakunin = new System.Windows.Forms.TextBox();
            this.lkakunin3 = new System.Windows.Forms.Label();
            this.lkakunin2 = new System.Windows.Forms.Label();
            this.lkakunin1 = new System.Windows.Forms.Label();
            this.lkakunin = new System.Windows.Forms.Label();
            this.btnDelLast = new System.Windows.Forms.Button();
            this.tBxRyokinGesui = new System.Windows.Forms.TextBox();
            this.tBxKihonRyokin = new System.Windows.Forms.TextBox();
            this.tBxSyohi = new System.Windows.Forms.TextBox();
            this.tBxMeter = new System.Windows.Forms.TextBox();
            this.tBxKdate = new System.Windows.Forms.TextBox();
            this.lRyokin2 = new System.Windows.Forms.Label();
            this.lRyokin = new System.Windows.Forms.Label();
            this.lSyohi = new System.Windows.Forms.Label();
            this.lMeter = new System.Windows.Forms.Label();
            this.lkdate = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelRank = new System.Windows.Forms.Label();
            this.btnReadData = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnCls = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column13,
            this.Column14,
            this.Column5,
            this.Column19,
            this.Column4,
            this.Column15,
            this.Column16,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column6,
            this.Column11,
            this.Column18,
            this.Column20});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 36);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(1116, 372);
            this.dataGridView1.TabIndex = 5;
            // 
            // Column1
            // 
            this.Column1.Frozen = true;
            this.Column1.HeaderText = "検針日";
            this.Column1.Name = "Column1";
            this.Column1.Width = 110;
            // 
            // Column2
            // 
            dataGridViewCellStyle1.Format = "0.0";
            dataGridViewCellStyle1.NullValue = null;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column2.Frozen = true;
            this.Column2.HeaderText = "指針";
            this.Column2.Name = "Column2";
            this.Column2.Width = 80;
            // 
            // Column3
            // 
            dataGridViewCellStyle2.Format = "0.0";
            dataGridViewCellStyle2.NullValue = null;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column3.Frozen = true;
            this.Column3.HeaderText = "水量";
            this.Column3.Name = "Column3";
            this.Column3.Width = 90;
            // 
            // Column13
            // 
            this.Column13.Frozen = true;
            this.Column13.HeaderText = "指針";
            this.Column13.Name = "Column13";
            // 
            // Column14
            // 
            this.Column14.Frozen = true;
            this.Column14.HeaderText = "水量";
            this.Column14.Name = "Column14";
            // 
            // Column5
            // 
            this.Column5.Frozen = true;
            this.Column5.HeaderText = "基本料";
            this.Column5.Name = "Column5";
            this.Column5.Width = 80;
            // 
            // Column19
            // 
            this.Column19.Frozen = true;
            this.Column19.HeaderText = "超過料";
            this.Column19.Name = "Column19";
            // 
            // Column4
            // 
            this.Column4.Frozen = true;
            this.Column4.HeaderText = "量水器";
            this.Column4.Name = "Column4";
            // 
            // Column15
            // 
            this.Column15.Frozen = true;
            this.Column15.HeaderText = "基本料";
            this.Column15.Name = "Column15";
            // 
            // Column16
            // 
            this.Column16.Frozen = true;
            this.Column16.HeaderText = "超過料";
            this.Column16.Name = "Column16";
            // 
            // Column7
            // 
            this.Column7.Frozen = true;
            this.Column7.HeaderText = "量水器";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.Frozen = true;
            this.Column8.HeaderText = "共益費";
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            this.Column9.Frozen = true;
            this.Column9.HeaderText = "排水施";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.Frozen = true;
            this.Column10.HeaderText = "合計";
            this.Column10.Name = "Column10";
            this.Column10.Width = 80;
            // 
            // Column6
            // 
            this.Column6.Frozen = true;
            this.Column6.HeaderText = "入金日";
            this.Column6.Name = "Column6";
            this.Column6.Width = 80;
            // 
            // Column11
            // 
            this.Column11.Frozen = true;
            this.Column11.HeaderText = "入金額";
            this.Column11.Name = "Column11";
            // 
            // Column18
            // 
            this.Column18.HeaderText = "残高";
            this.Column18.MinimumWidth = 2;
            this.Column18.Name = "Column18";
            this.Column18.Width = 2;
            // 
            // Column20
            // 
            this.Column20.HeaderText = "";
            this.Column20.MinimumWidth = 2;
            this.Column20.Name = "Column20";
            this.Column20.Visible = false;
            this.Column20.Width = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.tBxHaisui);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.tBxKyoeki);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.tBxLeaseOnsen);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.tBxTyokaOnsen);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.tBxLease);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.tBxTyoka);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.labelKikan);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.tBxMeterOnsen);
            this.panel1.Controls.Add(this.tBxKihonRyokinOnsen);
            this.panel1.Controls.Add(this.tBxSyohiOnsen);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.labelHint1);
            this.panel1.Controls.Add(this.tBxNext);
            this.panel1.Controls.Add(this.lnext3);
            this.panel1.Controls.Add(this.lnext2);
            this.panel1.Controls.Add(this.lnext1);
            this.panel1.Controls.Add(this.tBxKakunin);
            this.panel1.Controls.Add(this.lkakunin3);
            this.panel1.Controls.Add(this.lkakunin2);
            this.panel1.Controls.Add(this.lkakunin1);
            this.panel1.Controls.Add(this.lkakunin);
            this.panel1.Controls.Add(this.btnDelLast);
            this.panel1.Controls.Add(this.tBxRyokinGesui);
            this.panel1.Controls.Add(this.tBxKihonRyokin);
            this.panel1.Controls.Add(this.tBxSyohi);
            this.panel1.Controls.Add(this.tBxMeter);
            this.panel1.Controls.Add(this.tBxKdate);
            this.panel1.Controls.Add(this.lRyokin2);
            this.panel1.Controls.Add(this.lRyokin);
            this.panel1.Controls.Add(this.lSyohi);
            this.panel1.Controls.Add(this.lMeter);
            this.panel1.Controls.Add(this.lkdate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 408);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1116, 274);
            this.panel1.TabIndex = 1;
            // 
            // btnPrint
            // 
            this.btnPrint.AutoSize = true;
            this.btnPrint.Location = new System.Drawing.Point(829, 214);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 29);
            this.btnPrint.TabIndex = 153;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "印刷";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // tBxHaisui
            // 
            this.tBxHaisui.Location = new System.Drawing.Point(653, 220);
            this.tBxHaisui.Name = "tBxHaisui";
            this.tBxHaisui.ReadOnly = true;
            this.tBxHaisui.Size = new System.Drawing.Size(104, 23);
            this.tBxHaisui.TabIndex = 151;
            this.tBxHaisui.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxHaisui.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxHaisui_KeyDown);
            this.tBxHaisui.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxKdate_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(571, 223);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(76, 16);
            this.label9.TabIndex = 152;
            this.label9.Text = "排水施設";
            // 
            // tBxKyoeki
            // 
            this.tBxKyoeki.Location = new System.Drawing.Point(653, 190);
            this.tBxKyoeki.Name = "tBxKyoeki";
            this.tBxKyoeki.ReadOnly = true;
            this.tBxKyoeki.Size = new System.Drawing.Size(104, 23);
            this.tBxKyoeki.TabIndex = 149;
            this.tBxKyoeki.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxKyoeki.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxKyoeki_KeyDown);
            this.tBxKyoeki.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxKdate_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(588, 193);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 16);
            this.label8.TabIndex = 150;
            this.label8.Text = "共益費";
            // 
            // tBxLeaseOnsen
            // 
            this.tBxLeaseOnsen.Location = new System.Drawing.Point(653, 160);
            this.tBxLeaseOnsen.Name = "tBxLeaseOnsen";
            this.tBxLeaseOnsen.ReadOnly = true;
            this.tBxLeaseOnsen.Size = new System.Drawing.Size(104, 23);
            this.tBxLeaseOnsen.TabIndex = 147;
            this.tBxLeaseOnsen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxLeaseOnsen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxLeaseOnsen_KeyDown);
            this.tBxLeaseOnsen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxKdate_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(571, 163);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 16);
            this.label7.TabIndex = 148;
            this.label7.Text = "量水器料";
            // 
            // tBxTyokaOnsen
            // 
            this.tBxTyokaOnsen.Location = new System.Drawing.Point(653, 130);
            this.tBxTyokaOnsen.Name = "tBxTyokaOnsen";
            this.tBxTyokaOnsen.ReadOnly = true;
            this.tBxTyokaOnsen.Size = new System.Drawing.Size(104, 23);
            this.tBxTyokaOnsen.TabIndex = 145;
            this.tBxTyokaOnsen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxTyokaOnsen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxTyokaOnsen_KeyDown);
            this.tBxTyokaOnsen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxKdate_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(571, 133);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 16);
            this.label6.TabIndex = 146;
            this.label6.Text = "超過料金";
            // 
            // tBxLease
            // 
            this.tBxLease.Location = new System.Drawing.Point(447, 160);
            this.tBxLease.Name = "tBxLease";
            this.tBxLease.ReadOnly = true;
            this.tBxLease.Size = new System.Drawing.Size(104, 23);
            this.tBxLease.TabIndex = 143;
            this.tBxLease.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxLease.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxLease_KeyDown);
            this.tBxLease.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxKdate_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(365, 163);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 16);
            this.label5.TabIndex = 144;
            this.label5.Text = "量水器料";
            // 
            // tBxTyoka
            // 
            this.tBxTyoka.Location = new System.Drawing.Point(447, 130);
            this.tBxTyoka.Name = "tBxTyoka";
            this.tBxTyoka.ReadOnly = true;
            this.tBxTyoka.Size = new System.Drawing.Size(104, 23);
            this.tBxTyoka.TabIndex = 141;
            this.tBxTyoka.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxTyoka.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxTyoka_KeyDown);
            this.tBxTyoka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxKdate_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(365, 133);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 16);
            this.label4.TabIndex = 142;
            this.label4.Text = "超過料金";
            // 
            // labelKikan
            // 
            this.labelKikan.Location = new System.Drawing.Point(261, 71);
            this.labelKikan.Name = "labelKikan";
            this.labelKikan.Size = new System.Drawing.Size(99, 20);
            this.labelKikan.TabIndex = 140;
            this.labelKikan.Text = "30日間の";
            this.labelKikan.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(571, 103);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 16);
            this.label3.TabIndex = 139;
            this.label3.Text = "基本料金";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(571, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 20);
            this.label2.TabIndex = 138;
            this.label2.Text = "温泉水量";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tBxMeterOnsen
            // 
            this.tBxMeterOnsen.Location = new System.Drawing.Point(653, 40);
            this.tBxMeterOnsen.Name = "tBxMeterOnsen";
            this.tBxMeterOnsen.ReadOnly = true;
            this.tBxMeterOnsen.Size = new System.Drawing.Size(104, 23);
            this.tBxMeterOnsen.TabIndex = 1;
            this.tBxMeterOnsen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxMeterOnsen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxMeterOnsen_KeyDown);
            this.tBxMeterOnsen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxKdate_KeyPress);
            // 
            // tBxKihonRyokinOnsen
            // 
            this.tBxKihonRyokinOnsen.Location = new System.Drawing.Point(653, 100);
            this.tBxKihonRyokinOnsen.Name = "tBxKihonRyokinOnsen";
            this.tBxKihonRyokinOnsen.ReadOnly = true;
            this.tBxKihonRyokinOnsen.Size = new System.Drawing.Size(104, 23);
            this.tBxKihonRyokinOnsen.TabIndex = 3;
            this.tBxKihonRyokinOnsen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxKihonRyokinOnsen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxRyokinOnsen_KeyDown);
            this.tBxKihonRyokinOnsen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxKdate_KeyPress);
            // 
            // tBxSyohiOnsen
            // 
            this.tBxSyohiOnsen.Location = new System.Drawing.Point(653, 70);
            this.tBxSyohiOnsen.Name = "tBxSyohiOnsen";
            this.tBxSyohiOnsen.ReadOnly = true;
            this.tBxSyohiOnsen.Size = new System.Drawing.Size(104, 23);
            this.tBxSyohiOnsen.TabIndex = 2;
            this.tBxSyohiOnsen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(365, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 16);
            this.label1.TabIndex = 133;
            this.label1.Text = "今回指針";
            // 
            // labelHint1
            // 
            this.labelHint1.AutoSize = true;
            this.labelHint1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labelHint1.Location = new System.Drawing.Point(571, 13);
            this.labelHint1.Name = "labelHint1";
            this.labelHint1.Size = new System.Drawing.Size(309, 16);
            this.labelHint1.TabIndex = 132;
            this.labelHint1.Text = "検針日を入力し Enter で次に進みます";
            // 
            // tBxNext
            // 
            this.tBxNext.Location = new System.Drawing.Point(168, 144);
            this.tBxNext.Name = "tBxNext";
            this.tBxNext.Size = new System.Drawing.Size(89, 23);
            this.tBxNext.TabIndex = 9;
            this.tBxNext.Text = "123456789";
            this.tBxNext.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxNext.Visible = false;
            this.tBxNext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxNext_KeyDown);
            this.tBxNext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxKdate_KeyPress);
            // 
            // lnext3
            // 
            this.lnext3.AutoSize = true;
            this.lnext3.Location = new System.Drawing.Point(36, 169);
            this.lnext3.Name = "lnext3";
            this.lnext3.Size = new System.Drawing.Size(232, 16);
            this.lnext3.TabIndex = 131;
            this.lnext3.Text = "Enter で次の顧客へ進みます";
            this.lnext3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lnext3.Visible = false;
            // 
            // lnext2
            // 
            this.lnext2.AutoSize = true;
            this.lnext2.Location = new System.Drawing.Point(17, 147);
            this.lnext2.Name = "lnext2";
            this.lnext2.Size = new System.Drawing.Size(127, 16);
            this.lnext2.TabIndex = 130;
            this.lnext2.Text = "顧客番号を入力";
            this.lnext2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lnext2.Visible = false;
            // 
            // lnext1
            // 
            this.lnext1.AutoSize = true;
            this.lnext1.Location = new System.Drawing.Point(52, 119);
            this.lnext1.Name = "lnext1";
            this.lnext1.Size = new System.Drawing.Size(110, 16);
            this.lnext1.TabIndex = 129;
            this.lnext1.Text = "保存しました";
            this.lnext1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lnext1.Visible = false;
            // 
            // tBxKakunin
            // 
            this.tBxKakunin.Location = new System.Drawing.Point(191, 92);
            this.tBxKakunin.Name = "tBxKakunin";
            this.tBxKakunin.Size = new System.Drawing.Size(66, 23);
            this.tBxKakunin.TabIndex = 8;
            this.tBxKakunin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxKakunin.Visible = false;
            this.tBxKakunin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxKakunin_KeyDown);
            this.tBxKakunin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxKdate_KeyPress);
            // 
            // lkakunin3
            // 
            this.lkakunin3.AutoSize = true;
            this.lkakunin3.Location = new System.Drawing.Point(52, 95);
            this.lkakunin3.Name = "lkakunin3";
            this.lkakunin3.Size = new System.Drawing.Size(129, 16);
            this.lkakunin3.TabIndex = 127;
            this.lkakunin3.Text = "(3) キャンセル";
            this.lkakunin3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lkakunin3.Visible = false;
            // 
            // lkakunin2
            // 
            this.lkakunin2.AutoSize = true;
            this.lkakunin2.Location = new System.Drawing.Point(52, 71);
            this.lkakunin2.Name = "lkakunin2";
            this.lkakunin2.Size = new System.Drawing.Size(95, 16);
            this.lkakunin2.TabIndex = 126;
            this.lkakunin2.Text = "(2) いいえ";
            this.lkakunin2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lkakunin2.Visible = false;
            // 
            // lkakunin1
            // 
            this.lkakunin1.AutoSize = true;
            this.lkakunin1.Location = new System.Drawing.Point(52, 47);
            this.lkakunin1.Name = "lkakunin1";
            this.lkakunin1.Size = new System.Drawing.Size(78, 16);
            this.lkakunin1.TabIndex = 125;
            this.lkakunin1.Text = "(1) はい";
            this.lkakunin1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lkakunin1.Visible = false;
            // 
            // lkakunin
            // 
            this.lkakunin.AutoSize = true;
            this.lkakunin.Location = new System.Drawing.Point(39, 23);
            this.lkakunin.Name = "lkakunin";
            this.lkakunin.Size = new System.Drawing.Size(178, 16);
            this.lkakunin.TabIndex = 124;
            this.lkakunin.Text = "以上でよろしいですか";
            this.lkakunin.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lkakunin.Visible = false;
            // 
            // btnDelLast
            // 
            this.btnDelLast.AutoSize = true;
            this.btnDelLast.Location = new System.Drawing.Point(39, 216);
            this.btnDelLast.Name = "btnDelLast";
            this.btnDelLast.Size = new System.Drawing.Size(171, 29);
            this.btnDelLast.TabIndex = 106;
            this.btnDelLast.TabStop = false;
            this.btnDelLast.Text = "最後のデータを削除";
            this.btnDelLast.UseVisualStyleBackColor = true;
            this.btnDelLast.Click += new System.EventHandler(this.btnDelLast_Click);
            // 
            // tBxRyokinGesui
            // 
            this.tBxRyokinGesui.Location = new System.Drawing.Point(915, 64);
            this.tBxRyokinGesui.Name = "tBxRyokinGesui";
            this.tBxRyokinGesui.ReadOnly = true;
            this.tBxRyokinGesui.Size = new System.Drawing.Size(104, 23);
            this.tBxRyokinGesui.TabIndex = 7;
            this.tBxRyokinGesui.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxRyokinGesui.Visible = false;
            this.tBxRyokinGesui.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxRyokin2_KeyDown);
            this.tBxRyokinGesui.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxKdate_KeyPress);
            // 
            // tBxKihonRyokin
            // 
            this.tBxKihonRyokin.Location = new System.Drawing.Point(447, 100);
            this.tBxKihonRyokin.Name = "tBxKihonRyokin";
            this.tBxKihonRyokin.ReadOnly = true;
            this.tBxKihonRyokin.Size = new System.Drawing.Size(104, 23);
            this.tBxKihonRyokin.TabIndex = 6;
            this.tBxKihonRyokin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxKihonRyokin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxRyokin_KeyDown);
            this.tBxKihonRyokin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxKdate_KeyPress);
            // 
            // tBxSyohi
            // 
            this.tBxSyohi.Location = new System.Drawing.Point(447, 70);
            this.tBxSyohi.Name = "tBxSyohi";
            this.tBxSyohi.ReadOnly = true;
            this.tBxSyohi.Size = new System.Drawing.Size(104, 23);
            this.tBxSyohi.TabIndex = 5;
            this.tBxSyohi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tBxMeter
            // 
            this.tBxMeter.Location = new System.Drawing.Point(447, 40);
            this.tBxMeter.Name = "tBxMeter";
            this.tBxMeter.ReadOnly = true;
            this.tBxMeter.Size = new System.Drawing.Size(104, 23);
            this.tBxMeter.TabIndex = 4;
            this.tBxMeter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxMeter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxMeter_KeyDown);
            this.tBxMeter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxKdate_KeyPress);
            // 
            // tBxKdate
            // 
            this.tBxKdate.Location = new System.Drawing.Point(447, 10);
            this.tBxKdate.Name = "tBxKdate";
            this.tBxKdate.ReadOnly = true;
            this.tBxKdate.Size = new System.Drawing.Size(104, 23);
            this.tBxKdate.TabIndex = 0;
            this.tBxKdate.Text = "2012/12/20";
            this.tBxKdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxKdate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxKdate_KeyDown);
            this.tBxKdate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxKdate_KeyPress);
            // 
            // lRyokin2
            // 
            this.lRyokin2.Location = new System.Drawing.Point(810, 65);
            this.lRyokin2.Name = "lRyokin2";
            this.lRyokin2.Size = new System.Drawing.Size(99, 20);
            this.lRyokin2.TabIndex = 81;
            this.lRyokin2.Text = "下水道料金";
            this.lRyokin2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lRyokin2.Visible = false;
            // 
            // lRyokin
            // 
            this.lRyokin.AutoSize = true;
            this.lRyokin.Location = new System.Drawing.Point(365, 103);
            this.lRyokin.Name = "lRyokin";
            this.lRyokin.Size = new System.Drawing.Size(76, 16);
            this.lRyokin.TabIndex = 80;
            this.lRyokin.Text = "基本料金";
            // 
            // lSyohi
            // 
            this.lSyohi.Location = new System.Drawing.Point(342, 71);
            this.lSyohi.Name = "lSyohi";
            this.lSyohi.Size = new System.Drawing.Size(99, 20);
            this.lSyohi.TabIndex = 79;
            this.lSyohi.Text = "水道水量";
            this.lSyohi.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lMeter
            // 
            this.lMeter.AutoSize = true;
            this.lMeter.Location = new System.Drawing.Point(571, 43);
            this.lMeter.Name = "lMeter";
            this.lMeter.Size = new System.Drawing.Size(76, 16);
            this.lMeter.TabIndex = 78;
            this.lMeter.Text = "今回指針";
            // 
            // lkdate
            // 
            this.lkdate.AutoSize = true;
            this.lkdate.Location = new System.Drawing.Point(364, 13);
            this.lkdate.Name = "lkdate";
            this.lkdate.Size = new System.Drawing.Size(77, 16);
            this.lkdate.TabIndex = 77;
            this.lkdate.Text = "検 針 日";
            this.lkdate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labelRank);
            this.panel2.Controls.Add(this.btnReadData);
            this.panel2.Controls.Add(this.comboBox1);
            this.panel2.Controls.Add(this.btnCls);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1116, 36);
            this.panel2.TabIndex = 0;
            // 
            // labelRank
            // 
            this.labelRank.AutoSize = true;
            this.labelRank.Location = new System.Drawing.Point(580, 9);
            this.labelRank.Name = "labelRank";
            this.labelRank.Size = new System.Drawing.Size(89, 16);
            this.labelRank.TabIndex = 7;
            this.labelRank.Text = "labelRank";
            // 
            // btnReadData
            // 
            this.btnReadData.Location = new System.Drawing.Point(491, 4);
            this.btnReadData.Name = "btnReadData";
            this.btnReadData.Size = new System.Drawing.Size(84, 27);
            this.btnReadData.TabIndex = 6;
            this.btnReadData.Text = "読込";
            this.btnReadData.UseVisualStyleBackColor = true;
            this.btnReadData.Click += new System.EventHandler(this.btnReadData_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(87, 5);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(398, 24);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.comboBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox1_KeyDown);
            this.comboBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox1_KeyPress);
            // 
            // btnCls
            // 
            this.btnCls.Location = new System.Drawing.Point(4, 4);
            this.btnCls.Name = "btnCls";
            this.btnCls.Size = new System.Drawing.Size(78, 27);
            this.btnCls.TabIndex = 4;
            this.btnCls.TabStop = false;
            this.btnCls.Text = "閉じる";
            this.btnCls.UseVisualStyleBackColor = true;
            this.btnCls.Click += new System.EventHandler(this.btnCls_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // FormKensin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1116, 682);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormKensin";
            this.Text = "FormKensin";
            this.Load += new System.EventHandler(this.FormKensin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
