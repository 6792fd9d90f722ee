/*
 * Declares a public class with no fields or methods.
 */
namespace Solrofen.Utils
{
    public class Pool
    {
    }
}
