using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormCstmReg
    {
        private IContainer components = null;

        private Label    labelCstm;
        private ComboBox cBxCstm;
        private TextBox  tBxCstmid, tBxName, tBxTel, tBxJzip, tBxAddr12, tBxAddr3, tBxMemo1, tBxNoday;
        private TextBox  tBxMeterNo, tBxMeterNoOnsen, tBxKyoeki, tBxHaisui;
        private ComboBox cBxKoza;
        private TextBox  tBxKName, tBxKana, tBxKNum;
        private ComboBox cBxRank, cBxRank2, cBxRankOnsen;
        private TextBox  tBxNyukinPlan, tBxKdate, tBxMeter, tBxMeterOnsen;
        private Button   btnSave;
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
            this.labelCstm = new Label();
            this.cBxCstm = new ComboBox();
            this.tBxCstmid = new TextBox();
            this.tBxName = new TextBox();
            this.tBxTel = new TextBox();
            this.tBxJzip = new TextBox();
            this.tBxAddr12 = new TextBox();
            this.tBxAddr3 = new TextBox();
            this.tBxMemo1 = new TextBox();
            this.tBxNoday = new TextBox();
            this.tBxMeterNo = new TextBox();
            this.tBxMeterNoOnsen = new TextBox();
            this.tBxKyoeki = new TextBox();
            this.tBxHaisui = new TextBox();
            this.cBxKoza = new ComboBox();
            this.tBxKName = new TextBox();
            this.tBxKana = new TextBox();
            this.tBxKNum = new TextBox();
            this.cBxRank = new ComboBox();
            this.cBxRank2 = new ComboBox();
            this.cBxRankOnsen = new ComboBox();
            this.tBxNyukinPlan = new TextBox();
            this.tBxKdate = new TextBox();
            this.tBxMeter = new TextBox();
            this.tBxMeterOnsen = new TextBox();
            this.btnSave = new Button();
            this.buttonClose = new Button();
            this.SuspendLayout();

            // labelCstm, cBxCstm（変更のときだけ）
            this.labelCstm.AutoSize = true;
            this.labelCstm.Location = new Point( 12, 18 );
            this.labelCstm.Text = "顧客の選択";
            this.cBxCstm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBxCstm.Location = new Point( 142, 15 );
            this.cBxCstm.Size = new Size( 300, 23 );
            this.cBxCstm.SelectedIndexChanged += new EventHandler( this.cBxCstm_SelectedIndexChanged );

            // 項目名と入力欄（左 12 行、右 11 行）
            string[] captions = { "顧客番号", "氏名", "電話番号", "郵便番号", "住所（市町村）", "住所（番地）",
                                  "メモ", "検針日", "メーター番号", "温泉メーター番号", "共益費", "排水施設",
                                  "口座", "口座名義", "口座名義カナ", "口座番号", "水道料金種別", "下水道料金種別",
                                  "温泉料金種別", "入金予定月", "開始日", "開始指針", "開始温泉指針" };
            Control[] inputs = { this.tBxCstmid, this.tBxName, this.tBxTel, this.tBxJzip, this.tBxAddr12, this.tBxAddr3,
                                 this.tBxMemo1, this.tBxNoday, this.tBxMeterNo, this.tBxMeterNoOnsen, this.tBxKyoeki, this.tBxHaisui,
                                 this.cBxKoza, this.tBxKName, this.tBxKana, this.tBxKNum, this.cBxRank, this.cBxRank2,
                                 this.cBxRankOnsen, this.tBxNyukinPlan, this.tBxKdate, this.tBxMeter, this.tBxMeterOnsen };
            for( int i = 0; i < inputs.Length; i++ )
            {
                int x = i < 12 ? 12 : 470;
                int y = 55 + ( i % 12 ) * 30;
                this.Controls.Add( new Label { AutoSize = true, Location = new Point( x, y + 3 ), Text = captions[i] } );
                inputs[i].Location = new Point( x + 130, y );
                inputs[i].Size = new Size( 300, 23 );
                inputs[i].TabIndex = i + 1;
                ComboBox cbx = inputs[i] as ComboBox;
                if( cbx != null ) cbx.DropDownStyle = ComboBoxStyle.DropDownList;
                this.Controls.Add( inputs[i] );
            }
            this.tBxJzip.TextChanged += new EventHandler( this.tBxJzip_TextChanged );

            // btnSave
            this.btnSave.Location = new Point( 600, 420 );
            this.btnSave.Size = new Size( 100, 30 );
            this.btnSave.TabIndex = 30;
            this.btnSave.Text = "保　存";
            this.btnSave.Click += new EventHandler( this.btnSave_Click );

            // buttonClose
            this.buttonClose.Location = new Point( 710, 420 );
            this.buttonClose.Size = new Size( 100, 30 );
            this.buttonClose.TabIndex = 31;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.Click += new EventHandler( this.buttonClose_Click );

            // FormCstmReg
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size( 920, 470 );
            this.Controls.Add( this.labelCstm );
            this.Controls.Add( this.cBxCstm );
            this.Controls.Add( this.btnSave );
            this.Controls.Add( this.buttonClose );
            this.Name = "FormCstmReg";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "顧客の登録";
            this.Load += new EventHandler( this.FormCstmReg_Load );
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
