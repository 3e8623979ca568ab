/*
 * Exposes Module1's unmanaged translation data as managed objects. IndTranslationData owns one
 * CIndTranslationData block from construction until Dispose, forwards source, target and language
 * changes to Module1, and turns native languages into IndTranslationLanguage objects. Those
 * objects are copies built from the native LCID and hide flag, with date order and separator taken
 * from that LCID's culture, and changing them does not write back. IndTranslationLanguage also
 * maps a CultureInfo's short date pattern to one of three order codes and rebuilds a culture from
 * them.
 */
using IndTranstation;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace IndTranstation
{
	public class IndTranslationLanguage
	{
		/// <summary>
		/// Holds DMY, MDY or YMD after SetCultureInfo, or an empty string from the parameterless
		/// constructor; GetCulture treats anything other than DMY or YMD as month first.
		/// </summary>
		private string m_dateFormat;

		private string m_dateSeparator;

		private Dictionary<string, string> m_mapTranslations;

		private int m_lcid;

		private bool m_hide;

		public string DateFormat
		{
			get
			{
				string result = this.m_dateFormat;
				return result;
			}
			set
			{
				this.m_dateFormat = value;
				return;
			}
		}

		public string DateSeparator
		{
			get
			{
				string result = this.m_dateSeparator;
				return result;
			}
			set
			{
				this.m_dateSeparator = value;
				return;
			}
		}

		public Dictionary<string, string> MapTranslations
		{
			get
			{
				Dictionary<string, string> result = this.m_mapTranslations;
				return result;
			}
			set
			{
				this.m_mapTranslations = value;
				return;
			}
		}

		public int LCID
		{
			get
			{
				int result = this.m_lcid;
				return result;
			}
			set
			{
				this.m_lcid = value;
				return;
			}
		}

		public bool Hide
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = this.m_hide;
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_hide = value;
				return;
			}
		}

		/// <summary>
		/// Copies LCID, date order and separator from the culture; translations start empty.
		/// </summary>
		public IndTranslationLanguage(CultureInfo ci)
		{
			this.SetCultureInfo(ci);
			this.m_mapTranslations = new Dictionary<string, string>();
		}

		/// <summary>
		/// Empty format and LCID 0; GetCulture on this state throws CultureNotFoundException, as
		/// LCID 0 is no culture.
		/// </summary>
		public IndTranslationLanguage()
		{
			this.m_dateFormat = "";
			this.m_dateSeparator = "";
			this.m_mapTranslations = new Dictionary<string, string>();
			this.m_lcid = 0;
			this.m_hide = false;
		}

		/// <summary>
		/// Takes LCID, date order and separator from the native language's culture and Hide from
		/// its flag; translations start empty.
		/// </summary>
		internal unsafe IndTranslationLanguage(CIndTranslationLanguage* pLanguage, CIndTranslationData* pTranslationData)
		{
			// new CultureInfo throws CultureNotFoundException when the native LCID names no
			// culture, so one such entry makes GetLanguages throw.
			this.SetCultureInfo(new CultureInfo((int)pLanguage->m_lcid));
			this.m_hide = pLanguage->m_hide != 0;
			this.m_mapTranslations = new Dictionary<string, string>();
		}

		/// <summary>
		/// Builds a fresh culture for the stored LCID and replaces its short date patterns with one
		/// pattern made from the order code and separator; for DMY with separator "." the pattern
		/// is "dd.MM.yyyy".
		/// </summary>
		public CultureInfo GetCulture()
		{
			CultureInfo result = default(CultureInfo);
			List<string> strs = null;
			result = new CultureInfo(this.m_lcid);
			string str = this.m_dateSeparator;
			result.DateTimeFormat.DateSeparator = str;
			string strs1 = "";
			if (this.m_dateFormat.CompareTo(IndTranslationLanguage.DMY) != 0)
			{
				if (this.m_dateFormat.CompareTo(IndTranslationLanguage.YMD) != 0)
				{
					strs1 = string.Concat("MM", this.m_dateSeparator, "dd", this.m_dateSeparator, "yyyy");
				}
				else
				{
					strs1 = string.Concat("yyyy", this.m_dateSeparator, "MM", this.m_dateSeparator, "dd");
				}
			}
			else
			{
				strs1 = string.Concat("dd", this.m_dateSeparator, "MM", this.m_dateSeparator, "yyyy");
			}
			strs = new List<string>();
			strs.Add(strs1);
			// With 'd' this sets the short date patterns, so the single pattern becomes
			// ShortDatePattern; a CultureInfo built from an LCID is writable, which this call
			// needs.
			result.DateTimeFormat.SetAllDateTimePatterns(strs.ToArray(), 'd');
			return result;
		}

		/// <summary>
		/// Reads the first short date pattern, lowercased so 'M' and 'm' compare alike, and picks
		/// the order from where d, m and y first appear.
		/// </summary>
		public void SetCultureInfo(CultureInfo ci)
		{
			string shortDatePattern = null;
			int dayIndex;
			int monthIndex;
			int yearIndex;
			int lCID = ci.LCID;
			this.m_lcid = lCID;
			shortDatePattern = ci.DateTimeFormat.GetAllDateTimePatterns('d')[0].ToLower();
			dayIndex = shortDatePattern.IndexOf('d');
			monthIndex = shortDatePattern.IndexOf('m');
			yearIndex = shortDatePattern.IndexOf('y');
			// "dd/MM/yyyy" gives d 0, m 3, y 6, so DMY; "M/d/yyyy" gives m 0, d 2, y 4 and falls
			// to MDY; "yyyy-MM-dd" gives y 0, m 5, d 8, fails both tests and becomes YMD.
			if (dayIndex < monthIndex && monthIndex < yearIndex)
			{
				string dMY = IndTranslationLanguage.DMY;
				this.m_dateFormat = dMY;
			}
			else if (yearIndex >= monthIndex || monthIndex >= dayIndex)
			{
				string mDY = IndTranslationLanguage.MDY;
				this.m_dateFormat = mDY;
			}
			else
			{
				string yMD = IndTranslationLanguage.YMD;
				this.m_dateFormat = yMD;
			}
			string dateSeparator = ci.DateTimeFormat.DateSeparator;
			this.m_dateSeparator = dateSeparator;
		}

		/// <summary>
		/// SetCultureInfo stores these codes and GetCulture compares the stored code with them by
		/// value.
		/// </summary>
		public static string DMY = "DMY";

		public static string MDY = "MDY";

		public static string YMD = "YMD";
	}
}
namespace IndTranstation
{
	
