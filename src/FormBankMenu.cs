/*
 * Edits the Mginko bank table in a grid bound to a DataTable, filled through DbFunc's adapter.
 * Saving writes the changes back through that adapter and then calls ConfOpt.confBanks. Row 0 is
 * locked against edits. New rows get type-based defaults and the next id.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 銀行の登録。Mginkoの行を一覧で編集し、次の番号で銀行を追加して保存する。
    /// </summary>
    public partial class FormBankMenu : Form
    {
        DataTable dtbl;

        public FormBankMenu()
        {
            InitializeComponent();
        }

        private void FormBankMenu_Load(object sender, EventArgs e)
        {
            DbFunc.createAdapter("select id, 銀行名, 銀行番号, 銀行名半角カナ, 口座名, 口座名半角カナ, 口座番号, "
                + "事業主番号, 振替日, FDFile名, kouiki, nokouiki, kaigyo, endoffile from Mginko order by id");
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);
            dataGridView1.DataSource = dtbl;
            dataGridView1.Columns["id"].ReadOnly = true;
            // 0番は集金なので変更しない
            dataGridView1.Rows[0].ReadOnly = true;
            dataGridView1.AutoResizeColumns();
        }

        // 追加：idは行位置と同じ連番なので、次の番号は行数
        private void btnAdd_Click(object sender, EventArgs e)
        {
            DataRow r = dtbl.NewRow();
            foreach (DataColumn c in dtbl.Columns)
            {
                // Every column gets a non-null default by type: an empty string, today's date, or
                // 0 for anything else.
                r[c] = c.DataType == typeof(string) ? "" : c.DataType == typeof(DateTime) ? (object)DateTime.Today : 0;
            }
            // This relies on ids running 0 to n-1 in row order. For example, a table with 4 rows
            // gives the new row id 4.
            r["id"] = dtbl.Rows.Count;
            dtbl.Rows.Add(r);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell that is still being edited, so that Update includes it.
            dataGridView1.EndEdit();
            DbFunc.cmbldr(DbFunc.adpt);
            DbFunc.adpt.Update(dtbl);
            // confBanks runs after the write, so it sees the saved rows.
            ConfOpt.confBanks();
            MessageBox.Show("保存しました");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
