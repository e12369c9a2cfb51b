/*
 * Sewerage version of the rate screen: it uses the tables with suffix "2", hides the meter column,
 * shows the tyosei_each box, and reloads CalcRate2 after saving.
 */
namespace csSuido
{
    //##########################################################################################
    // 下水道料金改定：料金種別（Mryokinsyubetu2）一行とその段階料金（Tryokin2）を登録・変更する
    //##########################################################################################

    public class FormRate2 : FormRate
    {
        public FormRate2(string mode, int rank) : base(mode, rank, "2", false, true, "下水道料金改定", CalcRate2.confRate)
        {
        }
    }
}
