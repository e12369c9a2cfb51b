using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 個別のコメント作成（この画面はまだ空です）
    /// </summary>
    public class FormCommentEach : Form
    {
        public FormCommentEach()
        {
            Text = "個別のコメント作成";
        }
    }
}
