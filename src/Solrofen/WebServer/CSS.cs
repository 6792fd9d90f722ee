/*
 * Keeps the button and message style definitions as JavaScript object-literal bodies stored in C#
 * string constants. Each string is a run of name: value pairs ending in a trailing comma and
 * carrying \r\n plus indentation, so it reads as lines of script once placed inside braces.
 * Unquoted values such as ENABLED_BUTTON_COLOR or PANEL_COLOR are bare script identifiers, not
 * strings, so the text only evaluates where script defines them. Styles come in enabled and
 * disabled pairs that differ only in the enabled flag, the ENABLED_ or DISABLED_ colour names and,
 * for plain buttons, the border.
 */
namespace Solrofen.WebServer
{
	/// <summary>
	/// Holds constants only; each string's name entry repeats the constant's name in lowercase,
	/// except OptionSetButtonStyle.
	/// </summary>
	public class CSS
	{
		/// <summary>
		/// Enabled menu button: width 250, height 60, cornerradius 1, fntsize 18, border 0, and
		/// icon false with iconw and iconh 0.
		/// </summary>
		public const string MenuButtonEnabledStyle = "  name: 'menubuttonenabledstyle',\r\n                enabled: true,\r\n                border: 0,\r\n                bordercolor: ENABLED_BORDER_COLOR,\r\n                btncolor: ENABLED_BUTTON_COLOR,\r\n                btnpressedcolor: ENABLED_BUTTON_COLOR_MOVEON,\r\n                opacity: 0.5,\r\n                width: 250,\r\n                height: 60,\r\n                cornerradius: 1,\r\n                fntcolor: ENABLED_FONT_COLOR,\r\n                fntpressedcolor: ENABLED_FONT_COLOR_MOVEON,\r\n                fntsize: 18,\r\n                xbtn: false,\r\n                longpress:0,\r\n                icon: false,\r\n                iconw: 0,\r\n                iconh: 0,";

		/// <summary>
		/// Disabled twin of MenuButtonEnabledStyle: same geometry, enabled false and DISABLED_
		/// colour names.
		/// </summary>
		public const string MenuButtonDisabledStyle = "  name: 'menubuttondisabledstyle',\r\n                enabled: false,\r\n                border: 0,\r\n                bordercolor: DISABLED_BORDER_COLOR,\r\n                btncolor: DISABLED_BUTTON_COLOR,\r\n                btnpressedcolor: DISABLED_BUTTON_COLOR_MOVEON,\r\n                opacity: 0.5,\r\n                width: 250,\r\n                height: 60,\r\n                cornerradius: 1,\r\n                fntcolor: DISABLED_FONT_COLOR,\r\n                fntpressedcolor: DISABLED_FONT_COLOR_MOVEON,\r\n                fntsize: 18,\r\n                xbtn: false,\r\n                longpress:0,\r\n                icon: false,\r\n                iconw: 0,\r\n                iconh: 0,";

		/// <summary>
		/// Same as MenuButtonEnabledStyle except icon true and a 32 by 32 icon size, leaving the
		/// 250 by 60 button unchanged.
		/// </summary>
		public const string IconMenuButtonEnabledStyle = "  name: 'iconmenubuttonenabledstyle',\r\n                enabled: true,\r\n                border: 0,\r\n                bordercolor: ENABLED_BORDER_COLOR,\r\n                btncolor: ENABLED_BUTTON_COLOR,\r\n                btnpressedcolor: ENABLED_BUTTON_COLOR_MOVEON,\r\n                opacity: 0.5,\r\n                width: 250,\r\n                height: 60,\r\n                cornerradius: 1,\r\n                fntcolor: ENABLED_FONT_COLOR,\r\n                fntpressedcolor: ENABLED_FONT_COLOR_MOVEON,\r\n                fntsize: 18,\r\n                xbtn: false,\r\n                longpress:0,\r\n                icon: true,\r\n                iconw: 32,\r\n                iconh: 32,";

