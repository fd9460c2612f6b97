namespace Sellerix.Types.Interfaces
{
    /// <summary>
    /// Marks a data transfer object.
    /// </summary>
    public interface IBaseDTO
    {
    }
}
