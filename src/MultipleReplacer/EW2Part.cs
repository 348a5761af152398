/*
 * Holds three static strings that every EW2Main instance reads and writes.
 */
namespace MultipleReplacer
{
    public class EW2Part
    {
        public static string SetText1 { get; set; }
        public static string SetText2 { get; set; }
        public static string SetText3 { get; set; }
    }
}
