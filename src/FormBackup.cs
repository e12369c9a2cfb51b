using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// バックアップ（この画面はまだ空です）
    /// </summary>
    public class FormBackup : Form
    {
        public FormBackup(string mode)
        {
            Text = "バックアップ";
        }
    }
}
