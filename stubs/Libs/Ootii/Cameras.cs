// Stand-in for the ootii camera controller (com.ootii.Cameras): the game imports the namespace but
// uses none of its types, so only the namespace is given.
namespace com.ootii.Cameras
{
    public class CameraController
    {
    }
}
