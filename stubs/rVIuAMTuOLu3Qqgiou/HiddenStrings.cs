// Stand-in for the program's hidden string table, which is not part of these sources.
// It decodes nothing: every key gives the neutral placeholder "<key>.0" (53016 gives "53016.0"),
// distinct per key and a valid version text, since Program.cs compares some of them as versions.
namespace rVIuAMTuOLu3Qqgiou
{
    public static class cxg5YTBrSegLP09cP8
    {
        public static string QcxJPfmU47(int key)
        {
            return key + ".0";
        }
    }
}

namespace BVXmwdg73NqhlW3IgZ
{
    public static class yVyA2A45QOdoQLuCUB
    {
        // Prepares the string table; the placeholders need no preparing.
        public static void TcoruxkzIgMcQ()
        {
        }
    }
}
