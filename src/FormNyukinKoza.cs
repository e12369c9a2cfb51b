using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 一括入金処理（振替客）（この画面はまだ空です）
    /// </summary>
    public class FormNyukinKoza : Form
    {
        public FormNyukinKoza()
        {
            Text = "一括入金処理（振替客）";
        }
    }
}
