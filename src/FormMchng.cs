/*
 * Records a water meter exchange for one customer as a keyboard-driven sequence. Choosing a
 * customer in the combo box calls readCstmData, which fills the grid with the customer's readings
 * and keeps the last reading date and meter value. Each Enter handler checks its own box, locks it
 * and opens the next: exchange date, old meter reading, new meter reading, then a 1/2/3
 * confirmation. Choice 1 calls saveCstmData4MC, which writes everything in one UPDATE, and then
 * tBxNext loads the next customer. The handlers pass values to each other through shared fields,
 * so the steps must run in this order.
 */
using System;
using System.Windows.Forms;

namespace csSuido
{
  public partial class FormMchng : Form
  {
    /// <summary>
    /// Static, so shared by every instance of the form; holds the rows read by the last
    /// readCstmData call.
    /// </summary>
    static System.Data.DataTable dtbl;
    string sqlStr;
    /// <summary>
    /// Number of grid rows shown, counting the two extra rows added for each exchanged record;
    /// readCstmData uses it to scroll to the bottom.
    /// </summary>
    static int rowNum;
    string mcDate;
    /// <summary>
    /// Date of the last reading, the first 10 characters of the last row's 検針日, which the exchange
    /// date is checked against.
    /// </summary>
    string pkdate;
    int days;
    /// <summary>
    /// oldPmeter is the last stored reading; oldMeter and newMeter are what the user typed for the
    /// removed and the fitted meter.
    /// </summary>
    double oldMeter, oldPmeter, newMeter;
    string syohi;
    string tmp;
    MySub.cstminfo ci;
    /// <summary>
    /// Index into ConfOpt.cstmNums, also used as the combo box index, so both arrays must keep
    /// their customers in the same order.
    /// </summary>
    int currenti;
    int cstmCount;
    string cstm;

    public FormMchng()
    {
      InitializeComponent();
      // Default exchange date is today; tBxMCdate shows it again each time a customer is loaded or
      // the user re-enters.
      mcDate = (DateTime.Today).ToShortDateString();
    }

    private void btnReadData_Click(object sender, EventArgs e)
    {
      // An empty combo box is ignored, so nothing is reset.
      if (comboBox1.Text == "") return;

      inputInvisible();
      kakuninInvisible();

      readCstmData();
    }

    private void btnCls_Click(object sender, EventArgs e)
    {
      Close();
    }


    private void FormMchng_Load(object sender, EventArgs e)
    {
      comboBox1.Items.AddRange(ConfOpt.numCstms);
      // For example, 11 entries in numCstms give cstmCount 10, the highest index tBxNext may step
      // to.
      cstmCount = ConfOpt.numCstms.Length - 1;      //idx=0 : dummy

      rowNum = 0;
      dgvReset();

      inputInvisible();
      kakuninInvisible();

      comboBox1.Focus();

      // Covers all five grid columns set up in the designer, including the two hidden ones.
      for (int ii = 0; ii < 5; ii++)
      {
        dataGridView1.Columns[ii].HeaderCell.Style.Alignment
        = DataGridViewContentAlignment.MiddleCenter;
        dataGridView1.Columns[ii].HeaderCell.Style.WrapMode = DataGridViewTriState.False;

        dataGridView1.Columns[ii].DefaultCellStyle.Alignment
        = DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[ii].SortMode = DataGridViewColumnSortMode.NotSortable;
        dataGridView1.Columns[ii].ReadOnly = true;
      }

      dataGridView1.RowHeadersWidth = 5;
      dataGridView1.AllowUserToAddRows = false;
      dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
      dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
    }

