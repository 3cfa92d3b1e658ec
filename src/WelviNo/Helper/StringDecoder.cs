// Stand-in for the program's string decoder: it decodes nothing and hands its text back unchanged.
namespace WelviNo.Helper
{
    public static class StringDecoder
    {
        public static string Decode(string text)
        {
            return text;
        }
    }
}
