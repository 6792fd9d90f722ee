/*
 * Holds MenuItem objects in fifteen fixed rows that are filled through Add and read back by
 * ToMenuString, GetMenuItem and ReloadCode, each of which scans rows in index order. Automatic
 * placement shares one counter, _nowmax, that only moves forward, so each automatic Add takes a
 * new row while an Add naming a row leaves the counter alone. Items learn their row index from Add
 * through Set, and ReloadCode gives every stored item a new GUID under CODE.
 */
using System.Collections.Generic;
using System;

namespace Solrofen.Utils
{
    public class Menu
    {
        const int MENU_MAX = 15;
        private List<MenuItem>[] menu = new List<MenuItem>[MENU_MAX];
        public enum Row : int
        {
            One = 0,
            Two = 1,
            Three = 2,
            Four = 3,
            Five = 4,
            Six = 5,
            Seven = 6,
            Eight = 7,
            Nine = 8,
            Ten = 9,
            Eleven = 10,
            Twelve = 11,
            Thirty = 12,
            Fourteen = 13,
            Fifteen = 14,
            None = 99
        }
        /// <summary>
        /// None means no automatic row has been used yet; the first automatic Add moves it to One.
        /// </summary>
        private Row _nowmax = Row.None;
        public Menu()
        {
            for (int i = 0; i < MENU_MAX; i++)
            {
                menu[i] = new List<MenuItem>();
            }
        }

        public void ReloadCode()
        {
            for (int i = 0; i < MENU_MAX; i++)
            {
                foreach (MenuItem item in menu[i])
                {
                    item.Set("CODE", Guid.NewGuid().ToString());
                }
            }
        }
        public string ToMenuString()
        {
            string result = "";
            for (int i = 0; i < MENU_MAX; i++)
            {
                string row = "";
                foreach (MenuItem item in menu[i])
                {
                    row += item.ToMenuItemString();
                }
                // A row with no items, or whose items all give empty strings, adds nothing, not
                // even the separator. Example: items giving A and B make "AB#;#".
                if (row != "")
                {
                    result += row + "#;#";
                }
            }
            return result;
        }

        public bool Add(MenuItem item, Row r = Row.None)
        {
            // The check runs before the row is picked: fifteen automatic Adds move _nowmax from
            // None to Fifteen (index 14), and any Add after that throws, even one naming a row.
            if (_nowmax != Row.None && (int)_nowmax >= MENU_MAX - 1)
            {
                throw new Exception("Menu Rows Out Of Restrict.MENU_MAX:" + MENU_MAX.ToString());
            }
            if (r == Row.None)
            {
                PlusNowRow();
                r = _nowmax;
            }
            // A named row must be 0 to 14; any other cast value except 99 falls outside the array.
            menu[(int)r].Add(item);
            item.Set(MenuItem.ROW, ((int)r).ToString());
            return true;
        }
        public bool Add(MenuItem item, int row)
        {
            return Add(item, (Row)row);
        }
        private void PlusNowRow()
        {
            if (_nowmax == Row.None)
            {
                _nowmax = Row.One;
            }
            else
            {
                _nowmax = (Row)((int)_nowmax + 1);
            }
        }
        public MenuItem GetMenuItem(string fun, string name = "")
        {
            for (int i = 0; i < MENU_MAX; i++)
            {
                foreach (MenuItem it in menu[i])
                {
                    if (it.Get("FUNCTION") == fun)
                    {
                        if (name == "" || it.Get("DISPLAY") == name)
                        {
                            return it;
                        }
                    }
                }
            }
            return null;
        }
    }
}
