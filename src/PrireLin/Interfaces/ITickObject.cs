/*
 * Declares a contract requiring one parameterless Update method that returns nothing.
 */
namespace PrireLin.Interfaces
{
    public interface ITickObject
    {
        void Update();
    }
}
