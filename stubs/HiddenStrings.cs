// Stand-in for the program's hidden string tables. It holds no text and decodes nothing:
// every lookup returns an empty string and Check returns false (there is nothing to check against).
namespace asyCACnAITLAHZH89W
{
    public static class XC0WtLHgiVvN7apiKn
    {
        public static string N0H3HFsqjY(int AIndex)
        {
            return "";
        }
    }
}

namespace NormeRen
{
    public static class StringResources
    {
        public static string Get(int AIndex)
        {
            return "";
        }

        public static bool Check(int AIndex)
        {
            return false;
        }
    }
}
