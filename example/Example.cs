using System;
using System.Globalization;
using IndTranstation;

/// <summary>
/// Sets a source and a target culture, lists each language with its date format, then keeps
/// only the source and the target.
/// </summary>
internal static class Example
{
	private static void Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.WriteLine("usage: Example SOURCE-CULTURE TARGET-CULTURE [CULTURE ...]");
			return;
		}
		using (IndTranslationData data = new IndTranslationData())
		{
			data.SetSource(new CultureInfo(args[0]).LCID);
			data.SetTarget(new CultureInfo(args[1]).LCID);
			foreach (string name in args)
			{
				data.AddLanguage((uint)new CultureInfo(name).LCID);
			}
			DateTime date = new DateTime(2026, 12, 13);
			foreach (IndTranslationLanguage language in data.GetLanguages())
			{
				Console.WriteLine("{0}: {1} \"{2}\" {3}", language.LCID, language.DateFormat, language.DateSeparator, date.ToString("d", language.GetCulture()));
			}
			data.RemoveAllButSourceAndTarget();
			Console.WriteLine("left: " + string.Join(" ", data.GetLanguages().ConvertAll(language => language.LCID.ToString())));
		}
	}
}
