/*
 * Checks how Menu puts MenuItems into rows, joins them into one text, finds them by function and
 * display and renews their codes, and how one MenuItem writes itself as text.
 */
using System;
using Solrofen.Utils;
using Xunit;

public class MenuTests
{
    static MenuItem Item(string function, string display)
    {
        MenuItem item = new MenuItem();
        item.Set(MenuItem.FUNCTION, function);
        item.Set(MenuItem.DISPLAY, display);
        return item;
    }

    [Fact]
    public void AddStoresItemsByRowForTheMenuString()
    {
        Menu menu = new Menu();
        MenuItem a = Item("a", "A");
        MenuItem b = Item("b", "B");
        MenuItem c = Item("c", "C");
        MenuItem d = Item("a", "D");
        // With no row given, Add takes the lowest free row: a gets 0, and c gets 1 because b holds
        // Five, which is stored as 4.
        Assert.True(menu.Add(a));
        Assert.True(menu.Add(b, Menu.Row.Five));
        Assert.True(menu.Add(c));
        Assert.True(menu.Add(d, 0));
        Assert.Equal("0", a.Get(MenuItem.ROW));
        Assert.Equal("4", b.Get(MenuItem.ROW));
        Assert.Equal("1", c.Get(MenuItem.ROW));
        // Items that share a row run together, each filled row ends in #;#, and the empty rows 2
        // and 3 add nothing.
        Assert.Equal(a.ToMenuItemString() + d.ToMenuItemString() + "#;#" + c.ToMenuItemString() + "#;#" + b.ToMenuItemString() + "#;#", menu.ToMenuString());

        Assert.Same(a, menu.GetMenuItem("a"));
        Assert.Same(d, menu.GetMenuItem("a", "D"));
        // Both a and d have function a, so only the display tells them apart.
        Assert.Null(menu.GetMenuItem("a", "X"));
        Assert.Null(menu.GetMenuItem("z"));

        menu.ReloadCode();
        string code = a.Get(MenuItem.CODE);
        Assert.NotEqual("", code);
        menu.ReloadCode();
        Assert.NotEqual(code, a.Get(MenuItem.CODE));
    }

    [Fact]
    public void TheMenuHoldsFifteenRows()
    {
        Menu menu = new Menu();
        for (int i = 0; i < 15; i++)
        {
            menu.Add(new MenuItem());
        }
        // The sixteenth Add finds no free row and throws.
        Exception ex = Assert.Throws<Exception>(() => menu.Add(new MenuItem()));
        Assert.Equal("Menu Rows Out Of Restrict.MENU_MAX:15", ex.Message);
    }

    [Fact]
    public void MenuItemTextFormDropsBraces()
    {
        MenuItem item = Item("pc{help}", "He{lp");
        item.Set(MenuItem.NAME, "a{b}");
        Assert.Equal("{nam#:#ab#,#dnm#:#Help#,#enb#:#true#,#cmd#:#pchelp#,#wth#:#4#,#hgh#:#1#,#ic1#:##,#ic2#:##,#cod#:##,#des#:##,#ops#:##,#val#:##,#typ#:#Button}", item.ToMenuItemString());
        Assert.True(item.IsGoodItem());
    }
}
