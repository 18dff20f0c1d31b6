// Small replacement for Wintellect.PowerCollections (Pair), written from the game's callers.
using System;
using System.Collections.Generic;

namespace Wintellect.PowerCollections
{
    public struct Pair<TFirst, TSecond> : IComparable<Pair<TFirst, TSecond>>, IEquatable<Pair<TFirst, TSecond>>
    {
        public TFirst First;
        public TSecond Second;

        public Pair(TFirst first, TSecond second)
        {
            First = first;
            Second = second;
        }

        public int CompareTo(Pair<TFirst, TSecond> other)
        {
            int result = Comparer<TFirst>.Default.Compare(First, other.First);
            return result != 0 ? result : Comparer<TSecond>.Default.Compare(Second, other.Second);
        }

        public bool Equals(Pair<TFirst, TSecond> other)
        {
            return EqualityComparer<TFirst>.Default.Equals(First, other.First) && EqualityComparer<TSecond>.Default.Equals(Second, other.Second);
        }

        public override bool Equals(object obj)
        {
            return obj is Pair<TFirst, TSecond> other && Equals(other);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(First, Second);
        }

        public override string ToString()
        {
            return "First: " + First + ", Second: " + Second;
        }
    }
}
