using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormFromHandy
    {
        private IContainer components = null;

        private Label    label1Titel;
        private Label    labelSrc;
        private ComboBox comboBox1;
        private ComboBox comboBoxCom;
        private Button   btnStart;
        private Button   btnClose;
        private Label    labelResult;
        private Label    labelList;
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
            this.label1Titel = new Label();
            this.labelSrc    = new Label();
            this.comboBox1   = new ComboBox();
            this.comboBoxCom = new ComboBox();
            this.btnStart    = new Button();
            this.btnClose    = new Button();
            this.labelResult = new Label();
            this.labelList   = new Label();
            this.listBox1    = new ListBox();
            this.SuspendLayout();

            // label1Titel
            this.label1Titel.AutoSize = true;
            this.label1Titel.Location = new Point( 100, 20 );
            this.label1Titel.Name     = "label1Titel";
            this.label1Titel.Text     = "ハンディの検針結果を取り込みます";

            // labelSrc
            this.labelSrc.AutoSize = true;
            this.labelSrc.Location = new Point( 30, 70 );
            this.labelSrc.Name     = "labelSrc";
            this.labelSrc.Text     = "取込元";

            // comboBox1
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange( new object[] { "LAN", "BT", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M",
                "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" } );
            this.comboBox1.Location = new Point( 110, 66 );
            this.comboBox1.Name     = "comboBox1";
            this.comboBox1.Size     = new Size( 80, 24 );
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new EventHandler( this.comboBox1_SelectedIndexChanged );

            // comboBoxCom
            this.comboBoxCom.Location = new Point( 210, 66 );
            this.comboBoxCom.Name     = "comboBoxCom";
            this.comboBoxCom.Size     = new Size( 160, 24 );
            this.comboBoxCom.TabIndex = 1;
            this.comboBoxCom.Visible  = false;

            // btnStart
            this.btnStart.AutoSize = true;
            this.btnStart.Location = new Point( 390, 63 );
            this.btnStart.Name     = "btnStart";
            this.btnStart.Size     = new Size( 110, 29 );
            this.btnStart.TabIndex = 2;
            this.btnStart.Text     = "取込開始";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click   += new EventHandler( this.btnStart_Click );

            // btnClose
            this.btnClose.AutoSize = true;
            this.btnClose.Location = new Point( 12, 12 );
            this.btnClose.Name     = "btnClose";
            this.btnClose.Size     = new Size( 69, 29 );
            this.btnClose.TabIndex = 5;
            this.btnClose.TabStop  = false;
            this.btnClose.Text     = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click   += new EventHandler( this.btnClose_Click );

            // labelResult
            this.labelResult.AutoSize = true;
            this.labelResult.Location = new Point( 30, 115 );
            this.labelResult.Name     = "labelResult";
            this.labelResult.Text     = "";

            // labelList
            this.labelList.AutoSize = true;
            this.labelList.Location = new Point( 30, 150 );
            this.labelList.Name     = "labelList";
            this.labelList.Text     = "該当する顧客がないファイル";

            // listBox1
            this.listBox1.Location = new Point( 30, 175 );
            this.listBox1.Name     = "listBox1";
            this.listBox1.Size     = new Size( 200, 180 );
            this.listBox1.TabIndex = 3;

            // FormFromHandy
            this.AutoScaleDimensions = new SizeF( 9F, 16F );
            this.AutoScaleMode       = AutoScaleMode.Font;
            this.ClientSize          = new Size( 560, 380 );
            this.Controls.Add( this.label1Titel );
            this.Controls.Add( this.labelSrc );
            this.Controls.Add( this.comboBox1 );
            this.Controls.Add( this.comboBoxCom );
            this.Controls.Add( this.btnStart );
            this.Controls.Add( this.btnClose );
            this.Controls.Add( this.labelResult );
            this.Controls.Add( this.labelList );
            this.Controls.Add( this.listBox1 );
            this.Font = new Font( "ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.Name = "FormFromHandy";
            this.Text = "ハンディからの取込";
            this.Load += new EventHandler( this.FormFromHandy_Load );
            this.FormClosed += new FormClosedEventHandler( this.FormFromHandy_FormClosed );
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
