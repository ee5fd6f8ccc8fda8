/*
 * Connects native memory to managed objects and runs the module's load and unload sequence. Views
 * and the load-error message are kept in GCHandle slots. A slot is an eight-byte field whose
 * handle an Alloc method creates with a null target, a Set method retargets and a Get method reads
 * and casts, and a Free method releases before zeroing the field. The array Alloc methods reject
 * counts whose byte size would overflow 64 bits, return null for zero bytes, and send 4096 bytes
 * or more to bab and smaller sizes to @new. LoadCppModule increments the shared axg counter and
 * runs ctc; on failure it undoes the count through ReleaseOnFailure and throws with whatever
 * message the support's handle then holds. OnAppDomainUnload, registered by RegisterUnloadEvents,
 * performs the same decrement at most once while PendingExitCode stays 1.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows;
using System.Windows.Resources;

internal unsafe partial class Module1
{
	/// <summary>
	/// Frees the GCHandle stored in the slot, then writes zero so the slot no longer names a
	/// released handle. A second call would read zero, and zero does not convert to a usable
	/// GCHandle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeHandleSlot(HandleSlot* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// GCHandle.Alloc(null) makes a normal handle with no target. Its value goes into the slot, and
	/// the slot pointer is returned so the call can chain.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static HandleSlot* AllocHandleSlot(HandleSlot* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	/// <summary>
	/// Dereferences _Val once and passes the value to __std_find_trivial_4, which scans the 32-bit
	/// elements from _First up to, but not including, _Last.
	/// </summary>
	internal static uint* FindUInt32(uint* _First, uint* _Last, uint* _Val)
	{
		uint value = *_Val;
		return (uint*)__std_find_trivial_4((void*)_First, (void*)_Last, value);
	}

	/// <summary>
	/// The largest element is picked by __std_max_element_4u over the uint range [_First, _Last).
	/// </summary>
	internal static uint* FindMaxUInt32(uint* _First, uint* _Last, std.ak _Pred)
	{
		return (uint*)__std_max_element_4u((void*)_First, (void*)_Last);
	}

	/// <summary>
	/// Only the element pointer is stored, in the iterator's first eight bytes. The iterator itself
	/// is returned for chaining.
	/// </summary>
	internal static std.py* ConstructIterator(std.py* iterator, uint* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)iterator = (long)_Parg;
		return iterator;
	}

	internal static void ClearInlineTextIndex(Lorrovan.Controller.Item.InlineTextController* controller, std.cq onlyIndex)
	{
	}

	/// <summary>
	/// Reads the handle value from the slot and casts its target. A null target yields null; a
	/// target of another type makes the cast throw InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal static Lorrovan.View.MainStackItemView GetMainStackItemView(MainStackItemViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lorrovan.View.MainStackItemView)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static Lorrovan.View.ProgressMonitorView GetProgressMonitorView(ProgressMonitorViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lorrovan.View.ProgressMonitorView)gCHandle.Target;
	}

	/// <summary>
	/// The slot is zeroed after Free, so AllocProgressMonitorHandle must run again before
	/// GetProgressMonitorView can read it.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeProgressMonitorHandle(ProgressMonitorViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Until the new handle's Target is assigned, GetProgressMonitorView returns null for this
	/// slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static ProgressMonitorViewHandle* AllocProgressMonitorHandle(ProgressMonitorViewHandle* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	internal static void ReleaseIoState(std.io* state)
	{
		bzp(state);
	}

	internal static void ReleaseNpState(std.np* state)
	{
		// The cast lets bzq take this state type. Cleanup rules are those of bzq.
		bzq((std.ix*)state);
	}

	internal static void ReleaseQlState(std.ql* state)
	{
		bzs((std.qm*)state);
	}

	internal static void ReleaseQpState(std.qp* state)
	{
		cag(state);
	}

	/// <summary>
	/// Frees the block with a fixed size of 24 bytes, only when _Dealloc is true. With false, the
	/// block is left alone.
	/// </summary>
	internal static void DeleteBlock(std.qq* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete((void*)block, 24ul);
		}
	}

	internal static void ClearEmptyItemIndex(Lorrovan.Controller.Item.EmptyItemController* controller, std.cq onlyIndex)
	{
	}

	internal static void ReleaseJeState(std.je* state)
	{
		bku(state);
	}

	internal static Lorrovan.Data.FilterValue* AssignFilterValue(Lorrovan.Data.FilterValue* _Location, Lorrovan.Data.FilterValue* value)
	{
		// Returns brr's result unchanged, so the caller gets whatever location brr reports.
		return brr(_Location, value);
	}

	/// <summary>
	/// Replaces the target of an existing handle. The slot must already hold a handle from
	/// AllocRulesEditorHandle, because a zeroed slot gives no valid GCHandle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static RulesEditorViewHandle* SetRulesEditorView(RulesEditorViewHandle* handle, Lorrovan.View.RulesEditorView view)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		// While it is the target of a normal handle, the view stays reachable until the slot is
		// freed or retargeted.
		gCHandle.Target = view;
		return handle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeRulesEditorHandle(RulesEditorViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static RulesEditorViewHandle* AllocRulesEditorHandle(RulesEditorViewHandle* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	internal static Lorrovan.Controller.Editor.RulesEditor.PredicateRow* AllocPredicateRows(std.qy* allocator, ulong _Count)
	{
		// 92233720368547758 is the largest count whose size in 200-byte rows fits in 64 bits:
		// 92233720368547758 × 200 = 18446744073709551600. Larger counts reach ayl before the
		// multiply.
		if (_Count > 92233720368547758uL)
		{
			ayl();
		}
		ulong nBytes = _Count * 200uL;
		void* result;
		// Zero bytes gives null with no allocation. For example, 25 rows = 5000 bytes reaches the
		// 4096 threshold and uses bab, while 20 rows = 4000 bytes uses @new.
		if (nBytes == 0uL)
		{
			result = null;
		}
		else if (nBytes >= 4096uL)
		{
			result = bab(nBytes);
		}
		else
		{
			result = @new(nBytes);
		}
		return (Lorrovan.Controller.Editor.RulesEditor.PredicateRow*)result;
	}

	/// <summary>
	/// Passes the stored eight-byte value, not the pointer, to blb, and only when that value is
	/// nonzero.
	/// </summary>
	internal static void FreeIfAllocated(std.re* pointer)
	{
		if (*(long*)pointer != 0L)
		{
			blb(*(long*)pointer);
		}
	}

	internal static Lorrovan.Data.Predicate.ComparisonType* AllocComparisonTypes(std.qz* allocator, ulong _Count)
	{
		// 4611686018427387903 is floor((2^64 − 1) / 4). For example, 1024 elements make exactly
		// 4096 bytes, which is not below the threshold, so bab is used.
		if (_Count > 4611686018427387903uL)
		{
			ayl();
		}
		ulong nBytes = _Count * 4uL;
		void* result;
		if (nBytes == 0uL)
		{
			result = null;
		}
		else if (nBytes >= 4096uL)
		{
			result = bab(nBytes);
		}
		else
		{
			result = @new(nBytes);
		}
		return (Lorrovan.Data.Predicate.ComparisonType*)result;
	}

	internal static std.az* AllocElements32(std.km* allocator, ulong _Count)
	{
		// Same scheme for 32-byte elements: 128 elements = 4096 bytes go to bab, and 127 elements
		// = 4064 bytes go to @new.
		if (_Count > 576460752303423487uL)
		{
			ayl();
		}
		ulong nBytes = _Count * 32uL;
		void* result;
		if (nBytes == 0uL)
		{
			result = null;
		}
		else if (nBytes >= 4096uL)
		{
			result = bab(nBytes);
		}
		else
		{
			result = @new(nBytes);
		}
		return (std.az*)result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool PathsEqual(std.filesystem.path* _Left, std.filesystem.path* _Right)
	{
		// Equal only when ccp yields zero. A nonzero result of either sign gives false.
		return ccp(_Left, (std.bd*)_Right) == 0;
	}

	internal static void ReleaseRt(std.rt* state)
	{
		cei(state);
	}

	internal static void ReleaseSnIfSet(std.sn* state)
	{
		// Unlike ReleaseRt, which passes the state pointer, this passes the value stored in the
		// state to cei and skips zero.
		if (*(long*)state != 0L)
		{
			cei(*(long*)state);
		}
	}

	internal static Lorrovan.Settings.Appearance.SourceListRoot* AllocSourceListRoots(std.sl* allocator, ulong _Count)
	{
		// The limit keeps count × 40 under 2^64. 102 roots = 4080 bytes use @new, and 103 roots =
		// 4120 bytes use bab.
		if (_Count > 461168601842738790uL)
		{
			ayl();
		}
		ulong nBytes = _Count * 40uL;
		void* result;
		if (nBytes == 0uL)
		{
			result = null;
		}
		else if (nBytes >= 4096uL)
		{
			result = bab(nBytes);
		}
		else
		{
			result = @new(nBytes);
		}
		return (Lorrovan.Settings.Appearance.SourceListRoot*)result;
	}

	/// <summary>
	/// Records only the node pointer in the list's first eight bytes and returns the list for
	/// chaining.
	/// </summary>
	internal static std.sr* InitNodeList(std.sr* list, std.ss* _Pnode, std.st* _Plist)
	{
		*(long*)list = (long)_Pnode;
		return list;
	}

	[SecuritySafeCritical]
	internal static Lorrovan.View.MetadataAlbumView GetMetadataAlbumView(MetadataAlbumViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lorrovan.View.MetadataAlbumView)gCHandle.Target;
	}

	/// <summary>
	/// Assigning Target keeps the album view alive through the handle until FreeMetadataAlbumHandle
	/// runs or another view replaces it.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static MetadataAlbumViewHandle* SetMetadataAlbumView(MetadataAlbumViewHandle* handle, Lorrovan.View.MetadataAlbumView view)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = view;
		return handle;
	}

	/// <summary>
	/// Frees and zeroes the slot. GetMetadataAlbumView and SetMetadataAlbumView need a fresh
	/// AllocMetadataAlbumHandle afterwards.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeMetadataAlbumHandle(MetadataAlbumViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static MetadataAlbumViewHandle* AllocMetadataAlbumHandle(MetadataAlbumViewHandle* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	[SecuritySafeCritical]
	internal static Lorrovan.View.MetadataTrackView GetMetadataTrackView(MetadataTrackViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lorrovan.View.MetadataTrackView)gCHandle.Target;
	}

	/// <summary>
	/// Same retargeting as the album slot. The handle must exist before a track view can be stored.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static MetadataTrackViewHandle* SetMetadataTrackView(MetadataTrackViewHandle* handle, Lorrovan.View.MetadataTrackView view)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = view;
		return handle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeMetadataTrackHandle(MetadataTrackViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static MetadataTrackViewHandle* AllocMetadataTrackHandle(MetadataTrackViewHandle* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	/// <summary>
	/// Frees with a fixed size of 16 bytes, only when _Dealloc is true.
	/// </summary>
	internal static void DeleteSized16(std.tn* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete((void*)block, 16ul);
		}
	}

	internal static void ResetFlagState(std.tn* state, bool* flag)
	{
	}

	internal static void ReleaseToState(std.to* state)
	{
		cgq(state);
	}

	[SecuritySafeCritical]
	internal static Lorrovan.View.ModalPopupView GetModalPopupView(ModalPopupViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lorrovan.View.ModalPopupView)gCHandle.Target;
	}

	/// <summary>
	/// Retargets the popup's existing handle. GetModalPopupView returns whatever view was last set
	/// here.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static ModalPopupViewHandle* SetModalPopupView(ModalPopupViewHandle* handle, Lorrovan.View.ModalPopupView view)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = view;
		return handle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeModalPopupHandle(ModalPopupViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static ModalPopupViewHandle* AllocModalPopupHandle(ModalPopupViewHandle* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	[SecuritySafeCritical]
	internal static Lorrovan.View.OnboardingView GetOnboardingView(OnboardingViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lorrovan.View.OnboardingView)gCHandle.Target;
	}

	/// <summary>
	/// Stores the onboarding view in an already allocated handle and returns the slot for chaining.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static OnboardingViewHandle* SetOnboardingView(OnboardingViewHandle* handle, Lorrovan.View.OnboardingView view)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = view;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeOnboardingHandle(OnboardingViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static OnboardingViewHandle* AllocOnboardingHandle(OnboardingViewHandle* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	internal static void ReleaseGjState(std.gj* state)
	{
		ckd((std.ik*)state);
	}

	internal static void ReleaseUjState(std.uj* state)
	{
		ckc((std.up*)state);
	}

	[SecuritySafeCritical]
	internal static Lorrovan.View.MainStackView GetMainStackView(MainStackViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lorrovan.View.MainStackView)gCHandle.Target;
	}

	/// <summary>
	/// The slot must hold a live handle, since the stored value is converted straight back to a
	/// GCHandle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static MainStackViewHandle* SetMainStackView(MainStackViewHandle* handle, Lorrovan.View.MainStackView view)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = view;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeMainStackHandle(MainStackViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	internal static void ReleaseIkState(std.ik* state)
	{
		ckd(state);
	}

	internal static void ReleaseUkState(std.uk* state)
	{
		cke((std.ul*)state);
	}

	internal static void ReleaseUmState(std.um* state)
	{
		ckf(state);
	}

	internal static void ReleaseHgState(std.hg* state)
	{
		ckg((std.jb*)state);
	}

	/// <summary>
	/// The sought value is reinterpreted as a byte so that negative sbytes match by bit pattern.
	/// For example, −1 is searched for as 255.
	/// </summary>
	internal static sbyte* FindFirstByte(sbyte* _First, sbyte* _Last, sbyte* _Val)
	{
		byte value = (byte)(*_Val);
		return (sbyte*)__std_find_trivial_1((void*)_First, (void*)_Last, value);
	}

	internal static std.aw* InitStringView(std.aw* view, sbyte* _Parg, std._Container_base0* _Pstring)
	{
		*(long*)view = (long)_Parg;
		return view;
	}

	/// <summary>
	/// Returns the whole text of an application resource, or null when the path is blank or no
	/// stream is found.
	/// </summary>
	internal static string ReadResourceText(string resourcePath)
	{
		// Null, empty or whitespace-only paths return null without touching the resource system.
		if (string.IsNullOrWhiteSpace(resourcePath))
		{
			return null;
		}
		// Pack URIs separate segments with '/'. A path written as a\b.txt therefore becomes
		// a/b.txt before it is appended to the application pack root.
		string fixedResource = resourcePath.Replace("\\", "/");
		StreamResourceInfo countlyResourceStream = Application.GetResourceStream(new Uri(string.Format("pack://application:,,,/{0}", fixedResource)));
		// A missing resource info or stream gives null, the same as a blank path.
		if (countlyResourceStream != null && countlyResourceStream.Stream != null)
		{
			// With byte-order-mark detection off, the reader decodes with its default UTF-8
			// encoding.
			StreamReader myStreamReader = new StreamReader(countlyResourceStream.Stream, detectEncodingFromByteOrderMarks: false);
			string result2 = myStreamReader.ReadToEnd();
			myStreamReader.Close();
			if (myStreamReader != null)
			{
				((IDisposable)myStreamReader).Dispose();
			}
			return result2;
		}
		return null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static SortEditorViewHandle* SetSortEditorView(SortEditorViewHandle* handle, Lorrovan.View.SortEditorView view)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = view;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeSortEditorHandle(SortEditorViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Creates the sort editor's handle with a null target. SetSortEditorView fills it later.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static SortEditorViewHandle* AllocSortEditorHandle(SortEditorViewHandle* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	internal static void ResetUxState(std.ux* state)
	{
	}

	[SecuritySafeCritical]
	internal static Lorrovan.View.SourceListView GetSourceListView(SourceListViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lorrovan.View.SourceListView)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static SourceListViewHandle* SetSourceListView(SourceListViewHandle* handle, Lorrovan.View.SourceListView view)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = view;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeSourceListHandle(SourceListViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static SourceListViewHandle* AllocSourceListHandle(SourceListViewHandle* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	internal static void ReleaseUzState(std.uz* state)
	{
		cmk(state);
	}

	internal static void ReleaseVeIfSet(std.ve* state)
	{
		// Passes the stored value to cmk only when it is nonzero, unlike ReleaseUzState, which
		// passes the pointer itself.
		if (*(long*)state != 0L)
		{
			cmk(*(long*)state);
		}
	}

	internal static Lorrovan.Controller.SourceListItem* AllocSourceListItems(std.vd* allocator, ulong _Count)
	{
		// 41175768021673106 × 448 = 18446744073709551488, the largest such product under 2^64. For
		// example, 9 items = 4032 bytes use @new, and 10 items = 4480 bytes use bab.
		if (_Count > 41175768021673106uL)
		{
			ayl();
		}
		ulong nBytes = _Count * 448uL;
		void* result;
		if (nBytes == 0uL)
		{
			result = null;
		}
		else if (nBytes >= 4096uL)
		{
			result = bab(nBytes);
		}
		else
		{
			result = @new(nBytes);
		}
		return (Lorrovan.Controller.SourceListItem*)result;
	}

	internal static void ResetVjState(std.vj* state)
	{
	}

	internal static void ReleaseVkState(std.vk* state)
	{
		cnn(state);
	}

	internal static void ReleaseVnIfSet(std.vn* state)
	{
		if (*(long*)state != 0L)
		{
			cnn(*(long*)state);
		}
	}

	internal static Lorrovan.Controller.Item.TracksListController.Column* AllocTrackColumns(std.vl* allocator, ulong _Count)
	{
		// Columns are 152 bytes, so 26 columns = 3952 bytes use @new and 27 columns = 4104 bytes
		// use bab.
		if (_Count > 121360158379668102uL)
		{
			ayl();
		}
		ulong nBytes = _Count * 152uL;
		void* result;
		if (nBytes == 0uL)
		{
			result = null;
		}
		else if (nBytes >= 4096uL)
		{
			result = bab(nBytes);
		}
		else
		{
			result = @new(nBytes);
		}
		return (Lorrovan.Controller.Item.TracksListController.Column*)result;
	}

	[SecuritySafeCritical]
	internal static Lorrovan.View.PlaylistsView GetPlaylistsView(PlaylistsViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Lorrovan.View.PlaylistsView)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static PlaylistsViewHandle* SetPlaylistsView(PlaylistsViewHandle* handle, Lorrovan.View.PlaylistsView view)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = view;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreePlaylistsHandle(PlaylistsViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static PlaylistsViewHandle* AllocPlaylistsHandle(PlaylistsViewHandle* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	internal static void ReleaseMkState(std.mk* state)
	{
		cpk(state);
	}

	internal static long* AllocInt64Array(std.lv* allocator, ulong _Count)
	{
		// For 8-byte values, 511 elements = 4088 bytes use @new, and 512 elements = 4096 bytes use
		// bab.
		if (_Count > 2305843009213693951uL)
		{
			ayl();
		}
		ulong nBytes = _Count * 8uL;
		void* result;
		if (nBytes == 0uL)
		{
			result = null;
		}
		else if (nBytes >= 4096uL)
		{
			result = bab(nBytes);
		}
		else
		{
			result = @new(nBytes);
		}
		return (long*)result;
	}

	internal static void ReleaseVqState(std.vq* state)
	{
		cqf(state);
	}

	internal static void ReleaseVtState(NativeVector* state)
	{
		cqg(state);
	}

	internal static void ReleaseVvIfSet(std.vv* state)
	{
		if (*(long*)state != 0L)
		{
			cqg(*(long*)state);
		}
	}

	/// <summary>
	/// Copies source into _Obj through fnf. AssignPathChained does the same but returns the
	/// destination.
	/// </summary>
	internal static void AssignPath(std.filesystem.path* _Obj, std.filesystem.path* source)
	{
		fnf((std.bd*)_Obj, (std.bd*)source);
	}

	internal static std.filesystem.path* AssignPathChained(std.filesystem.path* _Location, std.filesystem.path* source)
	{
		fnf((std.bd*)_Location, (std.bd*)source);
		return _Location;
	}

	internal static std.filesystem.path* AllocPaths(std.vu* allocator, ulong _Count)
	{
		// Each path occupies 32 bytes here, giving the same limit and thresholds as
		// AllocElements32.
		if (_Count > 576460752303423487uL)
		{
			ayl();
		}
		ulong nBytes = _Count * 32uL;
		void* result;
		if (nBytes == 0uL)
		{
			result = null;
		}
		else if (nBytes >= 4096uL)
		{
			result = bab(nBytes);
		}
		else
		{
			result = @new(nBytes);
		}
		return (std.filesystem.path*)result;
	}

	/// <summary>
	/// Retargets the filters editor handle. It must come after AllocFiltersEditorHandle and before
	/// FreeFiltersEditorHandle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static FiltersEditorViewHandle* SetFiltersEditorView(FiltersEditorViewHandle* handle, Lorrovan.View.FiltersEditorView view)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = view;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeFiltersEditorHandle(FiltersEditorViewHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static FiltersEditorViewHandle* AllocFiltersEditorHandle(FiltersEditorViewHandle* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	internal static std.vz* InitFkList(std.vz* iterator, std.fk* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)iterator = (long)_Parg;
		return iterator;
	}

	internal static std.vy* InitKhList(std.vy* iterator, std.kh* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)iterator = (long)_Parg;
		return iterator;
	}

	internal static void ReleaseWeState(std.we* state)
	{
		crp((std.wh*)state);
	}

	/// <summary>
	/// crz reads the state before its result overwrites the state's first eight bytes.
	/// </summary>
	internal static void InitWhState(std.wh* state)
	{
		*(long*)state = crz((std.wl*)state);
	}

	/// <summary>
	/// Always throws, bundling the primary failure with the one raised while cleaning up after it.
	/// nestedException is null when the cleanup threw something that is not an Exception.
	/// </summary>
	internal static void ThrowNestedLoadError(Exception innerException, Exception nestedException)
	{
		throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadError(string errorMessage)
	{
		throw new b.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadError(string errorMessage, Exception innerException)
	{
		throw new b.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds the handler through AddHandler on _ModuleUninitializer. RegisterUnloadEvents uses this
	/// to hook OnAppDomainUnload.
	/// </summary>
	internal static void RegisterUninitializer(EventHandler handler)
	{
		b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Returns false only when __scrt_native_dllmain_reason is 0 or 1. Any other value, such as 2,
	/// gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		uint reason = __scrt_native_dllmain_reason;
		switch (reason)
		{
			case 0:
			case 1:
				return false;
		}
		return true;
	}

	[SecuritySafeCritical]
	internal static int KeepAliveCookie(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when csk() holds and axf is false, or when csl() holds, axl is false and native startup
	/// is still uninitialized. The first case short-circuits, so csl() is not called.
	/// RunExitCallbacks clears axf and axl, which can make this true again.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsStartupInProgress()
	{
		int result;
		if ((csk() && !axf) || (csl() && !axl && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInitialized2()
	{
		return axd;
	}

	/// <summary>
	/// With ReferenceCount at 0, OnAppDomainUnload returns without running any exit callback.
	/// </summary>
	internal static void ResetPendingCount()
	{
		ReferenceCount = 0;
	}

	/// <summary>
	/// Putting PendingExitCode back to 0 re-arms OnAppDomainUnload, whose Interlocked.Exchange
	/// proceeds only when it finds 0.
	/// </summary>
	internal static void ResetExitGuard()
	{
		PendingExitCode = 0;
	}

	internal static void ClearShutdownFlag()
	{
		IsInitialized = false;
	}

	internal static void ResetProgressStateK()
	{
		ProgressK = b.Progress.NotStarted;
	}

	internal static void ResetProgressStateA()
	{
		ProgressA = b.Progress.NotStarted;
	}

	internal static void ResetProgressStateM()
	{
		ProgressM = b.Progress.NotStarted;
	}

	internal static void ResetProgressStateC()
	{
		ProgressC = b.Progress.NotStarted;
	}

	/// <summary>
	/// The message is stored first so that a failure in cso is reported with this stage's text when
	/// LoadCppModule's catch reads the handle back.
	/// </summary>
	[SecuritySafeCritical]
	internal static void InitDefaultAppDomain(b.LanguageSupport* support)
	{
		SetLoadErrorMessage((LoadErrorHandle*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		cso();
	}

	/// <summary>
	/// Stages its failure message, then hooks OnAppDomainUnload to the module uninitializer.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void RegisterUnloadEvents(b.LanguageSupport* support)
	{
		SetLoadErrorMessage((LoadErrorHandle*)support, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUninitializer(new EventHandler(OnAppDomainUnload));
	}

	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs _exit_callback and clears axf. If axi is set, it also runs _cexit, returns native
	/// startup to uninitialized and clears axi. axl is cleared either way. The return is always 0.
	/// </summary>
	[SecurityCritical]
	internal static int RunExitCallbacks(void* cookie)
	{
		_exit_callback();
		axf = false;
		if (axi)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			axi = false;
		}
		axl = false;
		return 0;
	}

	/// <summary>
	/// Acts only if ReferenceCount is nonzero and this call is the first to swap PendingExitCode
	/// from 0 to 1. Later calls find 1 and do nothing. It decrements axg and runs the app exit
	/// callback; ctf runs only when axg reaches 0, for example 1 → 0.
	/// </summary>
	[PrePrepareMethod]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnAppDomainUnload(object sender, EventArgs e)
	{
		if (ReferenceCount != 0 && Interlocked.Exchange(ref PendingExitCode, 1) == 0)
		{
			bool lastReference = Interlocked.Decrement(ref axg) == 0;
			RunAppExitCallback();
			if (lastReference)
			{
				ctf();
			}
		}
	}

	/// <summary>
	/// Undoes LoadCppModule's increment of axg and runs the same exit callback as an unload. Any
	/// exception here is rethrown as a nested load error that carries the original failure.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal static void ReleaseOnFailure(b.LanguageSupport* support, Exception innerException)
	{
		try
		{
			bool lastReference = Interlocked.Decrement(ref axg) == 0;
			RunAppExitCallback();
			if (lastReference)
			{
				ctf();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedLoadError(innerException, nestedException);
		}
		catch
		{
			ThrowNestedLoadError(innerException, null);
		}
	}

	/// <summary>
	/// Runs cto on the eight-byte error-message slot at the start of the support block before
	/// handing the block back.
	/// </summary>
	[SecurityCritical]
	internal static b.LanguageSupport* InitLanguageSupport(b.LanguageSupport* support)
	{
		cto((LoadErrorHandle*)support);
		return support;
	}

	[SecurityCritical]
	internal static void ReleaseLanguageSupport(b.LanguageSupport* support)
	{
		// Frees the message handle that heads the support block and zeroes the slot.
		FreeLoadErrorHandle((LoadErrorHandle*)support);
	}

	/// <summary>
	/// The message set here is a default that later stages overwrite in the same slot. Whatever it
	/// holds at failure becomes the ModuleLoadException text.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void LoadCppModule(b.LanguageSupport* support)
	{
		bool counted = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetLoadErrorMessage((LoadErrorHandle*)support, "The C++ module failed to load.\n");
			// The empty try with the work in finally makes the increment and the flag a
			// constrained region. Either both happen or neither does, so the catch undoes axg only
			// when it really went up.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref axg);
				counted = true;
			}
			ctc(support);
		}
		catch (Exception ex)
		{
			// Only a counted load is rolled back. For example, axg goes from 0 to 1 here, and
			// ReleaseOnFailure brings it back to 0, which triggers ctf.
			if (counted)
			{
				ReleaseOnFailure(support, ex);
			}
			ThrowModuleLoadError(GetLoadErrorMessage((LoadErrorHandle*)support), ex);
		}
		catch
		{
			if (counted)
			{
				ReleaseOnFailure(support, null);
			}
			ThrowModuleLoadError(GetLoadErrorMessage((LoadErrorHandle*)support), null);
		}
	}

	/// <summary>
	/// Casts the stored target to string. It is null until SetLoadErrorMessage has run.
	/// </summary>
	[SecuritySafeCritical]
	internal static string GetLoadErrorMessage(LoadErrorHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Retargets the existing handle to the message. The string stays alive through the handle
	/// until FreeLoadErrorHandle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static LoadErrorHandle* SetLoadErrorMessage(LoadErrorHandle* handle, string message)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = message;
		return handle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeLoadErrorHandle(LoadErrorHandle* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)handle = 0L;
	}
}
