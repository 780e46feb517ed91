// Plain stand-in for Xamarin.Android's Android.Runtime: what the resource designer names.
using System;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>The ids are the designer's own constants here; there is no library to update them from.</summary>
        public static void UpdateIdValues()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Assembly)]
    public class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }
        public bool IsApplication { get; set; }
    }
}
