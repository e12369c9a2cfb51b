using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormCommentAll
    {
        private IContainer components = null;

        private Label   label1;
        private TextBox textBox1;
        private Button  btnSave;
        private Button  btnClose;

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
            this.label1   = new Label();
            this.textBox1 = new TextBox();
            this.btnSave  = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 100, 20 );
            this.label1.Name     = "label1";
            this.label1.Text     = "全顧客のハンディに表示するコメント";

            // textBox1
            this.textBox1.Location   = new Point( 30, 60 );
            this.textBox1.Multiline  = true;
            this.textBox1.Name       = "textBox1";
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.Size       = new Size( 500, 200 );
            this.textBox1.TabIndex   = 0;

            // btnSave
            this.btnSave.AutoSize = true;
            this.btnSave.Location = new Point( 430, 275 );
            this.btnSave.Name     = "btnSave";
            this.btnSave.Size     = new Size( 100, 29 );
            this.btnSave.TabIndex = 1;
            this.btnSave.Text     = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click   += new EventHandler( this.btnSave_Click );

            // btnClose
            this.btnClose.AutoSize = true;
            this.btnClose.Location = new Point( 12, 12 );
            this.btnClose.Name     = "btnClose";
            this.btnClose.Size     = new Size( 69, 29 );
            this.btnClose.TabIndex = 2;
            this.btnClose.TabStop  = false;
            this.btnClose.Text     = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click   += new EventHandler( this.btnClose_Click );

            // FormCommentAll
            this.AutoScaleDimensions = new SizeF( 9F, 16F );
            this.AutoScaleMode       = AutoScaleMode.Font;
            this.ClientSize          = new Size( 560, 320 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.textBox1 );
            this.Controls.Add( this.btnSave );
            this.Controls.Add( this.btnClose );
            this.Font = new Font( "ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.Name = "FormCommentAll";
            this.Text = "共通のコメント作成";
            this.Load += new EventHandler( this.FormCommentAll_Load );
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
