/*
 * Lets the user enter a license key. The constructor shows one line per entry of
 * LicenseCheck.nicsAddr in the ID box. OK appends the key to lkeyS and reruns
 * LicenseCheck.checkOk; if LicenseCheck.ok becomes true, it retitles every open MainForm and
 * closes.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// ライセンスキーの入力。このパソコンのID（LicenseCheck.nicsAddr）を表示し、
    /// 入力したキーを lkeyS に「suido,キー」の行で保存して、もう一度チェックする。
    /// </summary>
    public partial class FormLisence : Form
    {
        public FormLisence()
        {
            InitializeComponent();
            textBoxId.Lines = LicenseCheck.nicsAddr.ToArray();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The line is appended, so earlier lines in lkeyS are kept, and the key is written
            // before it is checked.
            File.AppendAllText("lkeyS", "suido," + textBoxKey.Text.Trim() + "\r\n");
            LicenseCheck.checkOk();
            if (LicenseCheck.ok)
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is MainForm) f.Text = "水道検針管理 正式版 ";
                }
                MessageBox.Show("正式版になりました。");
                Close();
            }
            else
            {
                MessageBox.Show("ライセンスキーが正しくありません。");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
