/*
 * Both constructors leave out any Add call, so an AppMenu has the base Menu's fifteen empty rows.
 */
namespace Solrofen.Utils.Menus
{
    public class AppMenu : Menu
    {
        /// <summary>
        /// 空っぽ
        /// </summary>
        /// <param name="empty"></param>
        public AppMenu(int empty)
        {

        }
        public AppMenu(ClientPoint client = null)
        {

        }
    }
}
