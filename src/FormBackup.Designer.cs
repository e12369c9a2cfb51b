using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormBackup
    {
        private IContainer components = null;

        private Label label1;
        private ListBox listBox1;
        private Button btnRun;
        private Button btnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.listBox1 = new ListBox();
            this.btnRun = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(460, 40);
            this.label1.TabIndex = 0;
            //
            // listBox1
            //
            this.listBox1.Location = new Point(12, 58);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(460, 200);
            this.listBox1.TabIndex = 1;
            //
            // btnRun
            //
            this.btnRun.Location = new Point(226, 270);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new Size(120, 36);
            this.btnRun.TabIndex = 2;
            this.btnRun.Text = "バックアップ";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            //
            // btnClose
            //
            this.btnClose.Location = new Point(352, 270);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(120, 36);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // FormBackup
            //
            this.ClientSize = new Size(484, 318);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBackup";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "バックアップ";
            this.Load += new System.EventHandler(this.FormBackup_Load);
            this.ResumeLayout(false);
        }
    }
}
