/*
 * Hot-spring version of the customer category screen: it writes cstminfo.rankOnsen using the
 * hot-spring category names and the MryokinsyubetuOnsen table.
 */
namespace csSuido
{
    //##########################################################################################
    // 顧客別料金種別登録（温泉）：選んだ顧客の cstminfo.rankOnsen を設定する
    //##########################################################################################

    public class FormRateCstmOnsen : FormRateCstm
    {
        public FormRateCstmOnsen() : base("rankOnsen", "MryokinsyubetuOnsen", CalcRateOnsen.rankname, "顧客別料金種別登録（温泉）")
        {
        }
    }
}
