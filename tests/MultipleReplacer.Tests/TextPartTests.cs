/*
 * Tests TextPart's literal, span and regex replacements, which return the new text and a count. It
 * then runs each one-string conversion against fixed inputs and encode/decode pairs for round
 * trips.
 */
using System;
using Xunit;

namespace MultipleReplacer.Tests
{
    public class TextPartTests
    {
        private readonly TextPart _textPart = new TextPart();

        /// <summary>
        /// Looks up a public method by name, takes one string and returns a string. A misspelled
        /// name makes GetMethod return null, and the test fails with a NullReferenceException.
        /// </summary>
        private string Convert(string method, string text) =>
            (string)typeof(TextPart).GetMethod(method).Invoke(_textPart, new object[] { text });

        [Theory]
        [InlineData(false, "Cat $ CAT", 1)]
        [InlineData(true, "$ $ $", 3)]
        public void TextReplace_ReplacesEveryOccurrenceLiterally(bool ignoreCase, string expected, int count)
        {
            // "$" is inserted literally. Case-sensitive matching replaces only "cat" (count 1),
            // while ignoring case replaces all three (count 3).
            var ret = _textPart.TextReplace("Cat cat CAT", "cat", "$", ignoreCase);

            Assert.Equal((expected, count), ret);
        }

        [Theory]
        [InlineData(false, "aXb\nYc # x", 1)]
        [InlineData(true, "a#c # x", 2)]
        public void TextReplace2_ReplacesEachSpanToTheNearestEnd(bool ignoreCase, string expected, int count)
        {
            // a span across a line break; the last "x" has no end after it
            var ret = _textPart.TextReplace2("aXb\nYc xy x", "x", "y", "#", ignoreCase);

            // Case-sensitive, only "xy" matches, giving count 1. Ignoring case, "Xb\nY" becomes
            // "#" as well, giving "a#c # x" and count 2.
            Assert.Equal((expected, count), ret);
        }

        [Theory]
        [InlineData(false, "12/2024 x-Y", 1)]
        [InlineData(true, "12/2024 Y/x", 2)]
        public void TextRegexReplace_UsesGroupsInTheReplacement(bool ignoreCase, string expected, int count)
        {
            // Case-sensitive, "Y" is outside [\dy], so only "2024-12" becomes "12/2024". Ignoring
            // case, "x-Y" also becomes "Y/x", giving count 2.
            var ret = _textPart.TextRegexReplace("2024-12 x-Y", @"([\dx]+)-([\dy]+)", "$2/$1", ignoreCase);

            Assert.Equal((expected, count), ret);
        }

        [Fact]
        public void BadInput_ThrowsAsTheFrameworkDoes()
        {
            Assert.Throws<FormatException>(() => _textPart.Base64Dec("not base64!"));
            // An unclosed "(" is rejected as an ArgumentException or a type derived from it, so
            // ThrowsAny is used.
            Assert.ThrowsAny<ArgumentException>(() => _textPart.TextRegexReplace("abc", "(", "", false));
        }

