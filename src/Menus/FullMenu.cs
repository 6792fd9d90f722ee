using Solrofen.Utils.languages;

namespace Solrofen.Utils.Menus
{
    public class FullMenu : Menu
    {
        /// <summary>
        /// 空っぽ
        /// </summary>
        /// <param name="empty"></param>
        public FullMenu(int empty)
        {
            
        }
        /// <summary>
        /// One button for each PC action, its FUNCTION the action's alias (see Actions).
        /// </summary>
        public FullMenu(ClientPoint client = null)
        {
            MenuItem help = new MenuItem();
            help.Set(MenuItem.FUNCTION, "pchelp");
            help.Set(MenuItem.DISPLAY, "Help");
            this.Add(help);
            MenuItem connections = new MenuItem();
            connections.Set(MenuItem.FUNCTION, "pcconnections");
            connections.Set(MenuItem.DISPLAY, MutipleLanguage.GetString(MNU_PC_CONNECTIONS.KEY, MultiLang.ENG));
            this.Add(connections);
        }
    }
}
