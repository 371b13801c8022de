/*
 * Writes a "***"-prefixed line to the console, by default stamped with local time down to
 * milliseconds.
 */
using System;

namespace Cirrus.Infrastructure;
public static class DebugHelpers
{
    /// <summary>
    /// WRITE FUNCTION
    /// </summary>
    public static void W(string message, bool withDate = true)
    {
        if(withDate)
        Console.WriteLine("*** [" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff") + "] - " + message);
        else
        Console.WriteLine("*** " + message);
    }
}
