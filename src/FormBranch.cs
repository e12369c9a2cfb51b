using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 地区（この画面はまだ空です）
    /// </summary>
    public class FormBranch : Form
    {
        public FormBranch(int id, string headnum, string name)
        {
            Text = "地区";
        }
    }
}