	public partial class IndTranslationData : IDisposable
	{
		/// <summary>
		/// Null after ReleaseNativeData; the accessors other than GetLanguage check it first and
		/// then either do nothing or return 0, -1, null or an empty list.
		/// </summary>
		private unsafe CIndTranslationData* m_pTranslationData;

		public unsafe IndTranslationData()
		{
			CIndTranslationData* cIndTranslationDataPointer = (CIndTranslationData*)Marshal.AllocHGlobal(sizeof(CIndTranslationData));
			*cIndTranslationDataPointer = default(CIndTranslationData);
			this.m_pTranslationData = cIndTranslationDataPointer;
		}

		/// <summary>
		/// Frees every language, the language array and the native data.
		/// </summary>
		private unsafe void ReleaseNativeData()
		{
			// The null check makes a second Dispose do nothing. Each language block is freed
			// before the array that points to them, and the array, which is still null if no
			// language was ever added, is freed before the data itself.
			if ((IntPtr)this.m_pTranslationData != IntPtr.Zero)
			{
				NativeLanguageList* languageListPointer = Module1.GetLanguages(this.m_pTranslationData);
				for (int num = 0; num < languageListPointer->m_nSize; num++)
				{
					Marshal.FreeHGlobal((IntPtr)languageListPointer->m_pData[num]);
				}
				Marshal.FreeHGlobal((IntPtr)languageListPointer->m_pData);
				Marshal.FreeHGlobal((IntPtr)this.m_pTranslationData);
				this.m_pTranslationData = null;
			}
		}

		public unsafe void SetSource(int source)
		{
			if ((IntPtr)this.m_pTranslationData != IntPtr.Zero)
			{
				Module1.SetSource(this.m_pTranslationData, (uint)source);
			}
			else
			{
				return;
			}
		}

		public unsafe int GetSource()
		{
			int num = 0;
			if ((IntPtr)this.m_pTranslationData == IntPtr.Zero)
			{
				num = 0;
			}
			else
			{
				uint uInt32 = Module1.GetSource(this.m_pTranslationData);
				num = (int)uInt32;
			}
			return num;
		}

		/// <summary>
		/// Returns the target's index in the language list or -1, but 0 when the native data is
		/// gone.
		/// </summary>
		public unsafe int SetTarget(int target)
		{
			int num = 0;
			if ((IntPtr)this.m_pTranslationData == IntPtr.Zero)
			{
				num = 0;
			}
			else
			{
				num = Module1.SetTarget(this.m_pTranslationData, (uint)target);
			}
			return num;
		}

		public unsafe int GetTarget()
		{
			int num = 0;
			if ((IntPtr)this.m_pTranslationData == IntPtr.Zero)
			{
				num = 0;
			}
			else
			{
				uint uInt32 = Module1.GetTarget(this.m_pTranslationData);
				num = (int)uInt32;
			}
			return num;
		}

