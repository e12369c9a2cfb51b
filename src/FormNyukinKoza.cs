/*
 * Posts the planned payment of every eligible customer in one run. Exec passes the koza flag and
 * the picked date to nyukinAll. It selects latest rows with nyukin_plan > 0 for customers with
 * cstmid > 0 and heisen = 0, and with koza > 0, or koza = 0 when the flag is false. Each row is
 * fed through FormNyukinEach.nyukin, and the count and total are shown in labelResult. The
 * protected constructor lets a derived form reuse this with its own flag and labels.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // 一括入金処理（振替客）: 入金予定額のある振替客すべてに、入金予定額を指定日の振替として記録する
    // （集金客は FormNyukinSyukin）
    //##########################################################################################

    public partial class FormNyukinKoza : Form
    {
        private bool koza = true;   // 振替客なら true、集金客なら false

        public FormNyukinKoza()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the public constructor first, so the controls exist before their texts are
        /// set.
        /// </summary>
        protected FormNyukinKoza(bool koza, string title, string target, string dateName) : this()
        {
            this.koza = koza;
            this.Text = title;
            label1.Text = "入金予定額のある" + target + "すべてに入金予定額を入金します";
            label2.Text = dateName;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnExec_Click(object sender, EventArgs e)
        {
            labelResult.Text = nyukinAll(koza, dateTimePicker1.Value);
        }

        /// <summary>
        /// 振替客（koza>0）または集金客（koza=0）で最新行の nyukin_plan が 0 より大きい顧客に、
        /// nyukin_plan を date の入金として個別入金処理（FormNyukinEach）の手順で記録する。
        /// </summary>
        private static string nyukinAll(bool koza, DateTime date)
        {
            DbFunc.createAdapter("select d.cstmid,d.nyukin_plan from data d, cstminfo c "
                + " where d.lastflag=1 and d.nyukin_plan>0 and c.cstmid=d.cstmid and c.cstmid>0 and c.heisen=0 and c.koza"
                + (koza ? ">0" : "=0") + " order by d.cstmid");
            DataTable dt = new DataTable();
            DbFunc.adpt.Fill(dt);
            // With no rows a message is shown, and the empty return value clears labelResult.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("入金予定のある顧客がありません");
                return "";
            }
            int total = 0;
            using (FormNyukinEach f = new FormNyukinEach())
            {
                foreach (DataRow r in dt.Rows)
                {
                    f.nyukin(String.Format(ConfOpt.cstmidFmt, r["cstmid"]), koza, date.ToShortDateString(), int.Parse(r["nyukin_plan"].ToString()));
                    // Each planned amount is added whether or not nyukin returns true; for
                    // example, plans of 3000 and 4500 report "2 件 合計 7,500 円".
                    total += int.Parse(r["nyukin_plan"].ToString());
                }
            }
            return String.Format("{0} 件　合計 {1:N0} 円を入金しました", dt.Rows.Count, total);
        }
    }
}
