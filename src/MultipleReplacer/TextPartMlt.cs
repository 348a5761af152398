/*
 * Applies the checked rows of UC02Main.MRepItems to the text in list order. Each row works on the
 * previous row's output, so the order of rows changes the result.
 */
namespace MultipleReplacer
{
    internal partial class TextPart
    {
        //----------------------------------------
        //  一括置換 (チェックされた行を順に)
        //----------------------------------------
        public (string NewStr, int MatchCount, string missingStr) TextMltReplace(string text, bool ignoreCase)
        {
            int matchCount = 0;
            string missingStr = "";

            foreach (MRepItem item in UC02Main.MRepItems)
            {
                if (!item.RepChk)
                    continue;

                (string NewStr, int MatchCount) ret;
                // IsRegex wins, so SearchStrEnd is ignored for regex rows. Otherwise a non-empty
                // SearchStrEnd selects span replacement.
                if (item.IsRegex)
                    ret = TextRegexReplace(text, item.SearchStrTop, item.ReplaceStr, ignoreCase);
                else if (!string.IsNullOrEmpty(item.SearchStrEnd))
                    ret = TextReplace2(text, item.SearchStrTop, item.SearchStrEnd, item.ReplaceStr, ignoreCase);
                else
                    ret = TextReplace(text, item.SearchStrTop, item.ReplaceStr, ignoreCase);

                text = ret.NewStr;
                matchCount += ret.MatchCount;
                // The SearchStrTop of each row with no match is added, one per line, to the
                // returned report.
                if (ret.MatchCount == 0)
                    missingStr += item.SearchStrTop + "\n";
            }

            return (text, matchCount, missingStr);
        }
    }
}
