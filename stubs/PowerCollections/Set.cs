// Small replacement for Wintellect.PowerCollections (Set: an unordered set), written from the game's callers.
using System.Collections.Generic;

namespace Wintellect.PowerCollections
{
    public class Set<T> : HashSet<T>
    {
    }
}
