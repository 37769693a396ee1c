// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.KanaMode: the kana the IME starts in.
namespace GrapeCity.Win.Editors
{
    public enum KanaMode
    {
        NoControl = 0,
        KatakanaHalf = 1,
        Hiragana = 2,
        Katakana = 3,
    }
}
