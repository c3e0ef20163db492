// Stands in for dotless.Core.Less (the LESS compiler): a plain stand-in that returns its input,
// since plain CSS is valid LESS and the bundled styles need no LESS feature.
namespace dotless.Core
{
    public static class Less
    {
        public static string Parse(string source)
        {
            return source;
        }
    }
}
