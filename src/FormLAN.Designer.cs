using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormLAN
    {
        private IContainer components = null;

        private Label  label1Titel;
        private Label  labelPort;
        private Label  labelRange;
        private Label  labelResult;
        private Button btnClose;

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
            this.labelPort   = new Label();
            this.labelRange  = new Label();
            this.labelResult = new Label();
            this.btnClose    = new Button();
            this.SuspendLayout();

            // label1Titel
            this.label1Titel.AutoSize = true;
            this.label1Titel.Location = new Point( 100, 20 );
            this.label1Titel.Name     = "label1Titel";
            this.label1Titel.Text     = "LAN経由でハンディにデータを転送します";

            // labelPort
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new Point( 30, 70 );
            this.labelPort.Name     = "labelPort";

            // labelRange
            this.labelRange.AutoSize = true;
            this.labelRange.Location = new Point( 30, 105 );
            this.labelRange.Name     = "labelRange";

            // labelResult
            this.labelResult.AutoSize = true;
            this.labelResult.Location = new Point( 30, 140 );
            this.labelResult.Name     = "labelResult";
            this.labelResult.Text     = "接続を待っています";

            // btnClose
            this.btnClose.AutoSize = true;
            this.btnClose.Location = new Point( 12, 12 );
            this.btnClose.Name     = "btnClose";
            this.btnClose.Size     = new Size( 69, 29 );
            this.btnClose.TabIndex = 0;
            this.btnClose.Text     = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click   += new EventHandler( this.btnClose_Click );

            // FormLAN
            this.AutoScaleDimensions = new SizeF( 9F, 16F );
            this.AutoScaleMode       = AutoScaleMode.Font;
            this.ClientSize          = new Size( 560, 200 );
            this.Controls.Add( this.label1Titel );
            this.Controls.Add( this.labelPort );
            this.Controls.Add( this.labelRange );
            this.Controls.Add( this.labelResult );
            this.Controls.Add( this.btnClose );
            this.Font = new Font( "ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.Name = "FormLAN";
            this.Text = "LAN 転送";
            this.Load += new EventHandler( this.FormLAN_Load );
            this.FormClosed += new FormClosedEventHandler( this.FormLAN_FormClosed );
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