		/// <summary>
		/// Disabled twin of IconMenuButtonEnabledStyle, with the same 32 by 32 icon and DISABLED_
		/// colour names.
		/// </summary>
		public const string IconMenuButtonDisabledStyle = "  name: 'iconmenubuttondisabledstyle',\r\n                enabled: false,\r\n                border: 0,\r\n                bordercolor: DISABLED_BORDER_COLOR,\r\n                btncolor: DISABLED_BUTTON_COLOR,\r\n                btnpressedcolor: DISABLED_BUTTON_COLOR_MOVEON,\r\n                opacity: 0.5,\r\n                width: 250,\r\n                height: 60,\r\n                cornerradius: 1,\r\n                fntcolor: DISABLED_FONT_COLOR,\r\n                fntpressedcolor: DISABLED_FONT_COLOR_MOVEON,\r\n                fntsize: 18,\r\n                xbtn: false,\r\n                longpress:0,\r\n                icon: true,\r\n                iconw: 32,\r\n                iconh: 32,";

		/// <summary>
		/// Smaller plain button, 100 by 30 with cornerradius 5 and fntsize 17. The //2 after
		/// border:0 is a script line comment that ends at the following \r\n; joining the lines
		/// without the break would comment out every later property.
		/// </summary>
		public const string ButtonEnabledStyle = "  name: 'buttonenabledstyle',\r\n                enabled:true,\r\n                border:0,//2,\r\n                bordercolor:ENABLED_BORDER_COLOR,\r\n                btncolor:ENABLED_BUTTON_COLOR,\r\n                btnpressedcolor:ENABLED_BUTTON_COLOR_MOVEON ,\r\n                opacity:0.5,\r\n                width:100,\r\n                height:30,\r\n                cornerradius:5,\r\n                fntcolor:ENABLED_FONT_COLOR,\r\n                fntpressedcolor:ENABLED_FONT_COLOR_MOVEON ,\r\n                fntsize: 17,\r\n                xbtn: false,\r\n                longpress:0,\r\n                icon:false,\r\n                iconw: 0,\r\n                iconh: 0,";

		/// <summary>
		/// Disabled twin of ButtonEnabledStyle; unlike the enabled form it sets border to 2 where
		/// the enabled form has 0.
		/// </summary>
		public const string ButtonDisabledStyle = "  name: 'buttondisabledstyle',\r\n                enabled:false,\r\n                border:2,\r\n                bordercolor:DISABLED_BORDER_COLOR,\r\n                btncolor:DISABLED_BUTTON_COLOR,\r\n                btnpressedcolor:DISABLED_BUTTON_COLOR_MOVEON,\r\n                opacity:0.5,\r\n                width:100,\r\n                height:30,\r\n                cornerradius:5,\r\n                fntcolor:DISABLED_FONT_COLOR,\r\n                fntpressedcolor:DISABLED_FONT_COLOR_MOVEON,\r\n                fntsize: 17,\r\n                xbtn: false,\r\n                longpress:0,\r\n                icon:false,\r\n                iconw: 0,\r\n                iconh: 0,";

		/// <summary>
		/// Icon button: 100 by 45 rather than 30, border 1, fntsize 15, and a 32 by 32 icon.
		/// </summary>
		public const string IconButtonEnabledStyle = "  name: 'iconbuttonenabledstyle',\r\n                enabled:true,\r\n                border:1,\r\n                bordercolor: ENABLED_BORDER_COLOR,\r\n                btncolor: ENABLED_BUTTON_COLOR,\r\n                btnpressedcolor: ENABLED_BUTTON_COLOR_MOVEON,\r\n                opacity:0.5,\r\n                width:100,\r\n                height:45,\r\n                cornerradius:5,\r\n                fntcolor: ENABLED_FONT_COLOR,\r\n                fntpressedcolor: ENABLED_FONT_COLOR_MOVEON,\r\n                fntsize: 15,\r\n                xbtn: false,\r\n                longpress:0,\r\n                icon:true,\r\n                iconw:32,\r\n                iconh:32,";

