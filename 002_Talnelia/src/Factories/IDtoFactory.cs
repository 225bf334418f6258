using Talnelia.Licensing.DTO;
namespace Talnelia.Licensing.Factories
{ 
    /// <summary>
    /// Only types implementing IDto can be requested through this factory.
    /// </summary>
    public interface IDtoFactory
    {
        /// <summary>
        /// Creates the specified Dto Type, requires Type specification in T.
        /// </summary>
        T GetDto<T>() where T : IDto;
    }
}
