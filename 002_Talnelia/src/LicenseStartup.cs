using Unity;

namespace Talnelia.Licensing
{
    /// <summary>
    /// The dependency injection container of the licensing library.
    /// </summary>
    public static class LicenseStartup
    {
        /// <summary>
        /// Created once per process; every caller shares this same container.
        /// </summary>
        public static IUnityContainer DIContainer { get; } = new UnityContainer();
    }
}
