/*
 * Mutable value-type pair; ImmutableTree uses it to return an extracted value together with the
 * remaining tree.
 */
namespace Calvalin.Util
{
    public struct Pair<T1, T2>
    {
        public T1 First;
        public T2 Second;

        public Pair(T1 a, T2 b)
        {
            First = a;
            Second = b;
        }

        public override string ToString()
        {
            return string.Format("Pair({0}, {1})", First, Second);
        }
    }
}
