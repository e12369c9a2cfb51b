using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormYagoTantoEtc
    {
        private IContainer components = null;

        private Button btnClose;
        private TextBox textBoxY1;
        private TextBox textBoxY2;
        private TextBox textBoxY3;
        private TextBox textBoxY4;
        private TextBox textBoxY5;
        private Label label60;
        private Button btnSaveYago;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new Button();
            this.textBoxY1 = new TextBox();
            this.textBoxY2 = new TextBox();
            this.textBoxY3 = new TextBox();
            this.textBoxY4 = new TextBox();
            this.textBoxY5 = new TextBox();
            this.label60 = new Label();
            this.btnSaveYago = new Button();
            this.SuspendLayout();
            //
            // btnClose
            //
            this.btnClose.Location = new System.Drawing.Point(9, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(84, 27);
            this.btnClose.TabIndex = 0;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // textBoxY1
            //
            this.textBoxY1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBoxY1.Location = new System.Drawing.Point(95, 167);
            this.textBoxY1.Name = "textBoxY1";
            this.textBoxY1.Size = new System.Drawing.Size(557, 23);
            this.textBoxY1.TabIndex = 0;
            this.textBoxY1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxYago_KeyDown);
            this.textBoxY1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxYago_KeyPress);
            //
            // textBoxY2
            //
            this.textBoxY2.Font = new System.Drawing.Font("ＭＳ ゴシック", 13.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.textBoxY2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBoxY2.Location = new System.Drawing.Point(95, 193);
            this.textBoxY2.Name = "textBoxY2";
            this.textBoxY2.Size = new System.Drawing.Size(557, 26);
            this.textBoxY2.TabIndex = 1;
            this.textBoxY2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxYago_KeyDown);
            this.textBoxY2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxYago_KeyPress);
            //
            // textBoxY3
            //
            this.textBoxY3.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBoxY3.Location = new System.Drawing.Point(95, 221);
            this.textBoxY3.Name = "textBoxY3";
            this.textBoxY3.Size = new System.Drawing.Size(557, 23);
            this.textBoxY3.TabIndex = 2;
            this.textBoxY3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxYago_KeyDown);
            this.textBoxY3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxYago_KeyPress);
            //
            // textBoxY4
            //
            this.textBoxY4.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBoxY4.Location = new System.Drawing.Point(95, 245);
            this.textBoxY4.Name = "textBoxY4";
            this.textBoxY4.Size = new System.Drawing.Size(557, 23);
            this.textBoxY4.TabIndex = 3;
            this.textBoxY4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxYago_KeyDown);
            this.textBoxY4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxYago_KeyPress);
            //
            // textBoxY5
            //
            this.textBoxY5.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBoxY5.Location = new System.Drawing.Point(95, 267);
            this.textBoxY5.Name = "textBoxY5";
            this.textBoxY5.Size = new System.Drawing.Size(557, 23);
            this.textBoxY5.TabIndex = 4;
            this.textBoxY5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxYago_KeyDown);
            this.textBoxY5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxYago_KeyPress);
            //
            // label60
            //
            this.label60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label60.Location = new System.Drawing.Point(95, 143);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(557, 22);
            this.label60.TabIndex = 134;
            this.label60.Text = "屋　　　号";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // btnSaveYago
            //
            this.btnSaveYago.Location = new System.Drawing.Point(128, 6);
            this.btnSaveYago.Name = "btnSaveYago";
            this.btnSaveYago.Size = new System.Drawing.Size(76, 27);
            this.btnSaveYago.TabIndex = 142;
            this.btnSaveYago.TabStop = false;
            this.btnSaveYago.Text = "保　存";
            this.btnSaveYago.UseVisualStyleBackColor = false;
            this.btnSaveYago.Click += new System.EventHandler(this.btnSaveYago_Click);
            //
            // FormYagoTantoEtc
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 671);
            this.Controls.Add(this.btnSaveYago);
            this.Controls.Add(this.label60);
            this.Controls.Add(this.textBoxY5);
            this.Controls.Add(this.textBoxY4);
            this.Controls.Add(this.textBoxY3);
            this.Controls.Add(this.textBoxY2);
            this.Controls.Add(this.textBoxY1);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormYagoTantoEtc";
            this.Text = "FormSettei2";
            this.Load += new System.EventHandler(this.FormYagoTantoEtc_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
