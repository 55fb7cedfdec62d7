/*
 * Empty class; ModelElement holds one lazily created instance of it.
 */
namespace App.Caching
{
  public class RegistryRoot
  {
    internal RegistryRoot()
    {
    }
  }
}
