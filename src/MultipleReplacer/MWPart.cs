/*
 * Reads a text file of unknown encoding by decoding its bytes under several code pages (UTF-8,
 * Shift-JIS, UTF-16LE, UTF-16BE, EUC-JP) and keeping the text that scores best. A read failure
 * shows a message box and yields an empty string.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;

namespace MultipleReplacer
{
    internal class MWPart
    {
        private static Encoding ECD;

        public static string ReadTextFile(string path)
        {
            string result = "";

            try
            {
                result = ReadTextFile(path, out ECD);
            }
            catch (Exception ExWindow)
            {
                //[MessageBox.Show( <<Message>>, <<MessageBox Title>>, <<Button Contorol>>, <<Button Icon>>);]
                MessageBox.Show(ExWindow.Message, "File Open", 
                    MessageBoxButton.OK, MessageBoxImage.Warning);
            }

            return result;
        }

        private static string ReadTextFile(string path, out Encoding enc)
        {
            var EncHD = new DecoderReplacementFallback("\uFFFD");
            // Each candidate is cloned because GetEncoding returns read-only encodings; the clone
            // turns undecodable bytes into U+FFFD instead of throwing.
            var GenEnc = new Func<int, Encoding>(cp =>
            {
                var ret = (Encoding)Encoding.GetEncoding(cp).Clone();
                ret.DecoderFallback = EncHD;
                return ret;
            });

            var encodings = new[] { 65001, 932, 1200, 1201, 51932 };

            string bestTxt = null;
            int fewestErrors = int.MaxValue;
            enc = null;

            var buf = File.ReadAllBytes(path);
            foreach (var cp in encodings)
            {
                Encoding encoding = GenEnc(cp);
                string txt = encoding.GetString(buf);
                // The score is the decoded text's UTF-8 length, and the lowest wins, with ties
                // keeping the earlier code page. For example, bytes 41 42 give "AB" (2) under
                // UTF-8 but one CJK character (3) under UTF-16LE, so UTF-8 wins.
                int errcount = Encoding.UTF8.GetByteCount(txt);

                if (errcount < fewestErrors)
                {
                    fewestErrors = errcount;
                    bestTxt = txt;
                    enc = encoding;
                }
            }

            return bestTxt;
        }
    }
}
