/*
 * Finder2's designer code names this type for a resource manager that it never reads; nothing
 * else is asked of it.
 */
namespace Syvetix.Controls
{
    public class Finder
    {
    }
}
