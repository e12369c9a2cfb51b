using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormCstmListPrint
    {
        private IContainer components = null;

        private Label         label1;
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
            this.btnPrint       = new Button();
            this.buttonClose    = new Button();
            this.printDocument1 = new PrintDocument();
            this.SuspendLayout();

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 12, 20 );
            this.label1.Text     = "全顧客の番号、氏名、電話番号、住所、メーター番号、料金種別を印刷します。";

            // btnPrint
            this.btnPrint.Location = new Point( 12, 60 );
            this.btnPrint.Size     = new Size( 100, 30 );
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text     = "印　刷";
            this.btnPrint.Click   += new EventHandler( this.btnPrint_Click );

            // buttonClose
            this.buttonClose.Location = new Point( 122, 60 );
            this.buttonClose.Size     = new Size( 100, 30 );
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text     = "閉じる";
            this.buttonClose.Click   += new EventHandler( this.buttonClose_Click );

            // printDocument1
            this.printDocument1.BeginPrint += new PrintEventHandler( this.printDocument1_BeginPrint );
            this.printDocument1.PrintPage  += new PrintPageEventHandler( this.printDocument1_PrintPage );

            // FormCstmListPrint
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize    = new Size( 640, 110 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.btnPrint );
            this.Controls.Add( this.buttonClose );
            this.Name          = "FormCstmListPrint";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text          = "顧客リストの印刷";
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
