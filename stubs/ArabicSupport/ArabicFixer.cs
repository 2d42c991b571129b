// Stand-in for the ArabicSupport plugin (right-to-left text shaping): returns the text as given.
namespace ArabicSupport
{
    public static class ArabicFixer
    {
        public static string Fix(string str, bool showTashkeel, bool useHinduNumbers)
        {
            return str;
        }
    }
}
