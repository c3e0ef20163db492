/*
 * Lists HTTP verbs; POST shares Post's value, so both compare equal.
 */
namespace MelteLio.Common.Utils.Net
{
    public enum HttpMethod
    {
        Post,
        Get,
        Put,
        POST = Post
    }
}
