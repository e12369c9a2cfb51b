using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// バージョン情報（この画面はまだ空です）
    /// </summary>
    public class AboutBox1 : Form
    {
        public AboutBox1()
        {
            Text = "バージョン情報";
        }
    }
}
