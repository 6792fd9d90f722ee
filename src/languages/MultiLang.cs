namespace Solrofen.Utils.languages
{
    public enum MultiLang
    {
        ENG = 0,
        JPN = 1,
        CHN = 2
    }
}
