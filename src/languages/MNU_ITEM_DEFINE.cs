/*
 * Declares an internal class with no members in the languages namespace.
 */
namespace Solrofen.Utils.languages
{
    class MNU_ITEM_DEFINE 
    {
        
    }
}
