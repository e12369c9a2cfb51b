using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 一括入金処理（集金客）（この画面はまだ空です）
    /// </summary>
    public class FormNyukinSyukin : Form
    {
        public FormNyukinSyukin()
        {
            Text = "一括入金処理（集金客）";
        }
    }
}
