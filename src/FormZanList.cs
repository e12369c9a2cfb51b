using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 残高リスト一覧（この画面はまだ空です）
    /// </summary>
    public class FormZanList : Form
    {
        public FormZanList()
        {
            Text = "残高リスト一覧";
        }
    }
}
