// Stand-in for Android.Runtime of Mono.Android: GeneratedEnum and ResourceIdManager, which on a device updates the
// resource ids of the libraries from the app's; here the ids in Resource are the ones used.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.Runtime
{
    /// <summary>Marks a parameter that takes an Android enum.</summary>
    [System.AttributeUsage(System.AttributeTargets.Parameter | System.AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : System.Attribute
    {
    }
}
