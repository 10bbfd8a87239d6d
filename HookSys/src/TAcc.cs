/*
 * Plain data holder for one scan-target rectangle, either a screen item or a key, carrying its key
 * link and prediction score.
 */
namespace HookSys
{
    /// <summary>
    /// スキャン対象の矩形（画面の項目またはキー）
    /// </summary>
    public class TAcc
    {
        public int X;
        public int Y;
        public int W;
        public int H;
        public int IdxAcc;      // キーへのリンク（1～）。画面の項目は0
        public int TypeAcc;     // 0:画面の項目 1:キー
        public long ScoreAcc;   // 予測の点数

        public TAcc()
        {
        }
    }
}
