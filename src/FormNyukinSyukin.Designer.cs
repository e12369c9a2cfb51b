using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormNyukinSyukin
    {
        private IContainer components = null;

        private Label          label1;
        private Label          label2;
        private DateTimePicker dateTimePicker1;
        private Button         btnExec;
        private Label          labelResult;
        private Button         buttonClose;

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
            this.label1          = new Label();
            this.label2          = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.btnExec         = new Button();
            this.labelResult     = new Label();
            this.buttonClose     = new Button();
            this.SuspendLayout();

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 40, 60 );
            this.label1.Name     = "label1";
            this.label1.Text     = "入金予定額のある集金客すべてに入金予定額を入金します";

            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point( 40, 110 );
            this.label2.Name     = "label2";
            this.label2.Text     = "集金日";

            // dateTimePicker1
            this.dateTimePicker1.Format   = DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new Point( 130, 106 );
            this.dateTimePicker1.Name     = "dateTimePicker1";
            this.dateTimePicker1.Size     = new Size( 160, 23 );
            this.dateTimePicker1.TabIndex = 0;

            // btnExec
            this.btnExec.AutoSize = true;
            this.btnExec.Location = new Point( 320, 103 );
            this.btnExec.Name     = "btnExec";
            this.btnExec.Size     = new Size( 120, 29 );
            this.btnExec.TabIndex = 1;
            this.btnExec.Text     = "実\u3000行";
            this.btnExec.UseVisualStyleBackColor = true;
            this.btnExec.Click   += new System.EventHandler( this.btnExec_Click );

            // labelResult
            this.labelResult.AutoSize = true;
            this.labelResult.Location = new Point( 40, 160 );
            this.labelResult.Name     = "labelResult";

            // buttonClose
            this.buttonClose.AutoSize = true;
            this.buttonClose.Location = new Point( 12, 12 );
            this.buttonClose.Name     = "buttonClose";
            this.buttonClose.Size     = new Size( 69, 29 );
            this.buttonClose.TabStop  = false;
            this.buttonClose.Text     = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click   += new System.EventHandler( this.buttonClose_Click );

            // FormNyukinSyukin
            this.AutoScaleDimensions = new SizeF( 9F, 16F );
            this.AutoScaleMode       = AutoScaleMode.Font;
            this.ClientSize          = new Size( 560, 210 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.dateTimePicker1 );
            this.Controls.Add( this.btnExec );
            this.Controls.Add( this.labelResult );
            this.Controls.Add( this.buttonClose );
            this.Font = new Font( "ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.Name = "FormNyukinSyukin";
            this.Text = "一括入金処理（集金客）";
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
