using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormAtena
    {
        private IContainer components = null;

        private Label         label1;
        private TextBox       textBox1;
        private Label         label2;
        private TextBox       textBox2;
        private Button        btnPrint;
        private Button        buttonClose;
        private PrintDocument printDocument1;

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
            this.textBox1       = new TextBox();
            this.label2         = new Label();
            this.textBox2       = new TextBox();
            this.btnPrint       = new Button();
            this.buttonClose    = new Button();
            this.printDocument1 = new PrintDocument();
            this.SuspendLayout();

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 12, 23 );
            this.label1.Text     = "顧客の範囲";

            // textBox1
            this.textBox1.Location = new Point( 130, 20 );
            this.textBox1.Size     = new Size( 90, 23 );
            this.textBox1.TabIndex = 0;
            this.textBox1.KeyDown += new KeyEventHandler( this.textBox1_KeyDown );

            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point( 228, 23 );
            this.label2.Text     = "-";

            // textBox2
            this.textBox2.Location = new Point( 250, 20 );
            this.textBox2.Size     = new Size( 90, 23 );
            this.textBox2.TabIndex = 1;
            this.textBox2.KeyDown += new KeyEventHandler( this.textBox1_KeyDown );

            // btnPrint
            this.btnPrint.Location = new Point( 12, 65 );
            this.btnPrint.Size     = new Size( 100, 30 );
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text     = "印　刷";
            this.btnPrint.Click   += new EventHandler( this.btnPrint_Click );

            // buttonClose
            this.buttonClose.Location = new Point( 122, 65 );
            this.buttonClose.Size     = new Size( 100, 30 );
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text     = "閉じる";
            this.buttonClose.Click   += new EventHandler( this.buttonClose_Click );

            // printDocument1
            this.printDocument1.BeginPrint += new PrintEventHandler( this.printDocument1_BeginPrint );
            this.printDocument1.PrintPage  += new PrintPageEventHandler( this.printDocument1_PrintPage );

            // FormAtena
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize    = new Size( 380, 115 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.textBox1 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.textBox2 );
            this.Controls.Add( this.btnPrint );
            this.Controls.Add( this.buttonClose );
            this.Name          = "FormAtena";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text          = "宛名シールの印刷";
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
