/*
 * Two disposable wrappers, IndStudioDocument and IndStudioDocumentEnumerator, each own one
 * zero-initialized native block allocated with Marshal.AllocHGlobal in the constructor. Both
 * follow the same pattern: Dispose() calls Dispose(true), which frees the block and nulls the
 * pointer, then suppresses finalization. A second Dispose passes a null pointer to FreeHGlobal,
 * which does nothing for zero. The native structs have no fields, so each allocation is one byte,
 * the size of an empty struct.
 */
using IndWorkSheet;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IndWorkSheet
{
	
	public partial class IndStudioDocument : IDisposable
	{
		/// <summary>
		/// Valid from construction until Dispose, and null afterwards.
		/// </summary>
		private unsafe CIndWorkSheetData* m_pWorkSheetData;

		public unsafe IndStudioDocument()
		{
			CIndWorkSheetData* cIndWorkSheetDataPointer = (CIndWorkSheetData*)Marshal.AllocHGlobal(sizeof(CIndWorkSheetData));
			*cIndWorkSheetDataPointer = default(CIndWorkSheetData);
			this.m_pWorkSheetData = cIndWorkSheetDataPointer;
		}

		private unsafe void ReleaseNativeData()
		{
			Marshal.FreeHGlobal((IntPtr)this.m_pWorkSheetData);
			this.m_pWorkSheetData = null;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseNativeData();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
namespace IndWorkSheet
{
	
	public partial class IndStudioDocumentEnumerator : IDisposable
	{
		/// <summary>
		/// Valid from construction until Dispose, and null afterwards.
		/// </summary>
		private unsafe CIndStudioDocumentEnumeratorData* m_pDocumentEnumeratorData;

		public unsafe IndStudioDocumentEnumerator()
		{
			CIndStudioDocumentEnumeratorData* cIndStudioDocumentEnumeratorDataPointer = (CIndStudioDocumentEnumeratorData*)Marshal.AllocHGlobal(sizeof(CIndStudioDocumentEnumeratorData));
			*cIndStudioDocumentEnumeratorDataPointer = default(CIndStudioDocumentEnumeratorData);
			this.m_pDocumentEnumeratorData = cIndStudioDocumentEnumeratorDataPointer;
		}

		private unsafe void ReleaseNativeData()
		{
			Marshal.FreeHGlobal((IntPtr)this.m_pDocumentEnumeratorData);
			this.m_pDocumentEnumeratorData = null;
		}

		/// <summary>
		/// Dispose(false) leaves the block allocated; only the disposing path frees it.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseNativeData();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
