/*
 * Edits one rate category row and its tiered steps, with the table suffix and the optional meter
 * and tyosei_each columns chosen by the constructor so that subclasses share this screen. Load
 * fills the controls from the stored row only in edit mode. Save checks the input and writes the
 * row through the shared DbFunc command, then writes the steps. It then calls the reload callback
 * and closes.
 */
using System;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // 水道料金改定：料金種別（Mryokinsyubetu）一行とその段階料金（Tryokin）を登録・変更する
    // 下水道（FormRate2）・温泉（FormRateOnsen）も同じ画面で、テーブル名の末尾と列が違う
    //##########################################################################################

    public partial class FormRate : Form
    {
        /// <summary>
        /// Only "henko" makes Load read the stored row; in Save, "sinki" inserts and any other
        /// value updates.
        /// </summary>
        private string mode;      // "sinki" 新規 / "henko" 変更
        /// <summary>
        /// Key of the category row and of its steps in the step table; it is also the last query
        /// parameter in both insert and update.
        /// </summary>
        private int    rank;
        private string tbl;       // テーブル名の末尾（"", "2", "Onsen"）
        private bool   ryosuiki;  // 量水器の列がある
        private bool   tyosei;    // tyosei_each の列を編集する
        private Action confRate;  // 料金表の読み直し

        /// <summary>
        /// Water settings: no table suffix, the meter column is shown, and tyosei_each is not used.
        /// </summary>
        public FormRate(string mode, int rank) : this(mode, rank, "", true, false, "水道料金改定", CalcRate.confRate)
        {
        }

        protected FormRate(string mode, int rank, string tbl, bool ryosuiki, bool tyosei, string title, Action confRate)
        {
            InitializeComponent();
            this.mode = mode;
            this.rank = rank;
            this.tbl = tbl;
            this.ryosuiki = ryosuiki;
            this.tyosei = tyosei;
            this.confRate = confRate;
            this.Text = title;
            // When the table has no meter column, the label and the box are hidden together.
            label6.Visible = textBoxRyosuiki.Visible = ryosuiki;
            checkBoxTyosei.Visible = tyosei;
        }

        // 「閉じる」ボタン
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        // ロード時：変更のときは登録済みの値を表示
        private void FormRate_Load(object sender, EventArgs e)
        {
            labelRank.Text = "No. " + rank;
            // Index 0 gives a new entry a valid choice; in edit mode the stored values below
            // replace it.
            comboBoxRound10.SelectedIndex = 0;
            comboBoxRound2.SelectedIndex  = 0;
            if (mode != "henko") return;

            // The table name is built from tbl, so tbl must be one of the fixed suffixes; rank
            // goes in as a parameter.
            DbFunc.cmd.CommandText = "select * from Mryokinsyubetu" + tbl + " where rank=?";
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", rank);
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            DbFunc.cmd.Parameters.Clear();
            DbFunc.reader.Read();
            textBoxName.Text              = DbFunc.reader["料金種別"].ToString();
            textBoxKihon.Text             = DbFunc.reader["基本料金"].ToString();
            // The stored integers are used directly as combo indices, so they must lie within each
            // combo's item range.
            comboBoxRound10.SelectedIndex = int.Parse(DbFunc.reader["十円単位"].ToString());
            comboBoxRound2.SelectedIndex  = int.Parse(DbFunc.reader["四捨五入"].ToString());
            dateTimePicker1.Value         = DateTime.Parse(DbFunc.reader["改定年月日"].ToString());
            if (ryosuiki) textBoxRyosuiki.Text = DbFunc.reader["量水器"].ToString();
            // The flag is stored as 1 or 0, and only "1" checks the box.
            if (tyosei) checkBoxTyosei.Checked = DbFunc.reader["tyosei_each"].ToString() == "1";
            DbFunc.reader.Close();
            RateSub.loadSteps(dataGridView1, "Tryokin" + tbl, rank);
        }

        // 「登録」ボタン：料金種別と段階料金を書き込み、料金表を読み直して閉じる
        private void btnSave_Click(object sender, EventArgs e)
        {
            double kihon;
            int    ryosuikiVal = 0;
            if (textBoxName.Text == "")
            {
                MessageBox.Show("料金種別を入力してください");
                textBoxName.Focus();
                return;
            }
            if (!double.TryParse(textBoxKihon.Text, out kihon))
            {
                MessageBox.Show("基本料金は数値を入力してください");
                textBoxKihon.Focus();
                return;
            }
            // The && skips parsing when there is no meter column, so ryosuikiVal stays 0 and is
            // never sent.
            if (ryosuiki && !int.TryParse(textBoxRyosuiki.Text, out ryosuikiVal))
            {
                MessageBox.Show("量水器は数値を入力してください");
                textBoxRyosuiki.Focus();
                return;
            }
            var steps = RateSub.getSteps(dataGridView1);
            // A null step list stops the save before anything is written.
            if (steps == null) return;

            // 新規は行を追加、変更はその rank の行を書き換える（値の順は同じ）
            string cols = "料金種別,十円単位,四捨五入,基本料金,改定年月日" + (ryosuiki ? ",量水器" : "") + (tyosei ? ",tyosei_each" : "");
            // Parameters are positional, so the values below must follow cols in order, with rank
            // last. For example, with the meter column and no tyosei, insert gets seven "?" marks.
            // Update becomes "料金種別=?,...,量水器=? where rank=?".
            DbFunc.cmd.CommandText = mode == "sinki"
                ? "insert into Mryokinsyubetu" + tbl + " (" + cols + ",rank) values (" + String.Join(",", Array.ConvertAll((cols + ",rank").Split(','), c => "?")) + ")"
                : "update Mryokinsyubetu" + tbl + " set " + cols.Replace(",", "=?,") + "=? where rank=?";
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", textBoxName.Text);
            DbFunc.cmd.Parameters.AddWithValue("?", comboBoxRound10.SelectedIndex);
            DbFunc.cmd.Parameters.AddWithValue("?", comboBoxRound2.SelectedIndex);
            DbFunc.cmd.Parameters.AddWithValue("?", kihon);
            // Only the date part is stored; the time of day is dropped.
            DbFunc.cmd.Parameters.AddWithValue("?", dateTimePicker1.Value.Date);
            if (ryosuiki) DbFunc.cmd.Parameters.AddWithValue("?", ryosuikiVal);
            if (tyosei) DbFunc.cmd.Parameters.AddWithValue("?", checkBoxTyosei.Checked ? 1 : 0);
            DbFunc.cmd.Parameters.AddWithValue("?", rank);
            DbFunc.cmd.ExecuteNonQuery();
            DbFunc.cmd.Parameters.Clear();
            // Steps are written after the category row, under the same rank.
            RateSub.saveSteps("Tryokin" + tbl, rank, steps);

            // The rate table is reloaded before closing, so later calculations use the new values.
            confRate();
            Close();
        }
    }
}
