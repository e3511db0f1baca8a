namespace Framework.Globalization
{
    /// <summary>
    /// Implemented by each language dictionary, so the one in use can be found and replaced.
    /// </summary>
    public interface ILanguageIdentification
    {
        LanguageTypes LanguageType { get; }
    }
}
