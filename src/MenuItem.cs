/*
 * Describes one button of the remote control panel as an Entity whose settings use the key
 * constants below. The constructor sets every key, so Get returns a default instead of a missing
 * value. ToMenuItemString turns the settings into the text form sent to clients. Child items are
 * kept in a list outside the settings dictionary, so they are not part of what Entity saves.
 */
using System;
using System.Collections.Generic;

namespace Solrofen.Utils
{
    public class MenuItem : Entity
    {

        public const string NAME = "NAME";
        public const string ENABLED = "ENABLED";
        public const string DISPLAY = "DISPLAY";
        public const string DESCRIPTION = "DESCRIPTION";
        public const string WIDTH = "WIDTH";
        public const string HEIGHT = "HEIGHT";
        public const string ICON = "ICON";
        public const string ICON2 = "ICON2";
        public const string FUNCTION = "FUNCTION";
        public const string CODE = "CODE";
        public const string ROW = "ROW";
        public const string TYPE = "TYPE";
        public const string OPTIONS = "OPTIONS";
        public const string VALUE = "VALUE";
        public const string MSG = "MSG";

        private List<MenuItem> subItems = new List<MenuItem>();

        /// <summary>
        /// The defaults describe an enabled button four columns wide and one row high. ENABLED uses
        /// lowercase "true", not Entity.TRUE.
        /// </summary>
        public MenuItem()
        {
            this.Set(NAME, "");
            this.Set(DISPLAY, "");
            this.Set(DESCRIPTION, "");
            this.Set(ENABLED, "true");
            this.Set(FUNCTION, "");
            this.Set(WIDTH, ((int)ColumnAndRow.Four).ToString());
            this.Set(HEIGHT, ((int)ColumnAndRow.One).ToString());
            this.Set(ICON, "");
            this.Set(ICON2, "");
            this.Set(CODE, "");
            this.Set(ROW, "");
            this.Set(TYPE, MenuType.Button.ToString());
            this.Set(OPTIONS, "");
            this.Set(VALUE, "");
            this.Set(MSG, "");
        }

        /// <summary>
        /// Returns 0 when ROW is empty or not an integer.
        /// </summary>
        public int GetRow()
        {
            try
            {
                return int.Parse(this.Get(ROW));
            }
            catch { return 0; }

        }

        public void SetSize(ColumnAndRow column, ColumnAndRow row)
        {
            this.Set(WIDTH, ((int)column).ToString());
            this.Set(HEIGHT, ((int)row).ToString());
        }

        public enum ColumnAndRow { One = 1, Two, Three, Four };

        public enum MenuType { Button, OptionSet}

        /// <summary>
        /// Writes each key as a short code paired with its value by "#:#", separates the pairs with
        /// "#,#" and wraps the whole in braces. Braces inside values are removed so the outer pair
        /// is the only one; for example, NAME "a{b}" becomes nam#:#ab.
        /// </summary>
        public string ToMenuItemString()
        {
            return ("{" 
                 + ( "nam#:#" + this.Get(MenuItem.NAME)
                + "#,#dnm#:#" + this.Get(MenuItem.DISPLAY)
                + "#,#enb#:#" + this.Get(MenuItem.ENABLED)
                + "#,#cmd#:#" + this.Get(MenuItem.FUNCTION)
                + "#,#wth#:#" + this.Get(MenuItem.WIDTH)
                + "#,#hgh#:#" + this.Get(MenuItem.HEIGHT)
                + "#,#ic1#:#" + this.Get(MenuItem.ICON)
                + "#,#ic2#:#" + this.Get(MenuItem.ICON2)
                + "#,#cod#:#" + this.Get(MenuItem.CODE)
                + "#,#des#:#" + this.Get(MenuItem.DESCRIPTION)
                + "#,#ops#:#" + this.Get(MenuItem.OPTIONS)
                + "#,#val#:#" + this.Get(MenuItem.VALUE)
                + "#,#typ#:#" + this.Get(MenuItem.TYPE)
                ).Replace("{", "").Replace("}", "")
                + "}");
        }

        public int GetKidMenuItemCount()
        {
            return this.subItems.Count;
        }

        /// <summary>
        /// An item is valid when it has at most four children and none of them has children of its
        /// own, so menus are one level deep.
        /// </summary>
        public bool IsGoodItem()
        {
            foreach (var p in this.subItems)
            {
                if (p.GetKidMenuItemCount() > 0)
                {
                    return false;
                }
            }
            if (this.GetKidMenuItemCount() > 4)
            {
                return false;
            }
            return true;

        }
    }
}
