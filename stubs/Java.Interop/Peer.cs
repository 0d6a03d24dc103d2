// Stand-in for Java.Interop's IJavaPeerable: an object with a Java peer.
namespace Java.Interop
{
    public interface IJavaPeerable
    {
    }
}
