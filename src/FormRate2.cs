using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 下水道料金改定（この画面はまだ空です）
    /// </summary>
    public class FormRate2 : Form
    {
        public FormRate2(string mode, int rank)
        {
            Text = "下水道料金改定";
        }
    }
}
