/*
 * Edits the application's option settings, which are held in the first row of the Moptions table.
 * On load, the form fills a DataTable from that table and copies each column into its matching
 * text box or combo box. On save, it trims and checks the inputs, writes them back into the same
 * row and pushes the row through DbFunc.adpt. The table is kept in a static field between the two
 * handlers, so Save depends on Load having filled it first.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormOptions : Form
    {
        /// <summary>
        /// Filled in FormOptions_Load and written back in btnSave_Click. Only Rows[0] is ever used.
        /// </summary>
        static DataTable dtbl;

        public FormOptions()
        {
            InitializeComponent();
        }

        private void FormOptions_Load(object sender, EventArgs e)
        {
            // Saving later calls Update on DbFunc.adpt, the same adapter that this query sets up.
            DbFunc.createAdapter("select * from Moptions");
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);

            // Each field is read from the first row, so Moptions must contain at least one row or
            // this indexing throws.
            bu_driveTextBox.Text = dtbl.Rows[0]["bu_drive"].ToString();
            zdriveTextBox.Text = dtbl.Rows[0]["zdrive"].ToString();
            // F2 keeps exactly two decimals: a stored 1.1 is shown as "1.10", and 1.08 stays
            // "1.08".
            taxTextBox.Text = String.Format("{0:F2}", dtbl.Rows[0]["tax"]);
            bill_trns_omitComboBox.Text = dtbl.Rows[0]["bill_trns_omit"].ToString();
            jpostTextBox.Text = dtbl.Rows[0]["jpost"].ToString();
            print_pointComboBox.Text = dtbl.Rows[0]["print_point"].ToString();
            calc_pointComboBox.Text = dtbl.Rows[0]["calc_point"].ToString();
            per_pointTextBox.Text = dtbl.Rows[0]["per_point"].ToString();
            nyukin_plan_monthComboBox.Text = dtbl.Rows[0]["nyukin_plan_month"].ToString();
            yobi_zan_of_ipponTextBox.Text = dtbl.Rows[0]["yobi_zan_of_ippon"].ToString();
            plan_daysTextBox.Text = dtbl.Rows[0]["plan_days"].ToString();
            nengo_kanzanTextBox.Text = dtbl.Rows[0]["nengo_kanzan"].ToString();
            pre_syohi_prnComboBox.Text = dtbl.Rows[0]["pre_syohi_prn"].ToString();
            print_GesuiComboBox.Text = dtbl.Rows[0]["print_other"].ToString();
            cstm_ketaComboBox.Text = dtbl.Rows[0]["cstm_keta"].ToString();
            holdDataYearComboBox.Text = dtbl.Rows[0]["holdDataYear"].ToString();
            holdHisYearComboBox.Text = dtbl.Rows[0]["holdHisYear"].ToString();
            // The inquiry setting is taken from ConfOpt rather than from the table row. Any
            // nonzero value selects item 1.
            if( ConfOpt.syokai == 0 )
                syokai_comboBox.SelectedIndex = 0;
            else
                syokai_comboBox.SelectedIndex = 1; 
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool Yes = true;

            // bu_driveTextBox is not trimmed here, and it is not checked for emptiness below.
            this.zdriveTextBox.Text = this.zdriveTextBox.Text.Trim();
            this.jpostTextBox.Text = this.jpostTextBox.Text.Trim();
            this.yobi_zan_of_ipponTextBox.Text = this.yobi_zan_of_ipponTextBox.Text.Trim();
            this.plan_daysTextBox.Text = this.plan_daysTextBox.Text.Trim();
            this.nengo_kanzanTextBox.Text = this.nengo_kanzanTextBox.Text.Trim();
            this.taxTextBox.Text = this.taxTextBox.Text.Trim();
            this.per_pointTextBox.Text = this.per_pointTextBox.Text.Trim();

            // All seven boxes are checked before the single message is shown, so one empty box is
            // enough to stop the save.
            if (zdriveTextBox.Text == "") Yes = false;
            if (jpostTextBox.Text == "") Yes = false;
            if (yobi_zan_of_ipponTextBox.Text == "") Yes = false;
            if (plan_daysTextBox.Text == "") Yes = false;
            if (nengo_kanzanTextBox.Text == "") Yes = false;
            if (per_pointTextBox.Text == "") Yes = false;
            if (taxTextBox.Text == "") Yes = false;
            if (Yes == false)
            {
                MessageBox.Show("未入力の項目があります");
                return;
            }

            Yes = true;
            // These four fields must be whole numbers, so "12.5" fails for plan_days. The other
            // two accept decimals, such as "1.08" for tax.
            if (Int32.TryParse(jpostTextBox.Text, out _) == false) Yes = false;
            if (Int32.TryParse(plan_daysTextBox.Text, out _) == false) Yes = false;
            if (Int32.TryParse(nengo_kanzanTextBox.Text, out _) == false) Yes = false;
            if (Int32.TryParse(per_pointTextBox.Text, out _) == false) Yes = false;
            if (Double.TryParse(yobi_zan_of_ipponTextBox.Text, out _) == false) Yes = false;
            if (Double.TryParse(taxTextBox.Text, out _) == false) Yes = false;
            if (Yes == false)
            {
                MessageBox.Show("数値に入力ミスがあります");
                return;
            }

            // Only the exact text "0" is replaced. The substitute is the large amount that the
            // per_point label describes.
            if( per_pointTextBox.Text == "0" )
            {
              per_pointTextBox.Text = "1000000";
            }

            // This loop looks only at the form's direct controls, and it includes the hidden combo
            // boxes. Any combo box left blank therefore blocks the save, even one the user cannot
            // see.
            foreach (Control f in this.Controls)
            {
                if (f is ComboBox && f.Text == "")
                {
                    MessageBox.Show("未選択の項目があります");
                    return;
                }
            }
            dtbl.Rows[0]["bu_drive"] = this.bu_driveTextBox.Text;
            dtbl.Rows[0]["zdrive"] = this.zdriveTextBox.Text;
            dtbl.Rows[0]["tax"] = this.taxTextBox.Text;
            dtbl.Rows[0]["bill_trns_omit"] = bill_trns_omitComboBox.Text;
            dtbl.Rows[0]["jpost"] = jpostTextBox.Text;
            dtbl.Rows[0]["print_point"] = print_pointComboBox.Text;
            dtbl.Rows[0]["calc_point"] = calc_pointComboBox.Text;
            dtbl.Rows[0]["per_point"] = per_pointTextBox.Text;
            dtbl.Rows[0]["nyukin_plan_month"] = nyukin_plan_monthComboBox.Text;
            dtbl.Rows[0]["yobi_zan_of_ippon"] = yobi_zan_of_ipponTextBox.Text;
            dtbl.Rows[0]["plan_days"] = plan_daysTextBox.Text;
            dtbl.Rows[0]["nengo_kanzan"] = nengo_kanzanTextBox.Text;
            dtbl.Rows[0]["pre_syohi_prn"] = pre_syohi_prnComboBox.Text;
            dtbl.Rows[0]["print_other"] = print_GesuiComboBox.Text;
            dtbl.Rows[0]["cstm_keta"] = cstm_ketaComboBox.Text;
            dtbl.Rows[0]["holdDataYear"] = holdDataYearComboBox.Text;
            dtbl.Rows[0]["holdHisYear"] = holdHisYearComboBox.Text;
            // Stored as the index, 0 or 1, rather than as the item text.
            dtbl.Rows[0]["syokai"] = syokai_comboBox.SelectedIndex;
            // Called on the adapter before Update, which then writes the changed row to the
            // database.
            DbFunc.cmbldr(DbFunc.adpt);
            DbFunc.adpt.Update(dtbl);
            // This is reached only if Update did not throw, so the options are reloaded after the
            // row has been written.
            ConfOpt.setOptions();
            MessageBox.Show("保存しました");
        }
    }
}
