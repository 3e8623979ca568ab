using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace ATL
{
	/// <summary>
	/// Four-byte native layout; the two static members forward to native routines that take the
	/// handle and a partner pointer.
	/// </summary>
	[NativeCppClass]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NativeLinkOps
	{
		[SpecialName]
		public unsafe static void Link(NativeLinkOps* h, NativeLinkOps* p)
		{
			Module1.ayx(h, p);
		}

		[SpecialName]
		public unsafe static void Unlink(NativeLinkOps* h)
		{
			Module1.ayy(h);
		}
	}
}
namespace std
{
	/// <summary>
	/// Managed view of a native type; CopyFrom passes both pointers straight to native code.
	/// </summary>
	[NativeCppClass]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	internal struct NativeCopyOps
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeCopyOps* h, NativeCopyOps* p)
		{
			Module1.ayd(h, p);
		}
	}
}
namespace std
{
	[NativeCppClass]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	internal struct NativeMoveOps
	{
		[SpecialName]
		public unsafe static void MoveFrom(NativeMoveOps* h, NativeMoveOps* p)
		{
			Module1.azk(h, p);
		}
	}
}
namespace std
{
	[NativeCppClass]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	internal struct NativeOperandC
	{
		/// <summary>
		/// Combine, Merge and Join on these operand types have empty bodies, so calling them
		/// changes nothing.
		/// </summary>
		[SpecialName]
		public unsafe static void Combine(NativeOperandC* h, NativeOperandC* p)
		{
		}
	}
}
namespace std
{
	[NativeCppClass]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	internal struct NativeOperandL
	{
		[SpecialName]
		public unsafe static void Merge(NativeOperandL* h, NativeOperandL* p)
		{
		}
	}
}
namespace std
{
	[NativeCppClass]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	internal struct NativeOperandT
	{
		[SpecialName]
		public unsafe static void Join(NativeOperandT* h, NativeOperandT* p)
		{
		}
	}
}
