using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 検針順の設定（この画面はまだ空です）
    /// </summary>
    public class FormJun : Form
    {
        public FormJun()
        {
            Text = "検針順の設定";
        }
    }
}
