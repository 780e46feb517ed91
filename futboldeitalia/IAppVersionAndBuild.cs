/*
 * Platform contract returning the app's version and build numbers.
 */
namespace futboldeitalia
{
    public interface IAppVersionAndBuild
    {
        string GetVersionNumber();
        string GetBuildNumber();
    }
}
