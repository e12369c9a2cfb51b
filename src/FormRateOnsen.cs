/*
 * Hot-spring version of the rate screen: it uses tables with suffix "Onsen", shows both the meter
 * column and the tyosei_each box, and reloads CalcRateOnsen after saving.
 */
namespace csSuido
{
    //##########################################################################################
    // 温泉料金改定：料金種別（MryokinsyubetuOnsen）一行とその段階料金（TryokinOnsen）を登録・変更する
    //##########################################################################################

    public class FormRateOnsen : FormRate
    {
        public FormRateOnsen(string mode, int rank) : base(mode, rank, "Onsen", true, true, "温泉料金改定", CalcRateOnsen.confRate)
        {
        }
    }
}
