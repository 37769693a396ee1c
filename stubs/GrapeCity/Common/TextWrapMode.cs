// Stand-in for GrapeCity InputMan's GrapeCity.Win.Common.TextWrapMode: how a label wraps its text.
namespace GrapeCity.Win.Common
{
    public enum TextWrapMode
    {
        NoWrap,
        WordWrap,
        Character,
        Default,
        ClipText,
    }
}