		public unsafe List<IndTranslationLanguage> GetLanguages()
		{
			CIndTranslationLanguage** value;
			int num;
			List<IndTranslationLanguage> indTranslationLanguages = null;
			NativeLanguageList* languageListPointer;
			List<IndTranslationLanguage> indTranslationLanguages1;
			IndTranslationLanguage indTranslationLanguage = null;
			indTranslationLanguages = new List<IndTranslationLanguage>();
			if ((IntPtr)this.m_pTranslationData != IntPtr.Zero)
			{
				languageListPointer = Module1.GetLanguages(this.m_pTranslationData);
				num = 0;
				// The count is reread on every pass, and the bounds check mirrors the
				// native array accessor, which throws on a bad index.
				while (num < languageListPointer->m_nSize)
				{
					if (num >= 0 && num < languageListPointer->m_nSize)
					{
						value = languageListPointer->m_pData + num;
					}
					else
					{
						Module1.AfxThrowInvalidArgException();
						value = null;
					}
					// Each wrapper is a copy: its Hide and date settings are read now and are not
					// linked to the native block afterwards.
					indTranslationLanguage = new IndTranslationLanguage(*value, this.m_pTranslationData);
					indTranslationLanguages.Add(indTranslationLanguage);
					num++;
				}
				indTranslationLanguages1 = indTranslationLanguages;
			}
			else
			{
				indTranslationLanguages1 = indTranslationLanguages;
			}
			return indTranslationLanguages1;
		}

		public unsafe IndTranslationLanguage GetLanguage(int lcid)
		{
			IndTranslationLanguage indTranslationLanguage;
			CIndTranslationLanguage* cIndTranslationLanguagePointer;
			IndTranslationLanguage indTranslationLanguage1 = null;
			cIndTranslationLanguagePointer = Module1.GetLanguage(this.m_pTranslationData, (uint)lcid);
			if ((IntPtr)cIndTranslationLanguagePointer == IntPtr.Zero)
			{
				indTranslationLanguage = null;
			}
			else
			{
				indTranslationLanguage1 = new IndTranslationLanguage(cIndTranslationLanguagePointer, this.m_pTranslationData);
				indTranslationLanguage = indTranslationLanguage1;
			}
			return indTranslationLanguage;
		}

		/// <summary>
		/// Reuses an existing language and clears its hide flag so it shows again; otherwise
		/// creates a new one.
		/// </summary>
		public unsafe IndTranslationLanguage AddLanguage(uint lang)
		{
			CIndTranslationLanguage* cIndTranslationLanguagePointer;
			IndTranslationLanguage indTranslationLanguage;
			IndTranslationLanguage indTranslationLanguage1 = null;
			if ((IntPtr)this.m_pTranslationData == IntPtr.Zero)
			{
				indTranslationLanguage = null;
			}
			else
			{
				// The lookup also finds hidden languages, so a hidden LCID is shown again rather
				// than appended a second time.
				cIndTranslationLanguagePointer = Module1.GetLanguage(this.m_pTranslationData, lang);
				if ((IntPtr)cIndTranslationLanguagePointer == IntPtr.Zero)
				{
					cIndTranslationLanguagePointer = Module1.AddLanguage(this.m_pTranslationData, lang);
				}
				else
				{
					cIndTranslationLanguagePointer->m_hide = 0;
				}
				indTranslationLanguage1 = new IndTranslationLanguage(cIndTranslationLanguagePointer, this.m_pTranslationData);
				indTranslationLanguage = indTranslationLanguage1;
			}
			return indTranslationLanguage;
		}

		public unsafe int RemoveLanguage(uint lang)
		{
			int num = 0;
			if ((IntPtr)this.m_pTranslationData == IntPtr.Zero)
			{
				num = -1;
			}
			else
			{
				// A hide value of 0 makes Module1 free the language and shift the rest; source,
				// target and unknown LCIDs return -1 and stay untouched.
				num = Module1.RemoveLanguage(this.m_pTranslationData, lang, 0);
			}
			return num;
		}

		public unsafe int RemoveLanguage(uint lang, [MarshalAs(UnmanagedType.U1)] bool hide)
		{
			int num = 0;
			if ((IntPtr)this.m_pTranslationData == IntPtr.Zero)
			{
				num = -1;
			}
			else
			{
				// With hide true the language stays in the list with its flag set to 1 and keeps
				// its index.
				num = Module1.RemoveLanguage(this.m_pTranslationData, lang, hide ? 1 : 0);
			}
			return num;
		}

		/// <summary>
		/// Takes a snapshot of the languages first, so removals during the loop do not disturb the
		/// enumeration. Each removal looks its LCID up again, so shifted indices don't matter, and
		/// Module1 skips the source and target. Hidden languages are freed as well.
		/// </summary>
		public unsafe void RemoveAllButSourceAndTarget()
		{
			IndTranslationLanguage indTranslationLanguage;
			List<IndTranslationLanguage> languages = null;
			indTranslationLanguage = null;
			if ((IntPtr)this.m_pTranslationData == IntPtr.Zero)
			{
				return;
			}
			else
			{
				languages = this.GetLanguages();
				List<IndTranslationLanguage>.Enumerator enumerator = languages.GetEnumerator();
				while (enumerator.MoveNext())
				{
					indTranslationLanguage = enumerator.Current;
					Module1.RemoveLanguage(this.m_pTranslationData, (uint)indTranslationLanguage.LCID, 0);
				}
				return;
			}
		}

		/// <summary>
		/// Only the disposing path frees native memory.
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
