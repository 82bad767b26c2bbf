/*
 * Exposes one assembly-wide static Hashtable, which is null until something assigns it.
 */
using System.Collections;

internal class CacheHolder
{
    internal static Hashtable Cache;
}
