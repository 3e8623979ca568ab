/*
 * Exercises IndTranslationData through its public calls: setting source and target, adding,
 * finding, hiding and removing languages, pruning to source and target, and behaviour after
 * Dispose. Each test owns a fresh instance. Lcids reduces the language list to its LCIDs in list
 * order, so order can be asserted.
 */
using System.Linq;
using IndTranstation;
using Xunit;

namespace Tests
{
	public class TranslationDataTests
	{
		private static int[] Lcids(IndTranslationData data)
		{
			return data.GetLanguages().Select(language => language.LCID).ToArray();
		}

		[Fact]
		public void SourceAndTarget()
		{
			using (IndTranslationData data = new IndTranslationData())
			{
				data.SetSource(1031);
				// Before 1033 is in the list SetTarget returns -1; the same call after adding it
				// returns 1.
				Assert.Equal(-1, data.SetTarget(1033));
				data.AddLanguage(1031);
				data.AddLanguage(1033);
				Assert.Equal(1, data.SetTarget(1033));
				Assert.Equal(1031, data.GetSource());
				Assert.Equal(1033, data.GetTarget());
			}
		}

		[Fact]
		public void AddFindAndListLanguages()
		{
			using (IndTranslationData data = new IndTranslationData())
			{
				data.AddLanguage(1031);
				data.AddLanguage(1041);
				// Adding an LCID already present returns its entry instead of a second one, so the
				// list still holds two.
				Assert.Equal(1031, data.AddLanguage(1031).LCID);
				Assert.Equal(new[] { 1031, 1041 }, Lcids(data));
				// 1031 (de-DE) yields DMY and 1041 (ja-JP) yields YMD.
				Assert.Equal(new[] { "DMY", "YMD" }, data.GetLanguages().Select(language => language.DateFormat).ToArray());
				Assert.Equal(".", data.GetLanguage(1031).DateSeparator);
				Assert.Null(data.GetLanguage(1033));
			}
		}

		[Fact]
		public void HideShowAndRemoveLanguage()
		{
			using (IndTranslationData data = new IndTranslationData())
			{
				data.SetSource(1031);
				data.AddLanguage(1031);
				data.AddLanguage(1033);
				data.AddLanguage(1041);
				// Passing true hides the language instead of removing it; it stays in the list,
				// and adding it again clears Hide.
				Assert.Equal(1, data.RemoveLanguage(1033, true));
				Assert.True(data.GetLanguage(1033).Hide);
				Assert.Equal(3, data.GetLanguages().Count);
				Assert.False(data.AddLanguage(1033).Hide);
				Assert.False(data.GetLanguage(1033).Hide);
				Assert.Equal(1, data.RemoveLanguage(1033));
				Assert.Equal(new[] { 1031, 1041 }, Lcids(data));
				// The source 1031 is not removed and an LCID already gone also gives -1; the list
				// is unchanged.
				Assert.Equal(-1, data.RemoveLanguage(1031));
				Assert.Equal(-1, data.RemoveLanguage(1033));
				Assert.Equal(new[] { 1031, 1041 }, Lcids(data));
			}
		}

		[Fact]
		public void RemoveAllButSourceAndTarget()
		{
			using (IndTranslationData data = new IndTranslationData())
			{
				foreach (uint lcid in new uint[] { 1036, 1031, 1033, 1041 })
				{
					data.AddLanguage(lcid);
				}
				data.SetSource(1041);
				data.SetTarget(1031);
				// 1036 and 1033 are dropped; the two kept stay in their added order.
				data.RemoveAllButSourceAndTarget();
				Assert.Equal(new[] { 1031, 1041 }, Lcids(data));
			}
		}

		[Fact]
		public void DisposedDataActsAsNoNativeData()
		{
			IndTranslationData data = new IndTranslationData();
			data.SetSource(1031);
			data.AddLanguage(1031);
			// Once disposed, the calls do not throw but return an empty list, -1, null and 0.
			data.Dispose();
			Assert.Empty(data.GetLanguages());
			Assert.Equal(-1, data.RemoveLanguage(1031));
			Assert.Null(data.AddLanguage(1031));
			Assert.Equal(0, data.GetSource());
		}
	}
}
