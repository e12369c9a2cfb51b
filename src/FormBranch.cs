/*
 * Shows a fixed-size window whose only control is a label joining id, headnum and name with
 * full-width spaces.
 */
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 地区。呼び出し元（FormAreaMenu.btnBranch_Click）はどのコントロールにもつながっていない。
    /// 渡された地区を表示するだけ。
    /// </summary>
    public class FormBranch : Form
    {
        public FormBranch(int id, string headnum, string name)
        {
            Text = "地区";
            ClientSize = new Size(300, 60);
            Controls.Add(new Label { AutoSize = true, Location = new Point(12, 20), Text = string.Format("{0}　{1}　{2}", id, headnum, name) });
        }
    }
}
