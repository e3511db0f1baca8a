namespace Framework.Globalization
{
    /// <summary>
    /// The languages that a dictionary can hold: Simplified Chinese, English and Traditional
    /// Chinese.
    /// </summary>
    public enum LanguageTypes
    {
        CH,
        EN,
        CHT
    }
}
