/*
 * Reads a chosen CSV file line by line and registers each new customer through FormCstmReg. Blank
 * lines are passed over. Lines without a positive number or a name, and lines whose number
 * FormCstmReg.cstmExists reports, are collected with their line numbers; the rest are reordered
 * into the field array that FormCstmReg.insertCstm takes. After the loop ConfOpt.confNumCstm is
 * called once, and a message shows the count and the skipped lines.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // CSV ファイルより顧客を取り込む（1 行 1 顧客、顧客登録画面の項目順）
    //##########################################################################################

    public partial class FormImport : Form
    {
        public FormImport()
        {
            InitializeComponent();
        }

        // 「参照」ボタン
        private void btnRef_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "CSV ファイル (*.csv)|*.csv|すべてのファイル (*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK) textBox1.Text = dlg.FileName;
            dlg.Dispose();
        }

        // 「取込」ボタン
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (!File.Exists(textBox1.Text))
            {
                MessageBox.Show("CSV ファイルを選んでください");
                return;
            }
            int count = 0;
            string skipped = "";
            string[] lines = File.ReadAllLines(textBox1.Text, Encoding.Default);
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].Trim() == "") continue;
                string[] f = lines[i].Split(',');
                // Returns column k trimmed, or an empty string when the line is shorter, so a line
                // like "12,Name" still reads v(5) as "".
                Func<int, string> v = k => k < f.Length ? f[k].Trim() : "";
                int id;
                // A record needs a number above zero and a non-empty name, so "0,x", "abc,x" and
                // "5," are all skipped.
                if (!int.TryParse(v(0), out id) || id <= 0 || v(1) == "")
                {
                    // i + 1 counts from 1 and includes blank lines, so it matches the line number
                    // in the file.
                    skipped += (i + 1) + " 行目: 顧客番号か氏名がありません\n";
                    continue;
                }
                if (FormCstmReg.cstmExists(id))
                {
                    skipped += (i + 1) + " 行目: " + v(0) + " は登録済みです\n";
                    continue;
                }
                // 項目順: 番号,氏名,電話,〒,住所,番地,メモ,検針日,メーター番号,温泉メーター番号,共益費,排水施設,
                //         口座,口座名義,カナ,口座番号,料金種別,下水道,温泉,入金予定月,開始日,開始指針,開始温泉指針
                object[] fields = { v(1), v(2), v(6), v(3).Replace("-", ""), v(4), v(5), v(8), v(9), v(13), v(14), v(15),
                                    FormCstmReg.num(v(12)), FormCstmReg.num(v(7)), FormCstmReg.num(v(16)), FormCstmReg.num(v(17)),
                                    FormCstmReg.num(v(18)), FormCstmReg.num(v(19)), FormCstmReg.num(v(10)), FormCstmReg.num(v(11)), id };
                DateTime kdate;
                // An empty or unreadable start date falls back to today, and unreadable readings
                // stay 0 because TryParse sets them to 0 on failure.
                if (!DateTime.TryParse(v(20), out kdate)) kdate = DateTime.Today;
                double meter, meterOnsen;
                double.TryParse(v(21), out meter);
                double.TryParse(v(22), out meterOnsen);
                FormCstmReg.insertCstm(fields, kdate, meter, meterOnsen);
                count++;
            }
            ConfOpt.confNumCstm();
            MessageBox.Show(count + " 件取り込みました" + (skipped == "" ? "" : "\n\n取り込まなかった行\n" + skipped));
        }

        // 「閉じる」ボタン
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
