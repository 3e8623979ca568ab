/*
 * Builds an IndTranslationLanguage from three cultures and checks that it keeps the culture's
 * LCID, reports its day, month and year order and separator, and that GetCulture formats 13
 * December 2026 in that order.
 */
using System;
using System.Globalization;
using IndTranstation;
using Xunit;

namespace Tests
{
	public class TranslationLanguageTests
	{
		[Fact]
		public void LanguageFromCultureFormatsDatesInItsOrder()
		{
			DateTime date = new DateTime(2026, 12, 13);
			string[][] cases =
			{
				new[] { "de-DE", "DMY", ".", "13.12.2026" },
				new[] { "en-US", "MDY", "/", "12/13/2026" },
				new[] { "ja-JP", "YMD", "/", "2026/12/13" },
			};
			foreach (string[] c in cases)
			{
				CultureInfo culture = new CultureInfo(c[0]);
				IndTranslationLanguage language = new IndTranslationLanguage(culture);
				Assert.Equal(culture.LCID, language.LCID);
				// For de-DE the short date 13.12.2026 puts the day first, so DateFormat is DMY
				// with separator ".".
				Assert.Equal(c[1], language.DateFormat);
				Assert.Equal(c[2], language.DateSeparator);
				Assert.Equal(c[3], date.ToString("d", language.GetCulture()));
				language.MapTranslations.Add("Open", "Open");
			}
		}
	}
}
