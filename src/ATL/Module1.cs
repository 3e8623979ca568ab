/*
 * Declares native-layout structs and the static routines in Module1 that manage them in unmanaged
 * memory. The translation routines keep a CIndTranslationData holding a source LCID, a target LCID
 * and a growable array of pointers to separately allocated CIndTranslationLanguage blocks.
 * Languages are found by a linear LCID scan, then added, hidden or freed through that array. The
 * small ops structs forward their static members to Module1's copy, clear and move routines.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace ATL
{
	/// <summary>
	/// A four-byte value handled only as a whole: Link copies it and Unlink resets it to zero
	/// through Module1.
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
			Module1.Link(h, p);
		}

		[SpecialName]
		public unsafe static void Unlink(NativeLinkOps* h)
		{
			Module1.Unlink(h);
		}
	}
}
namespace std
{
	[NativeCppClass]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	internal struct NativeCopyOps
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeCopyOps* h, NativeCopyOps* p)
		{
			Module1.CopyFrom(h, p);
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
			Module1.MoveFrom(h, p);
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

/// <summary>
/// Only the LCID at offset 0 and the hide flag at offset 64 are named, but the struct is 68 bytes,
/// so each allocation in AddLanguage covers the whole block.
/// </summary>
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Explicit, Size = 68)]
internal struct CIndTranslationLanguage
{
	[FieldOffset(0)]
	public uint m_lcid;

	/// <summary>
	/// Nonzero means hidden; AddLanguage starts it at zero, so a new language is shown.
	/// </summary>
	[FieldOffset(64)]
	public int m_hide;
}

/// <summary>
/// A pointer array with m_nSize used slots; each slot owns its own AllocHGlobal block, and the
/// array is itself an AllocHGlobal block that stays null until the first language is added.
/// </summary>
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal unsafe struct NativeLanguageList
{
	public CIndTranslationLanguage** m_pData;

	public int m_nSize;
}

/// <summary>
/// A zeroed instance holds source 0, target 0 and an empty list with a null array, which the
/// routines below accept.
/// </summary>
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct CIndTranslationData
{
	public uint m_source;

	public uint m_target;

	public NativeLanguageList m_languages;
}

[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct COPCUaServerInfoData
{
}

[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct CIndWorkSheetData
{
}

[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct CIndStudioDocumentEnumeratorData
{
}

/// <summary>
/// The module's native routines, over unmanaged memory.
/// </summary>
internal static unsafe class Module1
{
	internal static void Link(ATL.NativeLinkOps* h, ATL.NativeLinkOps* p)
	{
		*h = *p;
	}

	internal static void Unlink(ATL.NativeLinkOps* h)
	{
		*h = default(ATL.NativeLinkOps);
	}

	internal static void CopyFrom(std.NativeCopyOps* h, std.NativeCopyOps* p)
	{
		*h = *p;
	}

	/// <summary>
	/// Copies the value, then zeroes the source, so after the call only h holds it.
	/// </summary>
	internal static void MoveFrom(std.NativeMoveOps* h, std.NativeMoveOps* p)
	{
		*h = *p;
		*p = default(std.NativeMoveOps);
	}

	internal static void AfxThrowInvalidArgException()
	{
		throw new ArgumentException();
	}

	internal static void SetSource(CIndTranslationData* data, uint source)
	{
		data->m_source = source;
	}

	internal static uint GetSource(CIndTranslationData* data)
	{
		return data->m_source;
	}

	/// <summary>
	/// Stores the target and returns its index in the language list, or -1 when the list does not
	/// hold it.
	/// </summary>
	internal static int SetTarget(CIndTranslationData* data, uint target)
	{
		data->m_target = target;
		return Module1.IndexOf(data, target);
	}

	internal static uint GetTarget(CIndTranslationData* data)
	{
		return data->m_target;
	}

	internal static NativeLanguageList* GetLanguages(CIndTranslationData* data)
	{
		return &data->m_languages;
	}

	/// <summary>
	/// Returns the live native block, so writes through it, such as clearing m_hide, change the
	/// stored language; returns null when the LCID is absent.
	/// </summary>
	internal static CIndTranslationLanguage* GetLanguage(CIndTranslationData* data, uint lcid)
	{
		int index = Module1.IndexOf(data, lcid);
		return index < 0 ? null : data->m_languages.m_pData[index];
	}

	/// <summary>
	/// Appends a new, shown language with that LCID.
	/// </summary>
	internal static CIndTranslationLanguage* AddLanguage(CIndTranslationData* data, uint lcid)
	{
		NativeLanguageList* list = &data->m_languages;
		CIndTranslationLanguage* language = (CIndTranslationLanguage*)Marshal.AllocHGlobal(sizeof(CIndTranslationLanguage));
		*language = default(CIndTranslationLanguage);
		language->m_lcid = lcid;
		// The array grows by exactly one pointer per call: with two languages it is resized to
		// three pointer slots and the new one lands at index 2.
		IntPtr size = (IntPtr)((list->m_nSize + 1) * sizeof(CIndTranslationLanguage*));
		// ReAllocHGlobal refuses a null block, so the first array is allocated.
		list->m_pData = (CIndTranslationLanguage**)(list->m_pData == null ? Marshal.AllocHGlobal(size) : Marshal.ReAllocHGlobal((IntPtr)list->m_pData, size));
		list->m_pData[list->m_nSize] = language;
		list->m_nSize++;
		return language;
	}

	/// <summary>
	/// Spares the source, the target and an unknown LCID (-1); otherwise hides the language, or
	/// frees it and closes the gap, and returns the index it had.
	/// </summary>
	internal static int RemoveLanguage(CIndTranslationData* data, uint lcid, int hide)
	{
		NativeLanguageList* list = &data->m_languages;
		int index = Module1.IndexOf(data, lcid);
		if (index < 0 || lcid == data->m_source || lcid == data->m_target)
		{
			return -1;
		}
		if (hide != 0)
		{
			list->m_pData[index]->m_hide = hide;
			return index;
		}
		// The block is freed before the shift, and the tail moves down one slot: with four
		// languages and index 1, entries 2 and 3 move to 1 and 2 and the count drops to 3, while
		// the array keeps its allocated size.
		Marshal.FreeHGlobal((IntPtr)list->m_pData[index]);
		list->m_nSize--;
		for (int i = index; i < list->m_nSize; i++)
		{
			list->m_pData[i] = list->m_pData[i + 1];
		}
		return index;
	}

	/// <summary>
	/// A linear scan that returns the first match; hidden languages are still found, which lets
	/// AddLanguage show them again and RemoveLanguage free them.
	/// </summary>
	private static int IndexOf(CIndTranslationData* data, uint lcid)
	{
		for (int i = 0; i < data->m_languages.m_nSize; i++)
		{
			if (data->m_languages.m_pData[i]->m_lcid == lcid)
			{
				return i;
			}
		}
		return -1;
	}
}
