using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormModRyokin
    {
        private IContainer components = null;

        private Button   buttonClose;
        private ComboBox comboBox1;
        private Button   btnRead;
        private Label    labelZan;
        private Label    label1;
        private TextBox  tBxPlan;
        private Button   btnSave;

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
            this.buttonClose = new Button();
            this.comboBox1   = new ComboBox();
            this.btnRead     = new Button();
            this.labelZan    = new Label();
            this.label1      = new Label();
            this.tBxPlan     = new TextBox();
            this.btnSave     = new Button();
            this.SuspendLayout();

            // buttonClose
            this.buttonClose.AutoSize = true;
            this.buttonClose.Location = new Point( 12, 12 );
            this.buttonClose.Name     = "buttonClose";
            this.buttonClose.Size     = new Size( 69, 29 );
            this.buttonClose.TabStop  = false;
            this.buttonClose.Text     = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click   += new System.EventHandler( this.buttonClose_Click );

            // comboBox1
            this.comboBox1.Location = new Point( 40, 60 );
            this.comboBox1.Name     = "comboBox1";
            this.comboBox1.Size     = new Size( 300, 24 );
            this.comboBox1.TabIndex = 0;

            // btnRead
            this.btnRead.AutoSize = true;
            this.btnRead.Location = new Point( 360, 58 );
            this.btnRead.Name     = "btnRead";
            this.btnRead.Size     = new Size( 90, 29 );
            this.btnRead.TabIndex = 1;
            this.btnRead.Text     = "読込";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click   += new System.EventHandler( this.btnRead_Click );

            // labelZan
            this.labelZan.AutoSize = true;
            this.labelZan.Location = new Point( 40, 110 );
            this.labelZan.Name     = "labelZan";

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 40, 150 );
            this.label1.Name     = "label1";
            this.label1.Text     = "入金予定額";

            // tBxPlan
            this.tBxPlan.ImeMode  = ImeMode.Disable;
            this.tBxPlan.Location = new Point( 160, 147 );
            this.tBxPlan.Name     = "tBxPlan";
            this.tBxPlan.Size     = new Size( 122, 23 );
            this.tBxPlan.TabIndex = 2;

            // btnSave
            this.btnSave.AutoSize = true;
            this.btnSave.Location = new Point( 300, 145 );
            this.btnSave.Name     = "btnSave";
            this.btnSave.Size     = new Size( 90, 29 );
            this.btnSave.TabIndex = 3;
            this.btnSave.Text     = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click   += new System.EventHandler( this.btnSave_Click );

            // FormModRyokin
            this.AutoScaleDimensions = new SizeF( 9F, 16F );
            this.AutoScaleMode       = AutoScaleMode.Font;
            this.ClientSize          = new Size( 500, 210 );
            this.Controls.Add( this.buttonClose );
            this.Controls.Add( this.comboBox1 );
            this.Controls.Add( this.btnRead );
            this.Controls.Add( this.labelZan );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.tBxPlan );
            this.Controls.Add( this.btnSave );
            this.Font = new Font( "ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.Name = "FormModRyokin";
            this.Text = "入金予定額の変更";
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
