using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormAddressMenu
    {
        private IContainer components = null;

        private Label        label1;
        private TextBox      textBoxCity;
        private Button       btnDisp;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private Button       btnNew;
        private Button       btnMod;
        private Button       buttonClose;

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
            this.label1        = new Label();
            this.textBoxCity   = new TextBox();
            this.btnDisp       = new Button();
            this.dataGridView1 = new DataGridView();
            this.Column1       = new DataGridViewTextBoxColumn();
            this.Column2       = new DataGridViewTextBoxColumn();
            this.btnNew        = new Button();
            this.btnMod        = new Button();
            this.buttonClose   = new Button();
            ( (ISupportInitialize)this.dataGridView1 ).BeginInit();
            this.SuspendLayout();

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 12, 15 );
            this.label1.Text     = "市の番号";

            // textBoxCity
            this.textBoxCity.Location = new Point( 110, 12 );
            this.textBoxCity.Size     = new Size( 60, 23 );
            this.textBoxCity.TabIndex = 0;
            this.textBoxCity.Text     = "0";

            // btnDisp
            this.btnDisp.Location = new Point( 180, 10 );
            this.btnDisp.Size     = new Size( 80, 28 );
            this.btnDisp.TabIndex = 1;
            this.btnDisp.Text     = "表　示";
            this.btnDisp.Click   += new EventHandler( this.btnDisp_Click );

            // dataGridView1
            this.dataGridView1.Columns.AddRange( new DataGridViewColumn[] { this.Column1, this.Column2 } );
            this.dataGridView1.Location = new Point( 12, 50 );
            this.dataGridView1.Size     = new Size( 460, 380 );
            this.dataGridView1.TabIndex = 2;
            this.Column1.HeaderText = "ID";
            this.Column1.Width      = 60;
            this.Column2.HeaderText = "住所";
            this.Column2.Width      = 340;

            // btnNew
            this.btnNew.Location = new Point( 490, 50 );
            this.btnNew.Size     = new Size( 90, 30 );
            this.btnNew.TabIndex = 3;
            this.btnNew.Text     = "新　規";
            this.btnNew.Click   += new EventHandler( this.btnNew_Click );

            // btnMod
            this.btnMod.Location = new Point( 490, 90 );
            this.btnMod.Size     = new Size( 90, 30 );
            this.btnMod.TabIndex = 4;
            this.btnMod.Text     = "変　更";
            this.btnMod.Click   += new EventHandler( this.btnMod_Click );

            // buttonClose
            this.buttonClose.Location = new Point( 490, 130 );
            this.buttonClose.Size     = new Size( 90, 30 );
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text     = "閉じる";
            this.buttonClose.Click   += new EventHandler( this.buttonClose_Click );

            // FormAddressMenu
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize    = new Size( 600, 450 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.textBoxCity );
            this.Controls.Add( this.btnDisp );
            this.Controls.Add( this.dataGridView1 );
            this.Controls.Add( this.btnNew );
            this.Controls.Add( this.btnMod );
            this.Controls.Add( this.buttonClose );
            this.Name          = "FormAddressMenu";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text          = "顧客の住所登録";
            this.Load         += new EventHandler( this.FormAddressMenu_Load );
            ( (ISupportInitialize)this.dataGridView1 ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
