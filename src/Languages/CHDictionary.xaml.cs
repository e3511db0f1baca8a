/*
 * Code-behind for a XAML dictionary: the constructor loads its markup, and the class reports
 * LanguageTypes.CH through ILanguageIdentification.
 */
using Framework.Globalization;

namespace SCommTest.Languages
{
	partial class CHDictionary : ILanguageIdentification
	{
		#region Constructor
		public CHDictionary()
		{
			this.InitializeComponent();
		}
		#endregion

		#region Implementation of ILanguageIdentification

		public LanguageTypes LanguageType
		{
			get { return LanguageTypes.CH; }
		}

		#endregion
	}
}
