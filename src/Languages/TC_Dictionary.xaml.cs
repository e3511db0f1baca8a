/*
 * Code-behind for a XAML dictionary: the constructor loads its markup, and the class reports
 * LanguageTypes.CHT through ILanguageIdentification.
 */
using Framework.Globalization;

namespace SCommTest.Languages
{
	partial class TC_Dictionary : ILanguageIdentification
	{
		#region Constructor
		public TC_Dictionary()
		{
			this.InitializeComponent();
		}
		#endregion

		#region Implementation of ILanguageIdentification

		public LanguageTypes LanguageType
		{
			get { return LanguageTypes.CHT; }
		}

		#endregion

	}
}
