using Talnelia.Licensing.DTO;
using Unity;
namespace Talnelia.Licensing.Factories {
    public class DtoFactory : IDtoFactory {
        /// <summary>
        /// Initializes a new instance of the <see cref="DtoFactory"/> class.
        /// </summary>
        public DtoFactory() {

        }

        /// <summary>
        /// Gets the dto.
        /// </summary>
        /// <typeparam name="T">The type of DTO.</typeparam>
        /// <returns>The DTO of type T.</returns>
        public T GetDto<T>() where T : IDto {
            // Depends on LicenseStartup.DIContainer being set up; a type it cannot resolve makes
            // Resolve throw.
            var obj = LicenseStartup.DIContainer.Resolve<T>();
            return obj;
        }
    }
}
