using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace MultipleReplacer
{
    internal partial class TextPart
    {
        // 半角 ⇔ 全角 (U+0021–U+007E ⇔ U+FF01–U+FF5E)
        private const int WideOffset = 0xFEE0;

        //----------------------------------------
        //  置換
        //----------------------------------------
        public (string NewStr, int MatchCount) TextReplace(string text, string search, string replace, bool ignoreCase)
        {
            // Escaping makes every regex metacharacter in search literal. The evaluator returns
            // replace unchanged, so a '$' in it is inserted as written rather than read as a group
            // reference.
            return RegexReplace(text, Regex.Escape(search), m => replace, ignoreCase);
        }

        // searchTop ～ searchEnd (改行を含む)
        public (string NewStr, int MatchCount) TextReplace2(string text, string searchTop, string searchEnd, string replace, bool ignoreCase)
        {
            // The lazy [\s\S]*? crosses line breaks and stops at the first searchEnd after each
            // searchTop. For example, "a<x>b<y>c" with "<" and ">" gives two matches, not one
            // spanning "<x>b<y>".
            return RegexReplace(text, Regex.Escape(searchTop) + @"[\s\S]*?" + Regex.Escape(searchEnd), m => replace, ignoreCase);
        }

        public (string NewStr, int MatchCount) TextRegexReplace(string text, string pattern, string replace, bool ignoreCase)
        {
            // Only this path expands the replacement through Match.Result, so $1, ${name} and $$
            // in replace refer to the pattern's groups.
            return RegexReplace(text, pattern, m => m.Result(replace), ignoreCase);
        }

        private static (string NewStr, int MatchCount) RegexReplace(string text, string pattern, MatchEvaluator evaluator, bool ignoreCase)
        {
            int count = 0;
            // The wrapper runs once per match, so count ends equal to the number of replacements.
            // The captured local lets a single pass return both the new string and the count.
            string newStr = Regex.Replace(text, pattern, m => { count++; return evaluator(m); },
                ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
            return (newStr, count);
        }

        //----------------------------------------
        //  Base64
        //----------------------------------------
        public string Base64Enc(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));

        public string Base64Dec(string text) => Encoding.UTF8.GetString(Convert.FromBase64String(text));

        //----------------------------------------
        //  HTML
        //----------------------------------------
        public string HTMLEnc(string text)
        {
            // All five characters are handled in one pass, so the '&' of an inserted entity is
            // never encoded again. The default arm can only receive the single quote.
            return Regex.Replace(text, "[<>&\"']", m => m.Value switch
            {
                "<" => "&lt;",
                ">" => "&gt;",
                "&" => "&amp;",
                "\"" => "&quot;",
                _ => "&#39;"
            });
        }

        public string HTMLHex(string text) => HTMLNumeric(text, "&#x{0:X};");

        public string HTMLDig(string text) => HTMLNumeric(text, "&#{0};");

        // CR, LF 以外 (サロゲートペアは 1 文字)
        private static string HTMLNumeric(string text, string format)
        {
            // The surrogate-pair alternative comes first, so a character outside the BMP becomes
            // one code point: U+1F600 gives "&#x1F600;", and "A" gives "&#x41;" or "&#65;".
            return Regex.Replace(text, @"[\uD800-\uDBFF][\uDC00-\uDFFF]|[^\r\n]",
                m => string.Format(format, char.ConvertToUtf32(m.Value, 0)));
        }

        public string HTMLDec(string text) => WebUtility.HtmlDecode(text);

        //----------------------------------------
        //  URL
        //----------------------------------------
        public string URLEnc(string text) => WebUtility.UrlEncode(text);

        public string URLDec(string text) => WebUtility.UrlDecode(text);

        //----------------------------------------
        //  Unicode \uXXXX
        //----------------------------------------
        public string UniEnc(string text) => Regex.Replace(text, "[\\s\\S]", m => $"\\u{(int)m.Value[0]:x4}");

        // 非 ASCII 文字のみ
        public string UniEncS(string text) => Regex.Replace(text, "[^\\x00-\\x7F]", m => $"\\u{(int)m.Value[0]:x4}");

        public string UniDec(string text)
        {
            return Regex.Replace(text, @"\\u([0-9A-Fa-f]{4})",
                m => ((char)int.Parse(m.Groups[1].Value, NumberStyles.HexNumber)).ToString());
        }

        //----------------------------------------
        //  10進 ⇔ 16進 (64 bit を超える数はそのまま)
        //----------------------------------------
        public string DecHex(string text)
        {
            // Each run of digits is parsed whole: "255" becomes "FF". A run above ulong.MaxValue
            // fails TryParse and is kept.
            return Regex.Replace(text, "[0-9]+",
                m => ulong.TryParse(m.Value, out ulong n) ? n.ToString("X") : m.Value);
        }

        public string HexDec(string text)
        {
            // The optional 0x prefix sits outside group 1 because hex parsing rejects it, so
            // "0xFF" becomes "255". A word made only of digits, such as "10", is also read as hex
            // and becomes "16".
            return Regex.Replace(text, @"\b(?:0[xX])?([0-9A-Fa-f]+)\b",
                m => ulong.TryParse(m.Groups[1].Value, NumberStyles.HexNumber, null, out ulong n) ? n.ToString() : m.Value);
        }

        //----------------------------------------
        //  カナ
        //----------------------------------------
        // 全角カタカナ (濁音・半濁音、記号を含む) → 半角カタカナ
        private static readonly Dictionary<char, string> HalfKana = CreateHalfKana();

        /// <summary>
        /// NFKC turns each half-width code from U+FF61 to U+FF9D into its full-width form.
        /// Composing that with a combining voiced or semi-voiced mark under NFC gives, for example,
        /// カ+U+3099 → ガ, which maps to ｶﾞ. Only compositions that collapse to one character are
        /// kept.
        /// </summary>
        private static Dictionary<char, string> CreateHalfKana()
        {
            var table = new Dictionary<char, string>();
            for (char c = '\uFF61'; c <= '\uFF9D'; c++)
            {
                char full = c.ToString().Normalize(NormalizationForm.FormKC)[0];
                table[full] = c.ToString();

                string voiced = (full + "\u3099").Normalize(NormalizationForm.FormC);
                if (voiced.Length == 1)
                    table[voiced[0]] = c + "\uFF9E";

                string semiVoiced = (full + "\u309A").Normalize(NormalizationForm.FormC);
                if (semiVoiced.Length == 1)
                    table[semiVoiced[0]] = c + "\uFF9F";
            }
            return table;
        }

        public string JpnKkn(string text) => ToHalfKana(text, true, false);

        public string JpnHgn(string text) => ToHalfKana(text, false, true);

        public string JpnKKFW(string text) => ToHalfKana(text, true, true);

        private static string ToHalfKana(string text, bool katakana, bool hiragana)
        {
            var sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                bool isHiragana = c >= '\u3041' && c <= '\u3096';
                // Hiragana sits 0x60 below katakana, for example あ U+3042 + 0x60 = ア U+30A2, so
                // one katakana table serves both scripts.
                char kana = isHiragana ? (char)(c + 0x60) : c;  // ひらがな → カタカナ

                // The flag tested follows the original script, so callers can convert katakana,
                // hiragana or both. Characters without an entry are copied unchanged.
                if ((isHiragana ? hiragana : katakana) && HalfKana.TryGetValue(kana, out string half))
                    sb.Append(half);
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        // 半角カタカナ → 全角 (ﾞ, ﾟ は前のカナと合成)
        public string JpnKKHW(string text)
        {
            // NFKC joins a kana with a following ﾞ or ﾟ, so ｶﾞ becomes ガ. A mark that cannot join
            // becomes a combining mark, which the Replace calls turn into the standalone ゛ or ゜.
            return Regex.Replace(text, "[\uFF61-\uFF9F]+",
                m => m.Value.Normalize(NormalizationForm.FormKC).Replace('\u3099', '\u309B').Replace('\u309A', '\u309C'));
        }

        //----------------------------------------
        //  英字・数字・記号
        //----------------------------------------
        public string EngFW(string text) => Shift(text, "[A-Za-z]", WideOffset);

        public string EngHW(string text) => Shift(text, @"[\uFF21-\uFF3A\uFF41-\uFF5A]", -WideOffset);

        public string EngUC(string text) => text.ToUpperInvariant();

        public string EngLC(string text) => text.ToLowerInvariant();

        public string NumFW(string text) => Shift(text, "[0-9]", WideOffset);

        public string NumHW(string text) => Shift(text, @"[\uFF10-\uFF19]", -WideOffset);

        public string SyblFW(string text) => Shift(text, @"[\x21-\x2F\x3A-\x40\x5B-\x60\x7B-\x7E]", WideOffset);

        public string SyblHW(string text) => Shift(text, @"[\uFF01-\uFF0F\uFF1A-\uFF20\uFF3B-\uFF40\uFF5B-\uFF5E]", -WideOffset);

        public string DelFW(string text) => Regex.Replace(text, @"[\uFF01-\uFF5E]", "");

        public string DelHW(string text) => Regex.Replace(text, @"[\x21-\x7E]", "");

        private static string Shift(string text, string pattern, int offset)
        {
            // Each matched character lies in U+0021–U+007E or its full-width twin, so WideOffset
            // moves it to the other block: 'A' 0x41 + 0xFEE0 = 0xFF21 'Ａ'.
            return Regex.Replace(text, pattern, m => ((char)(m.Value[0] + offset)).ToString());
        }

        //----------------------------------------
        //  改行
        //----------------------------------------
        public string NewLineToCRLF(string text) => NewLineTo(text, "\r\n");

        public string NewLineToLF(string text) => NewLineTo(text, "\n");

        public string NewLineToCR(string text) => NewLineTo(text, "\r");

        public string NewLineToDel(string text) => NewLineTo(text, "");

        /// <summary>
        /// "\r\n" is listed first so that a CRLF counts as one break; otherwise it would become two
        /// newLine strings.
        /// </summary>
        private static string NewLineTo(string text, string newLine) => Regex.Replace(text, "\r\n|\r|\n", newLine);
    }
}
