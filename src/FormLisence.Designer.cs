using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormLisence
    {
        private IContainer components = null;

        private Label label1;
        private TextBox textBoxId;
        private Label label2;
        private TextBox textBoxKey;
        private Button btnOk;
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
            this.textBoxId = new TextBox();
            this.label2 = new Label();
            this.textBoxKey = new TextBox();
            this.btnOk = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(460, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "このパソコンのID（ライセンスキーの発行に使います）";
            //
            // textBoxId
            //
            this.textBoxId.Location = new Point(12, 36);
            this.textBoxId.Multiline = true;
            this.textBoxId.Name = "textBoxId";
            this.textBoxId.ReadOnly = true;
            this.textBoxId.ScrollBars = ScrollBars.Vertical;
            this.textBoxId.Size = new Size(460, 80);
            this.textBoxId.TabIndex = 1;
            //
            // label2
            //
            this.label2.Location = new Point(12, 128);
            this.label2.Name = "label2";
            this.label2.Size = new Size(460, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "ライセンスキー";
            //
            // textBoxKey
            //
            this.textBoxKey.ImeMode = ImeMode.Disable;
            this.textBoxKey.Location = new Point(12, 152);
            this.textBoxKey.Name = "textBoxKey";
            this.textBoxKey.Size = new Size(460, 23);
            this.textBoxKey.TabIndex = 3;
            //
            // btnOk
            //
            this.btnOk.Location = new Point(226, 190);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(120, 36);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "登録";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            //
            // btnClose
            //
            this.btnClose.Location = new Point(352, 190);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(120, 36);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // FormLisence
            //
            this.ClientSize = new Size(484, 238);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxId);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxKey);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLisence";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ライセンスキーの入力";
            this.ResumeLayout(false);
        }
    }
}
