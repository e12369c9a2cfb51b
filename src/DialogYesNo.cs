/*
 * Shows a caller-supplied message with はい and いいえ buttons as a modal question. The Load handler
 * gives the buttons DialogResult.Yes and DialogResult.No, so clicking either one closes a
 * ShowDialog call and returns that value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace csSuido {
    /// <summary>
    /// DialogYesNo の概要の説明です。
    /// </summary>
    public class DialogYesNo : System.Windows.Forms.Form {
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public DialogYesNo(string msg) {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // Set after InitializeComponent, which would otherwise leave the text as "label1".
            this.label1.Text = msg;
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナ で生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();

            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.Location = new System.Drawing.Point(81, 260);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(82, 35);
            this.button1.TabIndex = 0;
            this.button1.Text = "はい";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.AutoSize = true;
            this.button2.Location = new System.Drawing.Point(182, 260);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(82, 35);
            this.button2.TabIndex = 1;
            this.button2.Text = "いいえ";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(14, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(330, 216);
            this.label1.TabIndex = 2;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DialogYesNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 325);

            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "DialogYesNo";
            this.Text = "DialogYesNo";
            this.Load += new System.EventHandler(this.DialogYesNo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private void DialogYesNo_Load(object sender, System.EventArgs e) {
            // Assigned when the form loads. A button with a DialogResult closes a modal form and
            // sets the form's result when it is clicked.
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.No;
        }
    }
}
