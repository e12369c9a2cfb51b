/*
 * Builds the transfer file for one bank in record order: header, one data record per matching
 * customer, trailer with count and total, then an end record. The records are joined by the bank's
 * line-break setting, optionally ended with an end-of-file byte, encoded with FdRecord.sjis and
 * written under workdir/fd. Bank index 0 is never listed, so combo index plus one is the bank
 * number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 口座振替データ作成。選んだ銀行の振替客 (koza) のうち最新の入金予定額が 0 より大きい顧客を
    /// 全銀協規定の口座振替ファイル (workdir/fd/FDファイル名) に書く。
    /// </summary>
    public partial class FormTrns : Form
    {
        public FormTrns()
        {
            InitializeComponent();
            // Combo item i-1 maps to banks[i], because banks[0] is skipped.
            for (int i = 1; i < ConfOpt.banks.Length; i++) comboBox1.Items.Add(ConfOpt.banks[i].bank_name);
        }

        // 銀行を選ぶと、その振替日を引落日にする
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string d = ConfOpt.banks[comboBox1.SelectedIndex + 1].trnsDate;
            // An empty transfer date falls back to today.
            dateTimePicker1.Value = d == "" ? DateTime.Today : DateTime.Parse(d);
        }

        private void btnMake_Click(object sender, EventArgs e)
        {
            if (comboBox1.SelectedIndex < 0)
            {
                MessageBox.Show("銀行を選んでください");
                return;
            }
            // The bank number is also the value matched against cstminfo.koza.
            int koza = comboBox1.SelectedIndex + 1;
            ConfOpt.ginko b = ConfOpt.banks[koza];
            var recs = new List<string>();
            // The total is a long so that summing many int amounts cannot overflow.
            long total = 0;
            recs.Add(FdRecord.Header(b, dateTimePicker1.Value));
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.CommandText = "select c.cstmid,c.kana,c.k_num,d.nyukin_plan from cstminfo c, data d"
                + " where c.cstmid=d.cstmid and d.lastflag=1 and c.cstmid>0 and c.koza=? and d.nyukin_plan>0 order by c.cstmid";
            DbFunc.cmd.Parameters.AddWithValue("?", koza);
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            DbFunc.cmd.Parameters.Clear();
            while (DbFunc.reader.Read())
            {
                int plan = int.Parse(DbFunc.reader["nyukin_plan"].ToString());
                recs.Add(FdRecord.Data(b, DbFunc.reader["kana"].ToString(), DbFunc.reader["k_num"].ToString(),
                    plan, int.Parse(DbFunc.reader["cstmid"].ToString())));
                total += plan;
            }
            DbFunc.reader.Close();
            // The header is not counted, so only data records are counted.
            int count = recs.Count - 1;
            // With no data records, nothing is written and any existing file is left as it was.
            if (count == 0)
            {
                MessageBox.Show(b.bank_name + " の振替対象の顧客はいません");
                return;
            }
            recs.Add(FdRecord.Trailer(count, total));
            recs.Add(FdRecord.End());
            // When kaigyo is "1", each record, including the last, ends with CRLF; otherwise the
            // records run together.
            string sep = b.kaigyo == "1" ? "\r\n" : "";
            // Byte 0x1A is added after the final separator only when endoffile is "1".
            string text = string.Join(sep, recs) + sep + (b.endoffile == "1" ? "\x1A" : "");
            string path = ConfOpt.workdir + "/fd/" + b.fd_file;
            // WriteAllBytes replaces any earlier file at the same path.
            File.WriteAllBytes(path, FdRecord.sjis.GetBytes(text));
            lblResult.Text = string.Format("件数 {0} 件　合計 {1:N0} 円", count, total);
            MessageBox.Show(path + " を作成しました\n" + lblResult.Text);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
