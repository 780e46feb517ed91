// Starts the app as Android does, then hands over to the console screen that stands in for the phone's.
using System;
using Android.App;
using futboldeitalia.Droid;
using Xamarin.Forms.Platform.Android;

MainActivity activity = Activity.Launch<MainActivity>();
await ConsoleScreen.RunAsync(activity, Console.In, Console.Out);
