/*
 * Neither constructor adds items, so a WinMenu starts as a base Menu with fifteen empty rows.
 */
namespace Solrofen.Utils.Menus
{
    public class WinMenu: Menu
    {
        /// <summary>
        /// 空っぽ
        /// </summary>
        /// <param name="empty"></param>
        public WinMenu(int empty)
        {
            
        }
        public WinMenu(ClientPoint client = null)
        {

        }
    }
}
