// Stand-in for Android.Runtime.ResourceIdManager, which src/Resource.Designer.cs (Android's generated
// resource ids) calls. The desktop has no Android resources to renumber, so it does nothing.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