		/// <summary>
		/// Disabled twin of IconButtonEnabledStyle; the border stays 1 in both forms.
		/// </summary>
		public const string IconButtonDisabledStyle = "  name: 'iconbuttondisabledstyle',\r\n                enabled:false,\r\n                border:1,\r\n                bordercolor: DISABLED_BORDER_COLOR,\r\n                btncolor: DISABLED_BUTTON_COLOR,\r\n                btnpressedcolor: DISABLED_BUTTON_COLOR_MOVEON,\r\n                opacity:0.5,\r\n                width:100,\r\n                height:45,\r\n                cornerradius:5,\r\n                fntcolor: DISABLED_FONT_COLOR,\r\n                fntpressedcolor: DISABLED_FONT_COLOR_MOVEON,\r\n                fntsize: 15,\r\n                xbtn: false,\r\n                longpress:0,\r\n                icon:true,\r\n                iconw:32,\r\n                iconh:32,";

		/// <summary>
		/// Message panel style with panelshadow 5, titleheight 40, titlefnt 17 and messagefnt 20;
		/// iconw and iconh are 0 and txtlen is 100.
		/// </summary>
		public const string ImageMessageStyle = "  name: 'imagemessagestyle',\r\n                panelcolor: PANEL_COLOR,\r\n                panelshadow:5,\r\n                panelshadowcolor: SHADOW_COLOR,\r\n                titlecolor: TITLE_COLOR,\r\n                titletxtcolor: ENABLED_FONT_COLOR,\r\n                titlefnt: 17,\r\n                titleheight: 40,\r\n                iconw: 0,\r\n                iconh: 0,\r\n                messagetxtcolor: ENABLED_FONT_COLOR,\r\n                messagefnt: 20,\r\n                fntcolor: ENABLED_FONT_COLOR,\r\n                fntsize: 18,\r\n                txtlen: 100,";

		/// <summary>
		/// Same panel values as ImageMessageStyle but with iconw and iconh 32 and txtlen 200, so
		/// the two differ only in those three fields and the name.
		/// </summary>
		public const string TextMessageStyle = "  name: 'textmessagestyle',\r\n                panelcolor: PANEL_COLOR,\r\n                panelshadow: 5,\r\n                panelshadowcolor: SHADOW_COLOR,\r\n                titlecolor: TITLE_COLOR,\r\n                titletxtcolor: ENABLED_FONT_COLOR,\r\n                titlefnt: 17,\r\n                titleheight: 40,\r\n                messagetxtcolor: ENABLED_FONT_COLOR,\r\n                messagefnt: 20,\r\n                iconw: 32,\r\n                iconh: 32,\r\n                fntcolor: ENABLED_FONT_COLOR,\r\n                fntsize: 18,\r\n                txtlen: 200,";

		/// <summary>
		/// Button style for option sets, 250 by 60 like the menu buttons, with panelcolor,
		/// optionsfntsize 15 and no enabled, border or cornerradius entries; its name reads
		/// 'optionsetbuttontype', which anything matching by name must use as written.
		/// </summary>
		public const string OptionSetButtonStyle = "  name: 'optionsetbuttontype',\r\n                panelcolor: PANEL_COLOR,\r\n                width: 250,\r\n                height: 60,\r\n                opacity:0.5,\r\n                btncolor: ENABLED_BUTTON_COLOR,\r\n                btnpressedcolor: ENABLED_BUTTON_COLOR_MOVEON,\r\n                fntcolor: ENABLED_FONT_COLOR,\r\n                fntpressedcolor: ENABLED_FONT_COLOR_MOVEON,\r\n                fntsize: 18,\r\n                optionsfntsize:15,";

	}
}
