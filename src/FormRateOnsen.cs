using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 温泉料金改定（この画面はまだ空です）
    /// </summary>
    public class FormRateOnsen : Form
    {
        public FormRateOnsen(string mode, int rank)
        {
            Text = "温泉料金改定";
        }
    }
}
