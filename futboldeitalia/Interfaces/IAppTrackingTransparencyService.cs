/*
 * Contract to check tracking permission, or request it and receive the resulting status by
 * callback.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace futboldeitalia.Interfaces
{
    public interface IAppTrackingTransparencyService
    {
        Task<PermissionStatus> CheckStatusAsync();
        Task RequestAsync(Action<PermissionStatus> completionAction);
    }
}
