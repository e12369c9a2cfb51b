using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormCommentEach
    {
        private IContainer components = null;

        private Label    label1;
        private ComboBox comboBox1;
        private TextBox  textBox1;
        private Button   btnSave;
        private Button   btnClose;
        private ListBox  listBox1;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.label1    = new Label();
            this.comboBox1 = new ComboBox();
            this.textBox1  = new TextBox();
            this.btnSave   = new Button();
            this.btnClose  = new Button();
            this.listBox1  = new ListBox();
            this.SuspendLayout();

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 100, 20 );
            this.label1.Name     = "label1";
            this.label1.Text     = "顧客ごとにハンディに表示するコメント";

            // comboBox1
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point( 30, 60 );
            this.comboBox1.Name     = "comboBox1";
            this.comboBox1.Size     = new Size( 300, 24 );
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new EventHandler( this.comboBox1_SelectedIndexChanged );

            // textBox1
            this.textBox1.Location = new Point( 30, 100 );
            this.textBox1.Name     = "textBox1";
            this.textBox1.Size     = new Size( 400, 23 );
            this.textBox1.TabIndex = 1;

            // btnSave
            this.btnSave.AutoSize = true;
            this.btnSave.Location = new Point( 440, 97 );
            this.btnSave.Name     = "btnSave";
            this.btnSave.Size     = new Size( 90, 29 );
            this.btnSave.TabIndex = 2;
            this.btnSave.Text     = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click   += new EventHandler( this.btnSave_Click );

            // btnClose
            this.btnClose.AutoSize = true;
            this.btnClose.Location = new Point( 12, 12 );
            this.btnClose.Name     = "btnClose";
            this.btnClose.Size     = new Size( 69, 29 );
            this.btnClose.TabIndex = 4;
            this.btnClose.TabStop  = false;
            this.btnClose.Text     = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click   += new EventHandler( this.btnClose_Click );

            // listBox1
            this.listBox1.Location = new Point( 30, 145 );
            this.listBox1.Name     = "listBox1";
            this.listBox1.Size     = new Size( 500, 200 );
            this.listBox1.TabIndex = 3;

            // FormCommentEach
            this.AutoScaleDimensions = new SizeF( 9F, 16F );
            this.AutoScaleMode       = AutoScaleMode.Font;
            this.ClientSize          = new Size( 560, 370 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.comboBox1 );
            this.Controls.Add( this.textBox1 );
            this.Controls.Add( this.btnSave );
            this.Controls.Add( this.btnClose );
            this.Controls.Add( this.listBox1 );
            this.Font = new Font( "ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.Name = "FormCommentEach";
            this.Text = "個別のコメント作成";
            this.Load += new EventHandler( this.FormCommentEach_Load );
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
