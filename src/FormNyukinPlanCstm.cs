/*
 * Edits each customer's nyukin_plan_month flag. Load reads customers with cstmid > 0 into dt and
 * adds one grid row per dt row, in the same order, ticking 翌月 when the flag is "1". Save compares
 * each grid tick with dt by index and updates only changed customers. It then stores the new value
 * in dt, so a second save skips them.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // 入金予定の個別設定: 顧客ごとの nyukin_plan_month（0: 今月分まで, 1: 翌月=前月残のみ）
    //##########################################################################################

    public partial class FormNyukinPlanCstm : Form
    {
        /// <summary>
        /// Customers as loaded from cstminfo; Save relies on row i here matching grid row i.
        /// </summary>
        private DataTable dt;

        public FormNyukinPlanCstm()
        {
            InitializeComponent();
        }

        private void FormNyukinPlanCstm_Load(object sender, EventArgs e)
        {
            DbFunc.createAdapter("select cstmid,name,nyukin_plan_month from cstminfo where cstmid>0 order by cstmid");
            dt = new DataTable();
            DbFunc.adpt.Fill(dt);
            foreach (DataRow r in dt.Rows)
            {
                dataGridView1.Rows.Add(String.Format(ConfOpt.cstmidFmt, r["cstmid"]), r["name"], r["nyukin_plan_month"].ToString() == "1");
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // EndEdit commits a checkbox still in edit, so a tick clicked just before saving is
            // read as its new value.
            dataGridView1.EndEdit();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int m = (bool)dataGridView1.Rows[i].Cells[2].Value ? 1 : 0;
                if (m.ToString() == dt.Rows[i]["nyukin_plan_month"].ToString()) continue;
                DbFunc.cmd.Parameters.Clear();
                DbFunc.cmd.CommandText = "update cstminfo set nyukin_plan_month=? where cstmid=?";
                DbFunc.cmd.Parameters.AddWithValue("?", m);
                DbFunc.cmd.Parameters.AddWithValue("?", dt.Rows[i]["cstmid"]);
                DbFunc.cmd.ExecuteNonQuery();
                DbFunc.cmd.Parameters.Clear();
                dt.Rows[i]["nyukin_plan_month"] = m;
            }
            MessageBox.Show("保存しました");
        }
    }
}
