/*
 * Records an onsen meter exchange for one customer and shows their reading history. Reading a
 * customer fills the grid from every row in the data table and keeps the newest row's reading date
 * and onsen reading as the baseline. Pressing Enter then moves through four steps: exchange date,
 * old meter final reading, new meter reading, and a 1/2/3 confirmation. Each step locks its own
 * box and opens the next one. The steps share state through fields (pkdate, oldPmeter, days,
 * syohi), so they must run in that order. Choosing 1 writes everything to the newest row inside
 * one transaction, and the next-customer box then moves on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace csSuido
{
  public class FormMchngOnsen:Form
  {
    // 画面部品
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btnReadData;
    private System.Windows.Forms.ComboBox comboBox1;
    private System.Windows.Forms.Button btnCls;
    private System.Windows.Forms.DataGridView dataGridView1;
    private System.Windows.Forms.TextBox tBxNext;
    private System.Windows.Forms.Label lnext2;
    private System.Windows.Forms.Label lnext1;
    private System.Windows.Forms.TextBox tBxKakunin;
    private System.Windows.Forms.Label lkakunin3;
    private System.Windows.Forms.Label lkakunin2;
    private System.Windows.Forms.Label lkakunin1;
    private System.Windows.Forms.Label lkakunin;
    private System.Windows.Forms.TextBox tBxNewMeter;
    private System.Windows.Forms.TextBox tBxOldMeter;
    private System.Windows.Forms.TextBox tBxMCdate;
    private System.Windows.Forms.Label lnewMeter;
    private System.Windows.Forms.Label lsyohi;
    private System.Windows.Forms.Label lOldMeter;
    private System.Windows.Forms.Label lmcdate;
    private System.Windows.Forms.Label lcstminfo;
    private System.Windows.Forms.Label lrometerNew;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private Label labelHint1;
    private Label label1;
    private DataGridViewTextBoxColumn Column1;
    private DataGridViewTextBoxColumn Column4;
    private DataGridViewTextBoxColumn Column6;
    private DataGridViewTextBoxColumn Column2;
    private DataGridViewTextBoxColumn Column3;

    // 検針データ表用
    static DataTable dtbl = null;
    private string sqlStr;
    /// <summary>
    /// Counts grid rows, not data rows: each exchanged row adds two extra display rows.
    /// readCstmData uses it to scroll the last row into view.
    /// </summary>
    static private int rowNum = 0;    // 読んだら rownum > 0

    /// <summary>
    /// Starts as today's short date and is replaced only by a date that passes validation. Option 2
    /// of the confirmation reuses it to refill the date box.
    /// </summary>
    private string mcDate;   // 交換日

    private string pkdate;   // 検針日 取得
    private int days;        // 消費日数
    private double oldMeter;  // 切指針
    /// <summary>
    /// The newest row's onsen reading, rounded to one decimal. It is the starting point for the old
    /// meter's consumption.
    /// </summary>
    private double oldPmeter; // 切前指針
    private double newMeter;  // 開指針
    /// <summary>
    /// Kept as text because it is pasted directly into both the summary label and the UPDATE
    /// statement.
    /// </summary>
    private string syohi;     // 切指針 - 開前指針

    private string tmp;

    private MySub.cstminfo ci;
    /// <summary>
    /// Index shared by ConfOpt.cstmNums and the combo items, so both arrays must list customers in
    /// the same order.
    /// </summary>
    private int currenti;
    private int cstmCount;
    private string cstm;
    public FormMchngOnsen()
    {
      InitializeComponent();
      mcDate = DateTime.Today.ToShortDateString();
    }
    private void btnReadData_Click(object sender, EventArgs e)
    {//--<<読込>>ボタン_click()
      // Only the button checks for empty text; Enter in the combo box calls readCstmData without
      // this check.
      if (comboBox1.Text == "")
      {
        return;
      }
      // 入力・確認メッセージ消去
      inputInvisible();
      kakuninInvisible();
      readCstmData();
    }
    private void btnCls_Click(object sender, EventArgs e)
    {//--<<閉じる>>ボタン_click()
      Close();
    }
    private void FormMchngOnsen_Load(object sender, EventArgs e)
    {//--FormMchngOnsen_Load()
      // 顧客数をコンボボックスにセットする
      comboBox1.Items.AddRange(ConfOpt.numCstms);

      // 顧客配列の一番最後のインデックスを調べておく
      cstmCount = ConfOpt.numCstms.Length - 1;
      rowNum = 0; // データグリッドビュー用の記録数

      // データグリッドの初期設定
      dgvReset();

      // 初期設定
      inputInvisible();
      kakuninInvisible();

      comboBox1.Focus();

      // Styles exactly the five columns added in InitializeComponent. Headers are centred, values
      // right-aligned, and sorting is disabled so the grid rows stay in the order they were added.
      for (int i = 0; i < 5; i++)
      {
        dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridView1.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
        dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
        dataGridView1.Columns[i].ReadOnly = true;
      }

      dataGridView1.RowHeadersWidth = 5;
      dataGridView1.AllowUserToAddRows = false;
      dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
      dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
    }
    // 顧客選択
    private void comboBox1_KeyDown(object sender, KeyEventArgs e)
    {//<<顧客選択>>
     // Enter 顧客読込
      if (e.KeyCode == Keys.Return)
      {
        // Reads the customer whose number is in front of the ':' in the combo text.
        readCstmData();
      }

    }
    private void comboBox1_KeyPress(object sender, KeyPressEventArgs e)
    {// リターンをくわえないように
      // Each KeyPress handler on this form swallows the Enter character after KeyDown has acted on
      // it, so the character never reaches the control.
      if (e.KeyChar == '\r')
      {
        e.Handled = true;
      }
    }
    private void tBxMCdate_KeyDown(object sender, KeyEventArgs e)
    {//<<メータ交換日>>
     // Enter
      if (e.KeyCode == Keys.Return)
      {
        tmp = tBxMCdate.Text.Trim();
        if (tmp == "")
        {
          return;
        }

        // Turns short digit input into a slashed date, then dateCheck rejects anything that is not
        // a valid date.
        tmp = MySub.dateAddSlash(tmp);  // 四桁の場合
        if (!MySub.dateCheck(tmp))
        {
          MessageBox.Show("日付の入力ミスです");
          return;
        }
        tmp = MySub.date_calc(tmp, 0);  // yyyy/mm/dd に変換
        // Consumption days between the exchange date and pkdate, the newest reading date. A
        // negative result means the exchange comes before that reading and is refused.
        days = MySub.date_diff(tmp, pkdate);

        if (days < 0)
        {
          MessageBox.Show("交換日が前検針日より前になっています");
          return;
        }
        // Only the field and the box change here; nothing is written until the confirmation step.
        mcDate = tmp;    // 更新はしない
        tBxMCdate.Text = mcDate;
        tBxMCdate.ReadOnly = true;

        tBxOldMeter.Visible = true;
        lOldMeter.Visible = true;
        tBxOldMeter.ReadOnly = false;
        tBxOldMeter.Focus();
        labelHint1.Visible = false;
      }
    }
    private void tBxMCdate_KeyPress(object sender, KeyPressEventArgs e)
    {// リターンをくわえないように
      if (e.KeyChar == '\r')
      {
        e.Handled = true;
      }
    }
    private void tBxOldMeter_KeyDown(object sender, KeyEventArgs e)
    {//<<切指針入力>>
     // ここの時点で切指針
     // 切指針修正しない
      if (e.KeyCode == Keys.Return)
      {
        tmp = tBxOldMeter.Text;
        if (tmp == "")
        {
          return;
        }

        // Rounded to one decimal and written back, so the box shows the exact value that will be
        // saved.
        oldMeter = MySub.ToHalfAdjust(tmp, 1);
        tBxOldMeter.Text = string.Format("{0}", oldMeter); // 少数第2位以下が切捨てされたものを表示させる

        // Old meter consumption is this final reading minus the previous onsen reading. Example:
        // oldPmeter 1230.2 and oldMeter 1234.5 give syohi "4.3". Rounding again drops any leftover
        // floating-point digits from the subtraction.
        syohi = string.Format("{0}", MySub.ToHalfAdjust(oldMeter - oldPmeter, 1));
        tBxOldMeter.ReadOnly = true;

        lnewMeter.Visible = true;
        tBxNewMeter.Visible = true;
        tBxNewMeter.ReadOnly = false;
        tBxNewMeter.Focus();
      }
    }
    private void tBxOldMeter_KeyPress(object sender, KeyPressEventArgs e)
    {// リターンをくわえないように
      if (e.KeyChar == '\r')
      {
        e.Handled = true;
      }
    }
    private void tBxNewMeter_KeyDown(object sender, KeyEventArgs e)
    {//<<新メータ>>
     // Enter 新メータ指針処理
      if (e.KeyCode == Keys.Return)
      {
        tmp = tBxNewMeter.Text;
        if (tmp == "")
        {
          return;
        }

        // The new meter's reading is only stored for saving; it takes no part in the consumption
        // figure.
        newMeter = MySub.ToHalfAdjust(tmp, 1); // 開指針で
        tBxNewMeter.Text = string.Format("{0}", newMeter); // 少数第2位以下が切捨てされたものを表示させる
        tBxNewMeter.ReadOnly = true;

        // Shows the days and syohi worked out in the two earlier steps so the user can check them
        // before confirming.
        lsyohi.Text = "旧メータの消費期間は " + days.ToString() + "日。 消費量は " + syohi + " です。";
        lsyohi.BackColor = Color.Yellow;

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
    private void tBxNewMeter_KeyPress(object sender, KeyPressEventArgs e)
    {// リターンをくわえないように
      if (e.KeyChar == '\r')
      {
        e.Handled = true;
      }
    }
    private void tBxKakunin_KeyDown(object sender, KeyEventArgs e)
    {//<<確認>>--tBxKakunin_KeyDown()
     // Enter 新メータ指針処理
      if (e.KeyCode == Keys.Return)
      {
        tmp = tBxKakunin.Text;
        if (tmp == "")
        {
          return;
        }

        int num = 0;
        try
        {
          // Text that is not an integer is cleared and the box waits for another entry.
          num = int.Parse(tmp);
        }
        catch
        {
          tBxKakunin.Text = "";
          return;
        }
        if (num == 1)
        {
          // On a failed save the confirmation box stays editable, so 1 can be entered again.
          if (saveCstmData4MC())
          {
            lnext1.Visible = true;
            lnext2.Visible = true;
            tBxKakunin.ReadOnly = true;
            tBxNext.Visible = true;
            tBxNext.ReadOnly = false;
            tBxNext.Text = "";
            tBxNext.Focus();

          }
          return;
        }
        else if (num == 2)
        {
          // Option 2 restarts entry at the exchange date, prefilled with the last accepted mcDate.
          kakuninInvisible();
          inputInvisible();

          lsyohi.Text = "";
          lrometerNew.Text = "";

          lmcdate.Visible = true;
          tBxMCdate.Visible = true;
          tBxMCdate.ReadOnly = false;
          tBxMCdate.Text = mcDate;
          tBxMCdate.Focus();
          return;
        }
        else if (num == 3)
        {
          // Option 3 drops the loaded customer and returns to the combo box; the next read sets
          // the baseline fields again.
          dgvReset();
          kakuninInvisible();
          inputInvisible();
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
    private void tBxKakunin_KeyPress(object sender, KeyPressEventArgs e)
    {// リターンをくわえないように
      if (e.KeyChar == '\r')
      {
        e.Handled = true;
      }
    }
    private void tBxNext_KeyDown(object sender, KeyEventArgs e)
    {//<<次の顧客番号入力>>
     // Enter 次の顧客番号
      if (e.KeyCode == Keys.Return)
      {
        tmp = tBxNext.Text;
        if (tmp == "") // Enter 次の顧客
        {
          // An empty entry steps to the next customer in list order, for example index 4 becomes
          // 5.
          currenti++;
          if (currenti > cstmCount)
          {
            MessageBox.Show("これ以上顧客はいません");
            return;
          }
        }
        else   // 値がある場合は cstmNo 使って次の顧客検索する
        {
          // A typed entry is matched exactly against the customer number list.
          currenti = Array.IndexOf(ConfOpt.cstmNums, tmp);
          if (currenti == -1)
          {
            MessageBox.Show("顧客番号 " + tmp + " は存在しません");
            return;
          }
        }
        // Setting the index can fire comboBox1_SelectedIndexChanged, which resets the grid.
        // readCstmData then parses the combo text this assignment produced.
        comboBox1.SelectedIndex = currenti;
        inputInvisible();
        kakuninInvisible();

        readCstmData();
      }
    }
    private void tBxNext_KeyPress(object sender, KeyPressEventArgs e)
    {// リターンをくわえないように
      if (e.KeyChar == '\r')
      {
        e.Handled = true;
      }
    }
    // 関数
    private bool saveCstmData4MC()
    {//--saveCstmData4MC() 顧客データをテーブルに保存する
      try
      {///--Try
       // トランザクションの開始
        DbFunc.sTrans = DbFunc.cn.BeginTransaction();
      }///--Try
      catch (Exception e)
      {
        MessageBox.Show(e.Message, "エラー");
        return false;
      }

      try
      {///--Try
        DbFunc.cmd.Transaction = DbFunc.sTrans;
        // Updates only the row with lastflag=1 for this cstmid. Dates are wrapped in # delimiters.
        // The chngOnsen marker text is what readCstmData looks for to add the exchange rows to the
        // grid.
        DbFunc.cmd.CommandText = "UPDATE data "
          + " set 交換日温泉=#" + mcDate
          + "# ,前検針日4chng温泉 =#" + pkdate
          + "# ,旧前指針温泉 = " + oldPmeter.ToString()
          + " ,旧指針温泉=" + oldMeter.ToString()
          + " ,新指針温泉=" + newMeter.ToString()
          + " ,旧消費量温泉 =" + syohi
          + " ,chngOnsen ='" + "chngOnsen" + "'" // メータ交換していることがわかる
          + " WHERE lastflag=1 AND cstmid=" + cstm;
        DbFunc.cmd.ExecuteNonQuery();
        // Commit is reached only if the update did not throw; any exception goes to the rollback
        // below.
        DbFunc.sTrans.Commit();// ここでコミット
        return true;
      }///--Try
      catch (Exception ee)
      {///--Try でエラーとなった場合の catch
        // Rollback can throw as well; the inner catch reports that error instead.
        try
        {
          DbFunc.sTrans.Rollback();
          MessageBox.Show("保存できませんでした", "通知");
          MessageBox.Show(ee.Message, "エラー");
          return false;
        }///--Try
        catch (Exception ee2)
        {
          MessageBox.Show(ee2.Message, "エラー");
          return false;
        }
      }///--Try の catch
    }///--saveCstmData4MC()
    private void readCstmData() // 顧客番号から顧客データを読み込む
    {//--readCstmData()
      string[] comboArr;
      // Combo items have the customer number before the first ':'; text without a ':' is used
      // whole.
      comboArr = comboBox1.Text.Split(':');
      cstm = comboArr[0];
      currenti = Array.IndexOf(ConfOpt.cstmNums, cstm);
      if (currenti == -1)
      {
        MessageBox.Show(cstm + " は存在しません");
        return;
      }
      // Selects the matching item so that currenti, the list and the combo stay in step.
      comboBox1.SelectedIndex = currenti;

      dgvReset();     // リセット
      // 顧客データの読込
      ci = MySub.get_cstm_info(cstm);

      lcstminfo.BackColor = Color.White;

      // 検針データを読込
      sqlStr = "select * from data where cstmid=" + cstm + " order by 検針日";

      dtbl = new DataTable();
      DbFunc.createAdapter(sqlStr);
      DbFunc.adpt.Fill(dtbl);
      rowNum = dtbl.Rows.Count;  // 全体

      // One grid row per data row. A row carrying the chngOnsen marker adds two more: the exchange
      // date with the old reading and consumption, then an "OM交換" row with the new reading.
      // Example: 3 data rows with one exchange give rowNum 5.
      for (int i = 0; i < dtbl.Rows.Count; i++)
      {
        dataGridView1.Rows.Add(new object[] {
          dtbl.Rows[i]["検針日"].ToString().Substring(0, 10),
        string.Format("{0}", dtbl.Rows[i]["指針"]),
        string.Format("{0}", dtbl.Rows[i]["消費量"]),
        string.Format("{0}", dtbl.Rows[i]["指針温泉"]),
        string.Format("{0}", dtbl.Rows[i]["消費量温泉"]) });
        if (dtbl.Rows[i]["chngOnsen"].ToString() == "chngOnsen")
        {
          dataGridView1.Rows.Add(new object[] {
          dtbl.Rows[i]["交換日温泉"].ToString().Substring(0, 10),
                "",
                "",
          string.Format("{0}", dtbl.Rows[i]["旧指針温泉"]),
          string.Format("{0}", dtbl.Rows[i]["旧消費量温泉"]) });
          dataGridView1.Rows.Add(new object[] {
            "OM交換",
                "",
                "",
            string.Format("{0}", dtbl.Rows[i]["新指針温泉"])});
          rowNum += 2;
        }
        dataGridView1.Rows[i].ReadOnly = true;
      }
      dataGridView1.FirstDisplayedScrollingRowIndex = rowNum - 1;

      // メータ交換入力へ
      tBxMCdate.Text = mcDate; // 2005/7/1 は mcDate になる
      // The query orders rows by 検針日, so the last row is the newest reading and becomes the
      // baseline for the exchange.
      int k = dtbl.Rows.Count - 1;
      pkdate = dtbl.Rows[k]["検針日"].ToString().Substring(0, 10);

      // 切前指針
      oldPmeter = MySub.ToHalfAdjust(dtbl.Rows[k]["指針温泉"].ToString(), 1);

      lmcdate.Visible = true;
      tBxMCdate.Visible = true;
      tBxMCdate.ReadOnly = false;
      tBxMCdate.Text = mcDate;
      tBxMCdate.Focus();
      labelHint1.Visible = true;
    }///--readCstmData()
    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Any change of selection discards the shown customer and locks the entry boxes until data
      // is read again.
      dgvReset();     // リセット
      inputInvisible();
      kakuninInvisible();
    }
    private void dgvReset()
    {//--dgvReset()
     // 初期化
      dataGridView1.Rows.Clear(); // 読出用データグリッドビューの初期化
      // Kept in step with the cleared grid.
      rowNum = 0;
      // 関連ラベル等
      lcstminfo.Text = "";

      // 入力枠
      tBxMCdate.Text = "";
      tBxOldMeter.Text = "";
      tBxNewMeter.Text = "";

      // 計算等
      lsyohi.Text = "";
      lrometerNew.Text = "";

    }//--dgvReset()
    /// <summary>
    /// Makes the three entry boxes read-only without hiding them.
    /// </summary>
    private void inputInvisible()
    {//--inputInvisible()
      tBxMCdate.ReadOnly = true;
      tBxOldMeter.ReadOnly = true;
      tBxNewMeter.ReadOnly = true;
    }//--inputInvisible()
    /// <summary>
    /// Hides the confirmation prompt and the next-customer controls.
    /// </summary>
    private void kakuninInvisible()
    {//--kakuninInvisible()
      lkakunin.Visible = false;
      lkakunin1.Visible = false;
      lkakunin2.Visible = false;
      lkakunin3.Visible = false;
      lnext1.Visible = false;
      lnext2.Visible = false;
      tBxKakunin.Visible = false;
      tBxNext.Visible = false;
    }//--kakuninInvisible()
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Builds the layout: a top panel with the customer combo box and the buttons, a bottom panel
    /// with the entry steps, and the grid filling the space between. The two water columns are
    /// hidden. Sample texts set here are cleared or replaced at run time.
    /// </summary>
    private void InitializeComponent()
    {
      this.btnReadData = new System.Windows.Forms.Button();
      this.comboBox1 = new System.Windows.Forms.ComboBox();
      this.btnCls = new System.Windows.Forms.Button();
      this.dataGridView1 = new System.Windows.Forms.DataGridView();
      this.tBxNext = new System.Windows.Forms.TextBox();
      this.lnext2 = new System.Windows.Forms.Label();
      this.lnext1 = new System.Windows.Forms.Label();
      this.tBxKakunin = new System.Windows.Forms.TextBox();
      this.lkakunin3 = new System.Windows.Forms.Label();
      this.lkakunin2 = new System.Windows.Forms.Label();
      this.lkakunin1 = new System.Windows.Forms.Label();
      this.lkakunin = new System.Windows.Forms.Label();
      this.tBxNewMeter = new System.Windows.Forms.TextBox();
      this.tBxOldMeter = new System.Windows.Forms.TextBox();
      this.tBxMCdate = new System.Windows.Forms.TextBox();
      this.lnewMeter = new System.Windows.Forms.Label();
      this.lsyohi = new System.Windows.Forms.Label();
      this.lOldMeter = new System.Windows.Forms.Label();
      this.lmcdate = new System.Windows.Forms.Label();
      this.lcstminfo = new System.Windows.Forms.Label();
      this.lrometerNew = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.labelHint1 = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      //
      // btnReadData
      //
      this.btnReadData.Location = new System.Drawing.Point(606, 32);
      this.btnReadData.Name = "btnReadData";
      this.btnReadData.Size = new System.Drawing.Size(81, 29);
      this.btnReadData.TabIndex = 6;
      this.btnReadData.TabStop = false;
      this.btnReadData.Text = "読込";
      this.btnReadData.UseVisualStyleBackColor = true;
      this.btnReadData.Click += new System.EventHandler(this.btnReadData_Click);
      //
      // comboBox1
      //
      this.comboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.comboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.comboBox1.FormattingEnabled = true;
      this.comboBox1.Location = new System.Drawing.Point(110, 34);
      this.comboBox1.Name = "comboBox1";
      this.comboBox1.Size = new System.Drawing.Size(488, 24);
      this.comboBox1.TabIndex = 0;
      this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
      this.comboBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox1_KeyDown);
      this.comboBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox1_KeyPress);
      //
      // btnCls
      //
      this.btnCls.Location = new System.Drawing.Point(9, 5);
      this.btnCls.Name = "btnCls";
      this.btnCls.Size = new System.Drawing.Size(75, 29);
      this.btnCls.TabIndex = 4;
      this.btnCls.TabStop = false;
      this.btnCls.Text = "閉じる";
      this.btnCls.UseVisualStyleBackColor = true;
      this.btnCls.Click += new System.EventHandler(this.btnCls_Click);
      //
      // dataGridView1
      //
      this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column4,
            this.Column6,
            this.Column2,
            this.Column3});
      this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridView1.Location = new System.Drawing.Point(0, 86);
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.RowTemplate.Height = 24;
      this.dataGridView1.Size = new System.Drawing.Size(785, 365);
      this.dataGridView1.TabIndex = 7;
      //
      // tBxNext
      //
      this.tBxNext.Location = new System.Drawing.Point(171, 173);
      this.tBxNext.Name = "tBxNext";
      this.tBxNext.Size = new System.Drawing.Size(91, 23);
      this.tBxNext.TabIndex = 4;
      this.tBxNext.Text = "123456789";
      this.tBxNext.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tBxNext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxNext_KeyDown);
      this.tBxNext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxNext_KeyPress);
      //
      // lnext2
      //
      this.lnext2.AutoSize = true;
      this.lnext2.Location = new System.Drawing.Point(39, 176);
      this.lnext2.Name = "lnext2";
      this.lnext2.Size = new System.Drawing.Size(127, 16);
      this.lnext2.TabIndex = 103;
      this.lnext2.Text = "顧客番号を入力";
      this.lnext2.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // lnext1
      //
      this.lnext1.AutoSize = true;
      this.lnext1.Location = new System.Drawing.Point(88, 130);
      this.lnext1.Name = "lnext1";
      this.lnext1.Size = new System.Drawing.Size(110, 16);
      this.lnext1.TabIndex = 102;
      this.lnext1.Text = "保存しました";
      this.lnext1.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // tBxKakunin
      //
      this.tBxKakunin.Location = new System.Drawing.Point(190, 95);
      this.tBxKakunin.Name = "tBxKakunin";
      this.tBxKakunin.Size = new System.Drawing.Size(72, 23);
      this.tBxKakunin.TabIndex = 3;
      this.tBxKakunin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tBxKakunin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxKakunin_KeyDown);
      this.tBxKakunin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxKakunin_KeyPress);
      //
      // lkakunin3
      //
      this.lkakunin3.AutoSize = true;
      this.lkakunin3.Location = new System.Drawing.Point(54, 98);
      this.lkakunin3.Name = "lkakunin3";
      this.lkakunin3.Size = new System.Drawing.Size(129, 16);
      this.lkakunin3.TabIndex = 100;
      this.lkakunin3.Text = "(3) キャンセル";
      this.lkakunin3.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // lkakunin2
      //
      this.lkakunin2.AutoSize = true;
      this.lkakunin2.Location = new System.Drawing.Point(54, 72);
      this.lkakunin2.Name = "lkakunin2";
      this.lkakunin2.Size = new System.Drawing.Size(95, 16);
      this.lkakunin2.TabIndex = 99;
      this.lkakunin2.Text = "(2) いいえ";
      this.lkakunin2.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // lkakunin1
      //
      this.lkakunin1.AutoSize = true;
      this.lkakunin1.Location = new System.Drawing.Point(54, 45);
      this.lkakunin1.Name = "lkakunin1";
      this.lkakunin1.Size = new System.Drawing.Size(78, 16);
      this.lkakunin1.TabIndex = 98;
      this.lkakunin1.Text = "(1) はい";
      this.lkakunin1.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // lkakunin
      //
      this.lkakunin.AutoSize = true;
      this.lkakunin.Location = new System.Drawing.Point(12, 17);
      this.lkakunin.Name = "lkakunin";
      this.lkakunin.Size = new System.Drawing.Size(178, 16);
      this.lkakunin.TabIndex = 97;
      this.lkakunin.Text = "以上でよろしいですか";
      this.lkakunin.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // tBxNewMeter
      //
      this.tBxNewMeter.Location = new System.Drawing.Point(435, 67);
      this.tBxNewMeter.Name = "tBxNewMeter";
      this.tBxNewMeter.Size = new System.Drawing.Size(105, 23);
      this.tBxNewMeter.TabIndex = 2;
      this.tBxNewMeter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tBxNewMeter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxNewMeter_KeyDown);
      this.tBxNewMeter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxNewMeter_KeyPress);
      //
      // tBxOldMeter
      //
      this.tBxOldMeter.Location = new System.Drawing.Point(435, 40);
      this.tBxOldMeter.Name = "tBxOldMeter";
      this.tBxOldMeter.Size = new System.Drawing.Size(105, 23);
      this.tBxOldMeter.TabIndex = 1;
      this.tBxOldMeter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tBxOldMeter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxOldMeter_KeyDown);
      this.tBxOldMeter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxOldMeter_KeyPress);
      //
      // tBxMCdate
      //
      this.tBxMCdate.Location = new System.Drawing.Point(435, 13);
      this.tBxMCdate.Name = "tBxMCdate";
      this.tBxMCdate.Size = new System.Drawing.Size(105, 23);
      this.tBxMCdate.TabIndex = 0;
      this.tBxMCdate.Text = "2012/12/20";
      this.tBxMCdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tBxMCdate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxMCdate_KeyDown);
      this.tBxMCdate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxMCdate_KeyPress);
      //
      // lnewMeter
      //
      this.lnewMeter.AutoSize = true;
      this.lnewMeter.Location = new System.Drawing.Point(322, 70);
      this.lnewMeter.Name = "lnewMeter";
      this.lnewMeter.Size = new System.Drawing.Size(110, 16);
      this.lnewMeter.TabIndex = 88;
      this.lnewMeter.Text = "新メータ指針";
      this.lnewMeter.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // lsyohi
      //
      this.lsyohi.AutoSize = true;
      this.lsyohi.Location = new System.Drawing.Point(312, 120);
      this.lsyohi.Name = "lsyohi";
      this.lsyohi.Size = new System.Drawing.Size(367, 16);
      this.lsyohi.TabIndex = 86;
      this.lsyohi.Text = "旧メータの消費期間は3日、消費量は0.4\u3000です";
      this.lsyohi.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // lOldMeter
      //
      this.lOldMeter.AutoSize = true;
      this.lOldMeter.Location = new System.Drawing.Point(322, 43);
      this.lOldMeter.Name = "lOldMeter";
      this.lOldMeter.Size = new System.Drawing.Size(110, 16);
      this.lOldMeter.TabIndex = 85;
      this.lOldMeter.Text = "旧メータ指針";
      //
      // lmcdate
      //
      this.lmcdate.AutoSize = true;
      this.lmcdate.Location = new System.Drawing.Point(324, 16);
      this.lmcdate.Name = "lmcdate";
      this.lmcdate.Size = new System.Drawing.Size(110, 16);
      this.lmcdate.TabIndex = 82;
      this.lmcdate.Text = "メータ交換日";
      //
      // lcstminfo
      //
      this.lcstminfo.AutoSize = true;
      this.lcstminfo.Location = new System.Drawing.Point(12, 63);
      this.lcstminfo.Name = "lcstminfo";
      this.lcstminfo.Size = new System.Drawing.Size(80, 16);
      this.lcstminfo.TabIndex = 105;
      this.lcstminfo.Text = "cstminfo";
      //
      // lrometerNew
      //
      this.lrometerNew.AutoSize = true;
      this.lrometerNew.Location = new System.Drawing.Point(315, 164);
      this.lrometerNew.Name = "lrometerNew";
      this.lrometerNew.Size = new System.Drawing.Size(207, 16);
      this.lrometerNew.TabIndex = 106;
      this.lrometerNew.Text = "切指針は、1234.5 です。";
      this.lrometerNew.Visible = false;
      //
      // panel1
      //
      this.panel1.Controls.Add(this.labelHint1);
      this.panel1.Controls.Add(this.lsyohi);
      this.panel1.Controls.Add(this.lmcdate);
      this.panel1.Controls.Add(this.lrometerNew);
      this.panel1.Controls.Add(this.lOldMeter);
      this.panel1.Controls.Add(this.lnewMeter);
      this.panel1.Controls.Add(this.tBxNext);
      this.panel1.Controls.Add(this.tBxMCdate);
      this.panel1.Controls.Add(this.lnext2);
      this.panel1.Controls.Add(this.tBxOldMeter);
      this.panel1.Controls.Add(this.lnext1);
      this.panel1.Controls.Add(this.tBxNewMeter);
      this.panel1.Controls.Add(this.tBxKakunin);
      this.panel1.Controls.Add(this.lkakunin);
      this.panel1.Controls.Add(this.lkakunin3);
      this.panel1.Controls.Add(this.lkakunin1);
      this.panel1.Controls.Add(this.lkakunin2);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 451);
      this.panel1.Margin = new System.Windows.Forms.Padding(4);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(785, 235);
      this.panel1.TabIndex = 1;
      //
      // labelHint1
      //
      this.labelHint1.AutoSize = true;
      this.labelHint1.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
      this.labelHint1.Location = new System.Drawing.Point(545, 16);
      this.labelHint1.Name = "labelHint1";
      this.labelHint1.Size = new System.Drawing.Size(232, 16);
      this.labelHint1.TabIndex = 133;
      this.labelHint1.Text = "Enter で次に進んでいきます";
      this.labelHint1.Visible = false;
      //
      // panel2
      //
      this.panel2.Controls.Add(this.label1);
      this.panel2.Controls.Add(this.btnCls);
      this.panel2.Controls.Add(this.lcstminfo);
      this.panel2.Controls.Add(this.comboBox1);
      this.panel2.Controls.Add(this.btnReadData);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Margin = new System.Windows.Forms.Padding(4);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(785, 86);
      this.panel2.TabIndex = 0;
      //
      // label1
      //
      this.label1.AutoSize = true;
      this.label1.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
      this.label1.Location = new System.Drawing.Point(299, 6);
      this.label1.Name = "label1";
      this.label1.Padding = new System.Windows.Forms.Padding(3);
      this.label1.Size = new System.Drawing.Size(133, 22);
      this.label1.TabIndex = 106;
      this.label1.Text = "温泉メータ交換";
      //
      // Column1
      //
      this.Column1.HeaderText = "検針日";
      this.Column1.Name = "Column1";
      //
      // Column4
      //
      this.Column4.HeaderText = "水道指針";
      this.Column4.Name = "Column4";
      this.Column4.Visible = false;
      //
      // Column6
      //
      this.Column6.HeaderText = "水道水量";
      this.Column6.Name = "Column6";
      this.Column6.Visible = false;
      //
      // Column2
      //
      this.Column2.HeaderText = "温泉指針";
      this.Column2.Name = "Column2";
      //
      // Column3
      //
      this.Column3.HeaderText = "温泉水量";
      this.Column3.Name = "Column3";
      //
      // FormMchngOnsen
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(785, 686);
      this.Controls.Add(this.dataGridView1);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel2);
      this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Name = "FormMchngOnsen";
      this.Text = "FormMchngOnsen";
      this.Load += new System.EventHandler(this.FormMchngOnsen_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
