using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 結果ファイルから一括入金処理（この画面はまだ空です）
    /// </summary>
    public class FormNyukinFromFile : Form
    {
        public FormNyukinFromFile()
        {
            Text = "結果ファイルから一括入金処理";
        }
    }
}
