using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// ライセンスキーの入力（この画面はまだ空です）
    /// </summary>
    public class FormLisence : Form
    {
        public FormLisence()
        {
            Text = "ライセンスキーの入力";
        }
    }
}
