/*
 * Holds the text blocks of one guidance report as thirteen groups of four fields each: an item ID,
 * a comment ID, the item text and the comment text. Every ID is a long starting at -1 and every
 * text starts empty, so an unfilled group reads as -1, -1, "", "".
 */
namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// Groups are separate fields, not a collection: the 栄養 series runs 1 to 4 and the 過不足 and 食習慣
    /// series run 1 to 3, so adding a block means adding four fields by hand.
    /// </summary>
    public class PersonalReportData
    {
        public long 留意点ID = -1;
        public long 留意点コメントID = -1;
        public string 留意点 = "";
        public string 留意点コメント = "";

        public long 栄養1ID = -1;
        public long 栄養コメント1ID = -1;
        public string 栄養1 = "";
        public string 栄養コメント1 = "";

        public long 栄養2ID = -1;
        public long 栄養コメント2ID = -1;
        public string 栄養2 = "";
        public string 栄養コメント2 = "";

        public long 栄養3ID = -1;
        public long 栄養コメント3ID = -1;
        public string 栄養3 = "";
        public string 栄養コメント3 = "";

        public long 栄養4ID = -1;
        public long 栄養コメント4ID = -1;
        public string 栄養4 = "";
        public string 栄養コメント4 = "";

        public long 過不足1ID = -1;
        public long 過不足コメント1ID = -1;
        public string 過不足1 = "";
        public string 過不足コメント1 = "";

        public long 過不足2ID = -1;
        public long 過不足コメント2ID = -1;
        public string 過不足2 = "";
        public string 過不足コメント2 = "";

        public long 過不足3ID = -1;
        public long 過不足コメント3ID = -1;
        public string 過不足3 = "";
        public string 過不足コメント3 = "";

        public long 食習慣1ID = -1;
        public long 食習慣コメント1ID = -1;
        public string 食習慣1 = "";
        public string 食習慣コメント1 = "";

        public long 食習慣2ID = -1;
        public long 食習慣コメント2ID = -1;
        public string 食習慣2 = "";
        public string 食習慣コメント2 = "";

        public long 食習慣3ID = -1;
        public long 食習慣コメント3ID = -1;
        public string 食習慣3 = "";
        public string 食習慣コメント3 = "";

        public long 総合評価ID = -1;
        public long 総合評価コメントID = -1;
        public string 総合評価 = "";
        public string 総合評価コメント = "";

        public long 特記事項ID = -1;
        public long 特記事項コメントID = -1;
        public string 特記事項 = "";
        public string 特記事項コメント = "";
    }
}
