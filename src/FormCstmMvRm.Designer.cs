using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormCstmMvRm
    {
        private IContainer components = null;

        private Label    label1;
        private ComboBox cBxCstm;
        private Label    label2;
        private TextBox  tBxTo;
        private Button   btnMove;
        private Button   btnDel;
        private Label    label3;
        private ComboBox cBxRestore;
        private Label    label4;
        private TextBox  tBxRestoreTo;
        private Button   btnRestore;
        private Button   buttonClose;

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
            this.label1       = new Label();
            this.cBxCstm      = new ComboBox();
            this.label2       = new Label();
            this.tBxTo        = new TextBox();
            this.btnMove      = new Button();
            this.btnDel       = new Button();
            this.label3       = new Label();
            this.cBxRestore   = new ComboBox();
            this.label4       = new Label();
            this.tBxRestoreTo = new TextBox();
            this.btnRestore   = new Button();
            this.buttonClose  = new Button();
            this.SuspendLayout();

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 12, 20 );
            this.label1.Text     = "顧客";

            // cBxCstm
            this.cBxCstm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBxCstm.Location      = new Point( 150, 17 );
            this.cBxCstm.Size          = new Size( 300, 23 );
            this.cBxCstm.TabIndex      = 0;

            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point( 12, 55 );
            this.label2.Text     = "新しい番号";

            // tBxTo
            this.tBxTo.Location = new Point( 150, 52 );
            this.tBxTo.Size     = new Size( 100, 23 );
            this.tBxTo.TabIndex = 1;

            // btnMove
            this.btnMove.Location = new Point( 260, 50 );
            this.btnMove.Size     = new Size( 100, 28 );
            this.btnMove.TabIndex = 2;
            this.btnMove.Text     = "番号変更";
            this.btnMove.Click   += new EventHandler( this.btnMove_Click );

            // btnDel
            this.btnDel.Location = new Point( 370, 50 );
            this.btnDel.Size     = new Size( 80, 28 );
            this.btnDel.TabIndex = 3;
            this.btnDel.Text     = "削　除";
            this.btnDel.Click   += new EventHandler( this.btnDel_Click );

            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point( 12, 120 );
            this.label3.Text     = "削除した顧客";

            // cBxRestore
            this.cBxRestore.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBxRestore.Location      = new Point( 150, 117 );
            this.cBxRestore.Size          = new Size( 300, 23 );
            this.cBxRestore.TabIndex      = 4;

            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point( 12, 155 );
            this.label4.Text     = "復旧する番号";

            // tBxRestoreTo
            this.tBxRestoreTo.Location = new Point( 150, 152 );
            this.tBxRestoreTo.Size     = new Size( 100, 23 );
            this.tBxRestoreTo.TabIndex = 5;

            // btnRestore
            this.btnRestore.Location = new Point( 260, 150 );
            this.btnRestore.Size     = new Size( 100, 28 );
            this.btnRestore.TabIndex = 6;
            this.btnRestore.Text     = "復　旧";
            this.btnRestore.Click   += new EventHandler( this.btnRestore_Click );

            // buttonClose
            this.buttonClose.Location = new Point( 370, 200 );
            this.buttonClose.Size     = new Size( 80, 28 );
            this.buttonClose.TabIndex = 7;
            this.buttonClose.Text     = "閉じる";
            this.buttonClose.Click   += new EventHandler( this.buttonClose_Click );

            // FormCstmMvRm
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize    = new Size( 480, 245 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.cBxCstm );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.tBxTo );
            this.Controls.Add( this.btnMove );
            this.Controls.Add( this.btnDel );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.cBxRestore );
            this.Controls.Add( this.label4 );
            this.Controls.Add( this.tBxRestoreTo );
            this.Controls.Add( this.btnRestore );
            this.Controls.Add( this.buttonClose );
            this.Name          = "FormCstmMvRm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text          = "顧客番号の変更、削除";
            this.Load         += new EventHandler( this.FormCstmMvRm_Load );
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
