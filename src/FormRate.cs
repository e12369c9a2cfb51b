using System;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // 水道料金改定：料金種別（Mryokinsyubetu）一行とその段階料金（Tryokin）を登録・変更する
    //##########################################################################################

    public partial class FormRate : Form
    {
        private string mode;   // "sinki" 新規 / "henko" 変更
        private int    rank;

        public FormRate(string mode, int rank)
        {
            InitializeComponent();
            this.mode = mode;
            this.rank = rank;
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
            comboBoxRound10.SelectedIndex = 0;
            comboBoxRound2.SelectedIndex  = 0;
            if (mode != "henko") return;

            DbFunc.cmd.CommandText = "select * from Mryokinsyubetu where rank=?";
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", rank);
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            DbFunc.cmd.Parameters.Clear();
            DbFunc.reader.Read();
            textBoxName.Text              = DbFunc.reader["料金種別"].ToString();
            textBoxKihon.Text             = DbFunc.reader["基本料金"].ToString();
            comboBoxRound10.SelectedIndex = int.Parse(DbFunc.reader["十円単位"].ToString());
            comboBoxRound2.SelectedIndex  = int.Parse(DbFunc.reader["四捨五入"].ToString());
            dateTimePicker1.Value         = DateTime.Parse(DbFunc.reader["改定年月日"].ToString());
            textBoxRyosuiki.Text          = DbFunc.reader["量水器"].ToString();
            DbFunc.reader.Close();
            RateSub.loadSteps(dataGridView1, "Tryokin", rank);
        }

        // 「登録」ボタン：料金種別と段階料金を書き込み、料金表を読み直して閉じる
        private void btnSave_Click(object sender, EventArgs e)
        {
            double kihon;
            int    ryosuiki;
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
            if (!int.TryParse(textBoxRyosuiki.Text, out ryosuiki))
            {
                MessageBox.Show("量水器は数値を入力してください");
                textBoxRyosuiki.Focus();
                return;
            }
            var steps = RateSub.getSteps(dataGridView1);
            if (steps == null) return;

            // 新規は行を追加、変更はその rank の行を書き換える（値の順は同じ）
            DbFunc.cmd.CommandText = mode == "sinki"
                ? "insert into Mryokinsyubetu (料金種別,十円単位,四捨五入,基本料金,改定年月日,量水器,rank) values (?,?,?,?,?,?,?)"
                : "update Mryokinsyubetu set 料金種別=?,十円単位=?,四捨五入=?,基本料金=?,改定年月日=?,量水器=? where rank=?";
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", textBoxName.Text);
            DbFunc.cmd.Parameters.AddWithValue("?", comboBoxRound10.SelectedIndex);
            DbFunc.cmd.Parameters.AddWithValue("?", comboBoxRound2.SelectedIndex);
            DbFunc.cmd.Parameters.AddWithValue("?", kihon);
            DbFunc.cmd.Parameters.AddWithValue("?", dateTimePicker1.Value.Date);
            DbFunc.cmd.Parameters.AddWithValue("?", ryosuiki);
            DbFunc.cmd.Parameters.AddWithValue("?", rank);
            DbFunc.cmd.ExecuteNonQuery();
            DbFunc.cmd.Parameters.Clear();
            RateSub.saveSteps("Tryokin", rank, steps);

            CalcRate.confRate();
            Close();
        }
    }
}