        [Theory]
        [InlineData("Base64Enc", "あa", "44GCYQ==")]
        [InlineData("Base64Dec", "44GCYQ==", "あa")]
        [InlineData("HTMLEnc", "<a href=\"x\">'&'</a> é", "&lt;a href=&quot;x&quot;&gt;&#39;&amp;&#39;&lt;/a&gt; é")]
        [InlineData("HTMLHex", "a😀\r\nb", "&#x61;&#x1F600;\r\n&#x62;")]
        [InlineData("HTMLDig", "a😀\nb", "&#97;&#128512;\n&#98;")]
        [InlineData("HTMLDec", "&lt;&#97;&#x62;&amp;amp; x", "<ab&amp; x")]
        [InlineData("URLEnc", "a b&あ", "a+b%26%E3%81%82")]
        [InlineData("URLDec", "a+b%26%E3%81%82", "a b&あ")]
        [InlineData("UniEnc", "aあ", "\\u0061\\u3042")]
        [InlineData("UniEncS", "aあ", "a\\u3042")]
        [InlineData("UniDec", "a\\u3042\\u00E9 \\u30", "aあé \\u30")]
        [InlineData("DecHex", "255 x10 18446744073709551616", "FF xA 18446744073709551616")]
        [InlineData("HexDec", "ff 0x1A zz 10000000000000000", "255 26 zz 10000000000000000")]
        [InlineData("JpnKkn", "ガパヴー「ア」、ゃあ", "ｶﾞﾊﾟｳﾞｰ｢ｱ｣､ゃあ")]
        [InlineData("JpnHgn", "がぱゃアー", "ｶﾞﾊﾟｬアー")]
        [InlineData("JpnKKFW", "がカ漢", "ｶﾞｶ漢")]
        [InlineData("JpnKKHW", "ｶﾞﾊﾟｳﾞｱｰﾞ漢", "ガパヴアー゛漢")]
        [InlineData("EngFW", "Ab1", "Ａｂ1")]
        [InlineData("EngHW", "Ａｂ１", "Ab１")]
        [InlineData("EngUC", "aｂ1", "AＢ1")]
        [InlineData("EngLC", "AＢ1", "aｂ1")]
        [InlineData("NumFW", "1a", "１a")]
        [InlineData("NumHW", "１ａ", "1ａ")]
        [InlineData("SyblFW", "a!~[", "a！～［")]
        [InlineData("SyblHW", "ａ！～［", "ａ!~[")]
        [InlineData("DelFW", "Ａ１！ a\n", " a\n")]
        [InlineData("DelHW", "A1! あ\r\n", " あ\r\n")]
        [InlineData("NewLineToCRLF", "a\r\nb\rc\nd", "a\r\nb\r\nc\r\nd")]
        [InlineData("NewLineToLF", "a\r\nb\rc\nd", "a\nb\nc\nd")]
        [InlineData("NewLineToCR", "a\r\nb\rc\nd", "a\rb\rc\rd")]
        [InlineData("NewLineToDel", "a\r\nb\rc\nd", "abcd")]
        public void Conversion_ChangesOnlyWhatItConverts(string method, string text, string expected)
        {
            Assert.Equal(expected, Convert(method, text));
        }

        /// <summary>
        /// Each row applies an encoder, then its decoder. HTMLHex, HTMLDig and both Unicode
        /// encoders share one decoder.
        /// </summary>
        [Theory]
        [InlineData("Base64Enc", "Base64Dec", "Multi 置換\r\n")]
        [InlineData("HTMLEnc", "HTMLDec", "<p class='x'>\"A&B\"</p>")]
        [InlineData("HTMLHex", "HTMLDec", "置換 😀\r\n")]
        [InlineData("HTMLDig", "HTMLDec", "置換 😀\r\n")]
        [InlineData("URLEnc", "URLDec", "q=置換 & x+y")]
        [InlineData("UniEnc", "UniDec", "a置換😀")]
        [InlineData("UniEncS", "UniDec", "a置換😀")]
        [InlineData("DecHex", "HexDec", "255 1024")]
        [InlineData("JpnKKFW", "JpnKKHW", "ガパヴァー「ワ」")]
        [InlineData("EngFW", "EngHW", "Multi Replacer")]
        [InlineData("NumFW", "NumHW", "2026-12-10")]
        [InlineData("SyblFW", "SyblHW", "a!\"#$%&'()*+,-./:;<=>?@[\\]^_`{|}~z")]
        public void EncodeThenDecode_GivesTheOriginalBack(string encode, string decode, string text)
        {
            // The decoder must undo the encoder exactly, including emoji, CRLF and every ASCII
            // symbol.
            Assert.Equal(text, Convert(decode, Convert(encode, text)));
        }
    }
}
