using IndWorkSheet;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IndWorkSheet
{
	
	public partial class IndStudioDocument : IDisposable
	{
		private unsafe CIndWorkSheetData* m_pWorkSheetData;

		/// <summary>
		/// Native data is released only through Dispose(true); dispose once, from the owning
		/// thread.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.bbu();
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
		private unsafe CIndStudioDocumentEnumeratorData* m_pDocumentEnumeratorData;

		/// <summary>
		/// Dispose(true) is what frees the native enumerator; skipping Dispose leaves it allocated.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.bbv();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