    private void comboBox1_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        readCstmData();
      }
    }
    private void comboBox1_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Marks Enter as handled so it adds no character and no beep; the KeyPress handlers below do
      // the same.
      if (e.KeyChar == '\r') e.Handled = true;
    }
    private void tBxMCdate_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        tmp = tBxMCdate.Text.Trim();
        if (tmp == "") { return; }
        // The date goes through MySub.dateAddSlash, dateCheck and date_calc before it is compared
        // with pkdate.
        tmp=MySub.dateAddSlash(tmp);
        if(!MySub.dateCheck(tmp))
        {
          MessageBox.Show("日付の入力ミスです");
          return;
        }
        tmp = MySub.date_calc(tmp,0);
        // days is the gap returned by MySub.date_diff between pkdate and the exchange date; a
        // negative gap stops input and keeps the box editable.
        days = MySub.date_diff(tmp, pkdate);
        if(days<0) {
          MessageBox.Show("交換日が前検針日より前になっています");
          return;
        }
        mcDate=tmp;
        tBxMCdate.Text=mcDate;

        tBxMCdate.ReadOnly = true;
        tBxOldMeter.Visible = true;
        lOldMeter.Visible = true;

        tBxOldMeter.ReadOnly = false;
        tBxOldMeter.Focus();

        labelHint1.Visible = false;
      }
    }

    private void tBxMCdate_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r') e.Handled = true;
    }
    private void tBxOldMeter_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        tmp = tBxOldMeter.Text;
        if (tmp == "") { return; }
        oldMeter=MySub.ToHalfAdjust(tmp,1);
        tBxOldMeter.Text=string.Format("{0}",oldMeter);
        // Consumption on the old meter is the typed reading minus the last stored one, e.g. 1240.2
        // - 1234.5 = 5.7, passed through ToHalfAdjust before it is formatted.
        syohi = string.Format("{0}", MySub.ToHalfAdjust(oldMeter - oldPmeter, 1));

        tBxOldMeter.ReadOnly = true;
        lnewMeter.Visible = true;
        tBxNewMeter.Visible = true;
        tBxNewMeter.ReadOnly = false;
        tBxNewMeter.Focus();
      }
    }

    private void tBxOldMeter_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r') e.Handled = true;
    }

    private void tBxNewMeter_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        tmp = tBxNewMeter.Text;
        if (tmp=="") { return; }
        newMeter = MySub.ToHalfAdjust(tmp, 1);

        tBxNewMeter.Text = string.Format("{0}", newMeter);
        tBxNewMeter.ReadOnly = true;

        // Only shows days and syohi, which the two earlier steps computed.
        lsyohi.Text = "旧メータの消費期間は " + days.ToString() + "日。"
                    + " 消費量は " + syohi + " です。";
        lsyohi.BackColor = System.Drawing.Color.Yellow;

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
    {
      if (e.KeyChar == '\r') e.Handled = true;
    }

    private void tBxKakunin_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        tmp = tBxKakunin.Text;
        if (tmp == "") { return; }
        int intKakunin = 0;
        // Text that is not a number clears the box and waits for another entry.
        try
        {
          intKakunin = int.Parse(tmp);
        }
        catch
        {
          tBxKakunin.Text = "";
          return;
        }
        if (intKakunin == 1)
        {
          // If saving fails, the confirmation box stays editable so the user can try again.
          if (saveCstmData4MC() == true)    // 保存完了なら
          {
            lnext1.Visible = true;
            lnext2.Visible = true;
            tBxKakunin.ReadOnly = true;
            tBxNext.Visible = true;
            tBxNext.ReadOnly = false;
            tBxNext.Text = "";
            tBxNext.Focus();
          }
          else
          {
            return;
          }
          return;
        }
        else if (intKakunin == 2)  // 再入力 => 交換メータ検針日から
        {
          // Re-entry keeps the grid and pkdate and starts again from the exchange date, with the
          // last accepted mcDate already filled in.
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
        else if (intKakunin == 3) // キャンセル
        {
          // Cancel clears the grid and the labels and returns focus to the combo box without
          // saving.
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
    {
      if (e.KeyChar == '\r') e.Handled = true;
    }

    private void tBxNext_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        tmp = tBxNext.Text;
        // An empty entry steps to the next customer index; a number is looked up in
        // ConfOpt.cstmNums.
        if (tmp == "")
        {
          currenti++;
          if (currenti > cstmCount)
          {
            MessageBox.Show("これ以上顧客はいません");
            return;
          }
        }
        else
        {
          currenti = Array.IndexOf(ConfOpt.cstmNums, tmp);
          if (currenti == -1)
          {
            MessageBox.Show("顧客番号 "+tmp+" は存在しません");
            return;
          }
        }
        // Setting SelectedIndex raises comboBox1_SelectedIndexChanged, which resets the display
        // before readCstmData reads the new combo text.
        comboBox1.SelectedIndex = currenti;
        inputInvisible();
        kakuninInvisible();
        readCstmData();
      }
    }

    private void tBxNext_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r') e.Handled = true;
    }

    //======================== saveCstmData4MC
    bool saveCstmData4MC()
    {
      try
      {
        // Uses the shared connection in DbFunc, so only one transaction can be open on it.
        DbFunc.sTrans = DbFunc.cn.BeginTransaction();
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "エラー");
        return false;
      }

      try
      {
        DbFunc.cmd.Transaction = DbFunc.sTrans;
        // The dates are written with # delimiters, the Access SQL date form. Only the customer's
        // row with lastflag=1 is updated, and chng='chng' makes readCstmData show the two exchange
        // rows the next time it runs.
        DbFunc.cmd.CommandText
                = "UPDATE data SET 交換日=#" + mcDate + "# , 前検針日4chng=#" + pkdate + "# ,"
                        + " 旧前指針 = " + oldPmeter.ToString() + ","
                        + " 旧指針=" + oldMeter.ToString() + ", 新指針=" + newMeter.ToString() + ", "
                        + " 旧消費量 =" + syohi + ",chng ='chng' WHERE lastflag=1 AND cstmid=" + cstm;
        DbFunc.cmd.ExecuteNonQuery();

        DbFunc.sTrans.Commit();
        return true;
      }
      catch (Exception ex)
      {
        // If the rollback itself fails, its message is shown instead, and the method still returns
        // false.
        try
        {
          DbFunc.sTrans.Rollback();
          MessageBox.Show("保存できませんでした", "通知");
          MessageBox.Show(ex.Message, "エラー");
          return false;
        }
        catch (Exception exr)
        {
          MessageBox.Show(exr.Message, "エラー");
          return false;
        }
      }
  }

    //======================== readCstmData
    void readCstmData()
    {
      // Combo box text is split at ':', and the part before it is used as the customer number.
      string[] strView = comboBox1.Text.Split(':');
      cstm = strView[0];
      currenti = Array.IndexOf(ConfOpt.cstmNums, cstm);
      if (currenti == -1)
      {
        MessageBox.Show(cstm + " は存在しません");
        return;
      }
      comboBox1.SelectedIndex = currenti;

      dgvReset();
      // ↑ 関連すべての表示をリセットしておく
      ci = MySub.get_cstm_info(cstm);   // 顧客情報を変数ciへ読込む

      lcstminfo.BackColor = System.Drawing.Color.White;

      // Rows are read in order of reading date, so the last row holds the most recent reading.
      sqlStr = "select * from data where cstmid=" + cstm + " order by 検針日";
      dtbl = new System.Data.DataTable();
      DbFunc.createAdapter(sqlStr);
      DbFunc.adpt.Fill(dtbl);
      rowNum = dtbl.Rows.Count;

      for (int ii = 0; ii < dtbl.Rows.Count; ii++)
      {
        dataGridView1.Rows.Add(
          dtbl.Rows[ii]["検針日"].ToString().Substring(0, 10),  // 日は10桁だけ表示
          string.Format("{0}", dtbl.Rows[ii]["指針"]),
          string.Format("{0}", dtbl.Rows[ii]["消費量"]),
          string.Format("{0}", dtbl.Rows[ii]["指針温泉"]),
          string.Format("{0}", dtbl.Rows[ii]["消費量温泉"])
          );
        // For an exchanged record, one row with the exchange date, old reading and old consumption
        // and one 'M交換' row with the new reading follow it, e.g. 3 records with one exchange give
        // rowNum 5 and scroll to row 4.
        if (dtbl.Rows[ii]["chng"].ToString() == "chng")
        {
          dataGridView1.Rows.Add(
            dtbl.Rows[ii]["交換日"].ToString().Substring(0, 10),
            string.Format("{0}", dtbl.Rows[ii]["旧指針"]),
            string.Format("{0}", dtbl.Rows[ii]["旧消費量"])
            );
          dataGridView1.Rows.Add(
            "M交換",
            string.Format("{0}", dtbl.Rows[ii]["新指針"])
            );
          rowNum=rowNum+2;
        }
        dataGridView1.Rows[ii].ReadOnly = true;
      }

      dataGridView1.FirstDisplayedScrollingRowIndex = rowNum - 1;

      tBxMCdate.Text = mcDate;

      // Reads the last row, so the customer needs at least one data row before this point is
      // reached.
      int ip=dtbl.Rows.Count-1;
      pkdate=dtbl.Rows[ip]["検針日"].ToString().Substring(0, 10);
      oldPmeter = MySub.ToHalfAdjust(dtbl.Rows[ip]["指針"].ToString(), 1);

      lmcdate.Visible = true;
      tBxMCdate.Visible = true;
      tBxMCdate.ReadOnly = false;
      tBxMCdate.Text = mcDate;
      tBxMCdate.Focus();

      labelHint1.Visible = true;
    }




    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
      dgvReset();
      inputInvisible();
      kakuninInvisible();
    }

    //======================== dgvReset
    void dgvReset()
    {
      // Sets rowNum back to zero and clears the grid and every derived text, so no values from the
      // previous customer stay on screen.
      dataGridView1.Rows.Clear();
      rowNum = 0;

      lcstminfo.Text = "";
      tBxMCdate.Text = "";
      tBxOldMeter.Text = "";
      tBxNewMeter.Text = "";
      lsyohi.Text = "";
      lrometerNew.Text = "";
    }

    //======================== inputInvisible
    void inputInvisible()
    {
      // Only locks the three input boxes; it does not change whether they are shown.
      tBxMCdate.ReadOnly = true;
      tBxOldMeter.ReadOnly = true;
      tBxNewMeter.ReadOnly = true;
    }

    //======================== kakuninInvisible
    void kakuninInvisible()
    {
      // Hides both the confirmation prompt and the next-customer prompt that comes after a save.
      lkakunin.Visible = false;
      lkakunin1.Visible = false;
      lkakunin2.Visible = false;
      lkakunin3.Visible = false;
      lnext1.Visible = false;
      lnext2.Visible = false;
      tBxKakunin.Visible = false;
      tBxNext.Visible = false;
    }

  }// Class FormMchng


}// namespace csSuido
