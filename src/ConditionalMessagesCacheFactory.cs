/*
 * Creates a new, empty concurrent queue of strings to serve as a message cache.
 */
using System.Collections.Concurrent;
using NLog;

namespace brirelio.DataTransfer.MessagesCacheFactory;

public class ConditionalMessagesCacheFactory
{
    public ConcurrentQueue<string> CreateCache(Logger logger) => new();
}
