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
        public FullMenu(ClientPoint client = null)
        {

        }
    }
}
