using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 共通のコメント作成（この画面はまだ空です）
    /// </summary>
    public class FormCommentAll : Form
    {
        public FormCommentAll()
        {
            Text = "共通のコメント作成";
        }
    }
}
