/*
 * Checks that three wrapper classes hold a non-null native pointer in a private instance field
 * once constructed and that Dispose clears it. Each wrapper is paired with its field's name, which
 * is read by reflection and unboxed as a pointer.
 */
using System;
using System.Reflection;
using IndOPCUAServerInfo;
using IndWorkSheet;
using Xunit;

namespace Tests
{
	public class NativeDataTests
	{
		private static unsafe bool HoldsNativeData(object wrapper, string field)
		{
			object value = wrapper.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wrapper);
			// GetValue returns the pointer boxed as a System.Reflection.Pointer, so Pointer.Unbox
			// is needed to compare it with null.
			return Pointer.Unbox(value) != null;
		}

		[Fact]
		public void WrappersHoldNativeDataUntilDisposed()
		{
			Tuple<IDisposable, string>[] wrappers =
			{
				Tuple.Create<IDisposable, string>(new IndOPCUAServerInfoData(), "m_pServerInfoData"),
				Tuple.Create<IDisposable, string>(new IndStudioDocument(), "m_pWorkSheetData"),
				Tuple.Create<IDisposable, string>(new IndStudioDocumentEnumerator(), "m_pDocumentEnumeratorData"),
			};
			foreach (Tuple<IDisposable, string> wrapper in wrappers)
			{
				Assert.True(HoldsNativeData(wrapper.Item1, wrapper.Item2));
				// Dispose sits between the two checks; the second expects the field to be null
				// afterwards.
				wrapper.Item1.Dispose();
				Assert.False(HoldsNativeData(wrapper.Item1, wrapper.Item2));
			}
		}
	}
}
