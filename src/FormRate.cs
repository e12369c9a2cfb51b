using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 水道料金改定（この画面はまだ空です）
    /// </summary>
    public class FormRate : Form
    {
        public FormRate(string mode, int rank)
        {
            Text = "水道料金改定";
        }
    }
}
