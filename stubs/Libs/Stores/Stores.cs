// Stand-in for the in-app purchase plugin (namespace Stores): the game imports the namespace but
// calls none of its members, so only the namespace is given; nothing here can buy or unlock.
namespace Stores
{
    public static class Store
    {
    }
}
