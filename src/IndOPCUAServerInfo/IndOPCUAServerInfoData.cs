/*
 * Wraps one zero-initialized COPCUaServerInfoData block that is allocated in unmanaged memory when
 * the object is built. Dispose() frees it and nulls the pointer, and a later Dispose passes a null
 * pointer, which Marshal.FreeHGlobal ignores. Only the disposing path releases the memory.
 */
using IndOPCUAServerInfo;
using IndTranstation;
using System;
using System.Runtime.InteropServices;

namespace IndOPCUAServerInfo
{
	public partial class IndOPCUAServerInfoData : IDisposable
	{
		private unsafe COPCUaServerInfoData* m_pServerInfoData;

		public unsafe IndOPCUAServerInfoData()
		{
			COPCUaServerInfoData* cOPCUaServerInfoDataPointer = (COPCUaServerInfoData*)Marshal.AllocHGlobal(sizeof(COPCUaServerInfoData));
			*cOPCUaServerInfoDataPointer = default(COPCUaServerInfoData);
			this.m_pServerInfoData = cOPCUaServerInfoDataPointer;
		}

		private unsafe void ReleaseNativeData()
		{
			Marshal.FreeHGlobal((IntPtr)this.m_pServerInfoData);
			this.m_pServerInfoData = null;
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
