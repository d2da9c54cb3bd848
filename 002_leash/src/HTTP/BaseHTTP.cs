/*
 * Declares an empty BaseHTTP class in the HTTP namespace, with no members of its own.
 */
using P31RestKit;
using UniExtensions.Network;

namespace HTTP
{
    public class BaseHTTP
    {
    }
}
