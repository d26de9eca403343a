// Stand-in for Mono.Android's runtime members that the head's generated code calls.
using System;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        // On the phone this loads the ids of the libraries' resources; the head's own ids are constants already.
        public static void UpdateIdValues()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}
