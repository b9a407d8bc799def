/*
 * Declares a listener delegate that takes any number of arguments as an object array.
 */
namespace PrireLin.Managers
{
    public delegate void EventListener(params object[] args);
}
