/*
 * Sets the common-management fee (kyoeki) and the drainage fee (haisui) in cstminfo for an
 * inclusive range of customer numbers, and lists customers in a grid. Both set buttons follow one
 * chain: checkCstmRange validates the two range boxes, the amount is parsed into the shared chkInt
 * field, an UPDATE is sent through the shared DbFunc.cmd, and updateDataGridView(1) reloads that
 * range. Load and the show-all button call updateDataGridView(0) to list every customer whose
 * cstmid is above zero.
 */
using System;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // 共益管理費と排水施設利用料を設定するクラス
    //##########################################################################################

    public partial class FormKyoeki : Form
    {
        //==========================================================================================
        // フィールド
        //==========================================================================================
        
        private int    chkInt;
        private string cstmidFmt; // 顧客番号の文字列フォーマット


        //==========================================================================================
        // コンストラクタ
        //==========================================================================================
        
        public FormKyoeki()
        {
            InitializeComponent();
        }


        //==========================================================================================
        // 各コントロールのイベントハンドラ
        //==========================================================================================

        // textBox1上でReturnキー入力時にフォーカスを次のコントロールに移動
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if( e.KeyCode == Keys.Return )
            {
                // The buttons have TabStop off, so Return steps through the input boxes by
                // TabIndex 0–3 instead of landing on a button. The last argument wraps from the
                // final stop back to the first.
                this.SelectNextControl( this.ActiveControl, true, true, true, true );
            }
        }

        // textBox1上でリターンキー入力時イベント抑止
        // ※フォーカス移動・システム効果音をなくす
        private void textBox1_KeyPress( object sender, KeyPressEventArgs e )
        {
            if( e.KeyChar == (char)Keys.Return )
            {
                // Marking the Return press as handled stops further processing of the key.
                e.Handled = true;
            }
        }
        
        // 「閉じる」ボタン
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        
        //==========================================================================================
        // イベントハンドラ
        //==========================================================================================

        // ロード時の処理
        private void FormKyoeki_Load(object sender, EventArgs e)
        {
            // 顧客番号の文字列フォーマットを取得
            cstmidFmt = ConfOpt.cstmidFmt;

            // dataGridView1の設定
            // 各列のソート禁止
            for( int i = 0; i < 4; i++ )
            {
                // Headers are centred and cell values right-aligned, so customer numbers and fees
                // line up on their last digit.
                dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // DataGridView上で列ヘッダーの文字列が自動的に折り返されないようにする
                dataGridView1.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False;

                // With sorting off and every column read-only, the grid only mirrors the table.
                // Values change only through the two set buttons.
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[i].ReadOnly = true;
            }

            // 空白の行が表示されるのを防止
            dataGridView1.AllowUserToAddRows     = false;

            // Rows and columns are resized to fit all cells each time rows are added, so long
            // names show in full.
            dataGridView1.AutoSizeRowsMode    = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            // Option 0 lists every customer at start-up without needing the range boxes to be
            // filled.
            updateDataGridView( 0 );

        }

        // データベースに登録されている顧客情報を表示する画面を更新する
        private void updateDataGridView( int opt )
        {
            // 現在画面に表示している情報をクリア
            dataGridView1.Rows.Clear();

            string sql = "";

            // Option 0 selects all customers with cstmid above 0. Any other value restricts the
            // list to the range in textBox1 and textBox2, and that range must first pass
            // checkCstmRange.
            if( opt == 0 )
            {
                sql = "select cstmid,name,kyoeki,haisui from cstminfo where cstmid>0 ";
            }
            else
            {
                if( !checkCstmRange() )
                {
                    // When the check fails, the grid stays empty because its rows were already
                    // cleared above.
                    return;
                }
                // BETWEEN is inclusive at both ends, so 101 to 105 lists 101 through 105. If the
                // first number is larger, as in 105 to 101, no row matches and the grid stays
                // empty.
                sql = string.Format( "select cstmid,name,kyoeki,haisui from cstminfo where cstmid>0 and cstmid between {0} and {1}",textBox1.Text, textBox2.Text );
            }

            DbFunc.cmd.CommandText = sql;
            DbFunc.reader = DbFunc.cmd.ExecuteReader();

            // 全件読み込みながら dataGridView1 を更新
            while( DbFunc.reader.Read() )
            {
                // The value order matches Column1–Column4: number, name, kyoeki, haisui.
                dataGridView1.Rows.Add( new object[] {
                    DbFunc.reader["cstmid"].ToString(),
                    DbFunc.reader["name"].ToString(),
                    DbFunc.reader["kyoeki"].ToString(),
                    DbFunc.reader["haisui"].ToString()
                } );
            }
            // Closing the shared reader leaves DbFunc.cmd ready for the next query or update.
            DbFunc.reader.Close();

        }

        /// <summary>
        /// Checks the from box first, then the to box. On the first empty or non-numeric box it
        /// shows a message, focuses that box and returns false. It does not check whether the from
        /// value is lower than the to value.
        /// </summary>
        private bool checkCstmRange()
        {
            long chkLong;

            // 顧客の範囲をチェック
            if( textBox1.Text == "" )
            {
                MessageBox.Show( "顧客の範囲を入力してください" );
                textBox1.Focus();
                return false;
            }
            if( !long.TryParse( textBox1.Text, out chkLong ) )
            {
                MessageBox.Show( "顧客の範囲は数値を入力してください" );
                textBox1.Focus();
                return false;
            }
            if( textBox2.Text == "" )
            {
                MessageBox.Show( "顧客の範囲を入力してください" );
                textBox2.Focus();
                return false;
            }
            if( !long.TryParse( textBox2.Text, out chkLong ) )
            {
                MessageBox.Show( "顧客の範囲は数値を入力してください" );
                textBox2.Focus();
                return false;
            }
            return true;
        }

        // 「設定」ボタン：排水施設利用料の設定
        private void btnHaisui_Click( object sender, EventArgs e )
        {
            // 顧客の範囲をチェック
            if( !checkCstmRange() ) return;

            // 設定する値のチェック
            if( textBoxHaisui.Text == "" )
            {
                MessageBox.Show( "排水施設利用料を入力してください" );
                textBoxHaisui.Focus();
                return;
            }
            // The parsed amount is stored in the shared chkInt field. Text such as 1.5, or a value
            // beyond the int range like 3000000000, fails here and shows the message.
            if( !int.TryParse( textBoxHaisui.Text, out chkInt ) )
            {
                MessageBox.Show( "排水施設利用料は数値を入力してください" );
                textBoxHaisui.Focus();
                return;
            }

            // 設定値をDBに登録
            DbFunc.cmd.CommandText = "update cstminfo set haisui=" + chkInt.ToString() + 
                                     " where cstmid between " + textBox1.Text + 
                                     " and " + textBox2.Text;
            DbFunc.cmd.ExecuteNonQuery();
            // Reloads the same range with cstmid above 0, so the new amounts appear in the grid.
            updateDataGridView( 1 );
        }

        // 「設定」ボタン：共益管理費の設定
        private void btnKyoeki_Click( object sender, EventArgs e )
        {
            // 顧客の範囲をチェック
            if( !checkCstmRange() ) return;

            // 設定する値のチェック
            if( textBoxKyoeki.Text == "" )
            {
                MessageBox.Show( "共益管理費を入力してください" );
                textBoxKyoeki.Focus();
                return;
            }
            if( !int.TryParse( textBoxKyoeki.Text, out chkInt ) )
            {
                MessageBox.Show( "共益管理費は数値を入力してください" );
                textBoxKyoeki.Focus();
                return;
            }

            // 設定値をDBに登録
            DbFunc.cmd.CommandText = "update cstminfo set kyoeki=" + chkInt.ToString() + 
                                     " where cstmid between " + textBox1.Text + 
                                     " and " + textBox2.Text;
            // Only kyoeki is changed; haisui values in the range keep their current amounts.
            DbFunc.cmd.ExecuteNonQuery();
            updateDataGridView( 1 );
        }

        // 「全顧客を表示」ボタン
        private void btnDisp_Click(object sender, EventArgs e)
        {
            // Reloads every customer, clearing any range filter left by a set button.
            updateDataGridView( 0 );
        }


    }
}
