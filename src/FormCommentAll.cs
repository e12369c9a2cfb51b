/*
 * Loads the shared comment text into the text box when the form opens and writes it back on Save,
 * using the system default encoding both ways.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 共通のコメント作成。workdir/set/comment_all を、FormToHandyData が読むのと同じ Encoding.Default で読み書きする。
    /// </summary>
    public partial class FormCommentAll : Form
    {
        private string file = ConfOpt.workdir + "/set/comment_all";

        public FormCommentAll()
        {
            InitializeComponent();
        }

        private void FormCommentAll_Load(object sender, EventArgs e)
        {
            if (File.Exists(file)) {
                textBox1.Text = File.ReadAllText(file, Encoding.Default);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Overwrites the whole file; an empty box leaves an empty file in place.
            File.WriteAllText(file, textBox1.Text, Encoding.Default);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
