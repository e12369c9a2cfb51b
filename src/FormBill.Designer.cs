using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormBill
    {
        private IContainer components = null;

        private Label       label1;
        private RadioButton rbSeikyu;
        private RadioButton rbRyosyu;
        private Label       label2;
        private TextBox     textBox1;
        private Label       label9;
        private TextBox     textBox2;
        private Button      btnPrint;
        private Button      buttonClose;
        private System.Drawing.Printing.PrintDocument printDocument1;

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
            this.label1         = new Label();
            this.rbSeikyu       = new RadioButton();
            this.rbRyosyu       = new RadioButton();
            this.label2         = new Label();
            this.textBox1       = new TextBox();
            this.label9         = new Label();
            this.textBox2       = new TextBox();
            this.btnPrint       = new Button();
            this.buttonClose    = new Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.SuspendLayout();

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 200, 25 );
            this.label1.Name     = "label1";
            this.label1.Text     = "請求書・領収書の作成";

            // rbSeikyu
            this.rbSeikyu.AutoSize = true;
            this.rbSeikyu.Checked  = true;
            this.rbSeikyu.Location = new Point( 150, 70 );
            this.rbSeikyu.Name     = "rbSeikyu";
            this.rbSeikyu.TabIndex = 0;
            this.rbSeikyu.Text     = "請求書";

            // rbRyosyu
            this.rbRyosyu.AutoSize = true;
            this.rbRyosyu.Location = new Point( 300, 70 );
            this.rbRyosyu.Name     = "rbRyosyu";
            this.rbRyosyu.TabIndex = 1;
            this.rbRyosyu.Text     = "領収書";

            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point( 40, 120 );
            this.label2.Name     = "label2";
            this.label2.Text     = "顧客の範囲";

            // textBox1
            this.textBox1.ImeMode  = ImeMode.Disable;
            this.textBox1.Location = new Point( 150, 117 );
            this.textBox1.Name     = "textBox1";
            this.textBox1.Size     = new Size( 122, 23 );
            this.textBox1.TabIndex = 2;
            this.textBox1.KeyDown  += new KeyEventHandler( this.textBox1_KeyDown );
            this.textBox1.KeyPress += new KeyPressEventHandler( this.textBox1_KeyPress );

            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new Point( 282, 120 );
            this.label9.Name     = "label9";
            this.label9.Text     = "-";

            // textBox2
            this.textBox2.ImeMode  = ImeMode.Disable;
            this.textBox2.Location = new Point( 305, 117 );
            this.textBox2.Name     = "textBox2";
            this.textBox2.Size     = new Size( 122, 23 );
            this.textBox2.TabIndex = 3;
            this.textBox2.KeyDown  += new KeyEventHandler( this.textBox1_KeyDown );
            this.textBox2.KeyPress += new KeyPressEventHandler( this.textBox1_KeyPress );

            // btnPrint
            this.btnPrint.AutoSize = true;
            this.btnPrint.Location = new Point( 200, 170 );
            this.btnPrint.Name     = "btnPrint";
            this.btnPrint.Size     = new Size( 157, 29 );
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text     = "作\u3000成";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click   += new System.EventHandler( this.btnPrint_Click );

            // buttonClose
            this.buttonClose.AutoSize = true;
            this.buttonClose.Location = new Point( 12, 12 );
            this.buttonClose.Name     = "buttonClose";
            this.buttonClose.Size     = new Size( 69, 29 );
            this.buttonClose.TabStop  = false;
            this.buttonClose.Text     = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click   += new System.EventHandler( this.buttonClose_Click );

            // printDocument1
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler( this.printDocument1_PrintPage );

            // FormBill
            this.AutoScaleDimensions = new SizeF( 9F, 16F );
            this.AutoScaleMode       = AutoScaleMode.Font;
            this.ClientSize          = new Size( 560, 240 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.rbSeikyu );
            this.Controls.Add( this.rbRyosyu );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.textBox1 );
            this.Controls.Add( this.label9 );
            this.Controls.Add( this.textBox2 );
            this.Controls.Add( this.btnPrint );
            this.Controls.Add( this.buttonClose );
            this.Font = new Font( "ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.Name = "FormBill";
            this.Text = "請求・領収の作成";
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
