// Plain stand-in for Xamarin.Android's Android.App and Android.OS: what MainActivity names, and a way to launch it.
using System;

namespace Android.OS
{
    /// <summary>The saved state of an activity; a new launch has none.</summary>
    public class Bundle
    {
    }
}

namespace Android.App
{
    public class Activity
    {
        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        /// <summary>Launches the activity as Android does: creates it and calls OnCreate with no saved state.</summary>
        public static TActivity Launch<TActivity>() where TActivity : Activity, new()
        {
            var activity = new TActivity();
            activity.OnCreate(null);
            return activity;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }
}
