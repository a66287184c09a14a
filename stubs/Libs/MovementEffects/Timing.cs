// Stand-in for the More Effective Coroutines library (MovementEffects): the game imports the
// namespace but calls none of its members, so only the namespace is given.
namespace MovementEffects
{
    public static class Timing
    {
    }
}
