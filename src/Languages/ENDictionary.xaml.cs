/*
 * Code-behind for a XAML dictionary: the constructor loads its markup, and the class reports
 * LanguageTypes.EN through ILanguageIdentification.
 */
using Framework.Globalization;

namespace SCommTest.Languages
{
	partial class ENDictionary : ILanguageIdentification
	{
		#region Constructor
		public ENDictionary()
		{
			this.InitializeComponent();
		}
		#endregion

		#region Implementation of ILanguageIdentification

		public LanguageTypes LanguageType
		{
			get { return LanguageTypes.EN; }
		}

		#endregion

	}
}
