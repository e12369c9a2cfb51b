/*
 * Edits five yago strings: the constructor copies ConfOpt.yago[1..5] into the text boxes, and
 * saving writes all five back in one UPDATE on MyagoOthItem row id=0. The update runs inside a
 * transaction on the shared DbFunc connection and command. Closing calls ConfOpt.confYagoOthItem
 * before the form closes. Enter moves focus to the next text box instead of being typed.
 */
using System;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormYagoTantoEtc : Form
    {
        //あらかじめ配列を初期化して入力するＸ用
        TextBox[] aryTYago;

        public FormYagoTantoEtc()
        {
            InitializeComponent();
            // Slot 0 is null, so index i matches both box Yi and column yagoi; the loop reads
            // ConfOpt.yago[1] to [5], so that array needs at least six entries.
            this.aryTYago = new TextBox[] { null, textBoxY1, textBoxY2, textBoxY3, textBoxY4, textBoxY5 };
            for (int i = 1; i < 6; i++)
            {
                aryTYago[i].Text = ConfOpt.yago[i];
            }
        }
       
        private void btnClose_Click(object sender, EventArgs e)
        {
            ConfOpt.confYagoOthItem();
            this.Close();
        }

        /// <summary>
        /// The parameter name must match the placeholder that saveYagoOther writes into CommandText
        /// for the same i.
        /// </summary>
        private void addYagoParameter(int i)
        {
            var p = DbFunc.cmd.CreateParameter();
            p.ParameterName = "@yago" + i;
            p.Value = aryTYago[i].Text;
            DbFunc.cmd.Parameters.Add(p);
        }

        private Boolean saveYagoOther()
        {
            try
            {
                // If starting the transaction throws, the error is shown and false is returned
                // before the shared command is touched.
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
                // Clears parameters left on the shared command, so the five added below are the
                // only ones.
                DbFunc.cmd.Parameters.Clear();
                DbFunc.cmd.CommandText = "update MyagoOthItem set yago1=@yago1";
                addYagoParameter(1);
                // Builds "update MyagoOthItem set yago1=@yago1 ,yago2=@yago2 ,yago3=@yago3
                // ,yago4=@yago4 ,yago5=@yago5 where id=0".
                for (int i = 2; i <= 5; i++)
                {
                    DbFunc.cmd.CommandText += string.Format(" ,yago{0}=@yago{0}", i);
                    addYagoParameter(i);
                }
                DbFunc.cmd.CommandText += " where id=0";
                DbFunc.cmd.ExecuteNonQuery();
                DbFunc.sTrans.Commit();
                return true;
            }
            catch (Exception ex)
            {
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
            finally
            {
                // Runs on success and failure alike, leaving the shared command with no parameters
                // for its next user.
                DbFunc.cmd.Parameters.Clear();
            }
        }

        private void btnSaveYago_Click(object sender, EventArgs e)
        {
            if (saveYagoOther())
            {
                MessageBox.Show("保存しました");
            }
        }

        private void textBoxYago_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Buttons have TabStop false, so with wrapping on, focus cycles Y1→Y5→Y1.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        private void textBoxYago_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Stops the Enter character from reaching the single-line box after KeyDown has
                // already moved focus.
                e.Handled = true;
            }
        }

        private void textBoxM02_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void FormYagoTantoEtc_Load(object sender, EventArgs e)
        {
        }

    }

}
