using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 口座振替データ作成（この画面はまだ空です）
    /// </summary>
    public class FormTrns : Form
    {
        public FormTrns()
        {
            Text = "口座振替データ作成";
        }
    }
}
