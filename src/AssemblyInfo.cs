using System.Windows;

// Themes/Generic.xaml in this assembly holds the default styles, WindowBase's among them.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
