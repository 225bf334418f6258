namespace Talnelia.Licensing.DTO
{
    /// <summary>
    /// Marks a data transfer object that the DtoFactory can create.
    /// </summary>
    public interface IDto
    {
    }
}
