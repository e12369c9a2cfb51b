using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormTrns
    {
        private IContainer components = null;

        private Label          label1;
        private Label          label2;
        private ComboBox       comboBox1;
        private DateTimePicker dateTimePicker1;
        private Button         btnMake;
        private Button         btnClose;
        private Label          lblResult;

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
            this.comboBox1       = new ComboBox();
            this.dateTimePicker1 = new DateTimePicker();
            this.btnMake         = new Button();
            this.btnClose        = new Button();
            this.lblResult       = new Label();
            this.SuspendLayout();

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 20, 60 );
            this.label1.Name     = "label1";
            this.label1.Text     = "銀行";
            // comboBox1
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point( 120, 56 );
            this.comboBox1.Name     = "comboBox1";
            this.comboBox1.Size     = new Size( 240, 24 );
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler( this.comboBox1_SelectedIndexChanged );
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point( 20, 100 );
            this.label2.Name     = "label2";
            this.label2.Text     = "引落日";
            // dateTimePicker1
            this.dateTimePicker1.Format   = DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new Point( 120, 96 );
            this.dateTimePicker1.Name     = "dateTimePicker1";
            this.dateTimePicker1.Size     = new Size( 160, 24 );
            this.dateTimePicker1.TabIndex = 1;
            // btnMake
            this.btnMake.Location = new Point( 120, 140 );
            this.btnMake.Name     = "btnMake";
            this.btnMake.Size     = new Size( 160, 30 );
            this.btnMake.TabIndex = 2;
            this.btnMake.Text     = "振替データ作成";
            this.btnMake.UseVisualStyleBackColor = true;
            this.btnMake.Click   += new System.EventHandler( this.btnMake_Click );
            // btnClose
            this.btnClose.Location = new Point( 12, 12 );
            this.btnClose.Name     = "btnClose";
            this.btnClose.Size     = new Size( 69, 29 );
            this.btnClose.TabStop  = false;
            this.btnClose.Text     = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click   += new System.EventHandler( this.btnClose_Click );
            // lblResult
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new Point( 20, 190 );
            this.lblResult.Name     = "lblResult";
            this.lblResult.Text     = "";

            // FormTrns
            this.AutoScaleDimensions = new SizeF( 9F, 16F );
            this.AutoScaleMode       = AutoScaleMode.Font;
            this.ClientSize          = new Size( 420, 240 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.comboBox1 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.dateTimePicker1 );
            this.Controls.Add( this.btnMake );
            this.Controls.Add( this.btnClose );
            this.Controls.Add( this.lblResult );
            this.Font = new Font( "ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.Name = "FormTrns";
            this.Text = "口座振替データ作成";
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
