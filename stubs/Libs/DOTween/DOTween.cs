// Stand-in for the DOTween library (DG.Tweening): the game imports the namespace in a few files
// but calls none of its members, so only the namespace is given.
namespace DG.Tweening
{
    public static class DOTween
    {
    }
}
