/*
 * Hands out an NLog logger through LogManager's current-class lookup.
 */
using NLog;

namespace brirelio.Next.Log;

public static class LogHelper
{
    public static Logger GetNLogger() => LogManager.GetCurrentClassLogger();
}
