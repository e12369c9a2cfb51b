/*
 * Sewerage version of the customer category screen: it writes cstminfo.rank2 using the names and
 * table of the sewerage categories.
 */
namespace csSuido
{
    //##########################################################################################
    // 顧客別料金種別登録（下水道）：選んだ顧客の cstminfo.rank2 を設定する
    //##########################################################################################

    public class FormRateCstm2 : FormRateCstm
    {
        public FormRateCstm2() : base("rank2", "Mryokinsyubetu2", CalcRate2.rankname, "顧客別料金種別登録（下水道）")
        {
        }
    }
}
