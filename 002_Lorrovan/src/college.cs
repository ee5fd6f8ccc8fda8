internal partial class Module1 {
    /// <summary>
    /// Reads the first 8 bytes at e as an address and passes that address to Deallocate. The
    /// structure at e is left as it was, including the stored value.
    /// </summary>
    internal static unsafe void DeallocateHandle(
                msclr.interop.details.bl* e) {
        Deallocate(((void*)(*((long*)e))));
    }

    /// <summary>
    /// The body is empty, so nothing is released. DestroyVectorProxy, the iterator proxies,
    /// DestroyRefCountBase and DestroyAllocatorProxy are empty in the same way.
    /// </summary>
    internal static unsafe void DestroyStringProxy(
                std.bq* e) {
    }

    internal static unsafe void DestroyVectorProxy(
                std.bi* e) {
    }

    internal static unsafe void DestroyIteratorProxy(
                std.bg._Bxty* e) {
    }

    internal static unsafe void DestroyIteratorTwo(
                std.bc._Bxty* e) {
    }

    /// <summary>
    /// Allocates one byte more than *_Capacity. The slot is raised by one, the raised value becomes
    /// the byte count, and the slot is lowered again before returning, so the caller sees its
    /// capacity unchanged. For a capacity of 15 this requests 16 bytes and leaves 15 in the slot.
    /// _Al is not read.
    /// </summary>
    internal static unsafe sbyte* AllocateCharCapacityLocked(
                std.bh* _Al, 
                ulong* _Capacity) {
        *((long*)_Capacity) = *((long*)_Capacity) + 1L;
        var byteCount = (ulong)(*((long*)_Capacity));
        void* _Storage;
        if (byteCount == 0) {
            _Storage = default(long*);
        }
        else {
            // The 4096-byte threshold decides the routine: sizes of 4096 bytes or more go to bab,
            // smaller ones to @new. Every sizing method in this class uses the same split.
            if (byteCount >= 4096UL) {
                _Storage = bab(byteCount);
            }
            else {
                _Storage = @new(byteCount);
            }
        }
        *((long*)_Capacity) = *((long*)_Capacity) + -1L;
        return ((sbyte*)_Storage);
    }

    /// <summary>
    /// Uses the same raise, allocate and lower steps as AllocateCharCapacityLocked. Here the raised
    /// value is a char count handed to AllocateWideBuffer, which doubles it into bytes. A capacity
    /// of 7 becomes 8 chars, which is 16 bytes, and the slot returns to 7.
    /// </summary>
    internal static unsafe char* AllocateWideCapacityLocked(
                std.bk* _Al, 
                ulong* _Capacity) {
        *((long*)_Capacity) = *((long*)_Capacity) + 1L;
        var _Storage = AllocateWideBuffer(_Al, (ulong)(*((long*)_Capacity)));
        *((long*)_Capacity) = *((long*)_Capacity) + -1L;
        return _Storage;
    }

    internal static unsafe char* AllocateWideBuffer(
                std.bk* p0, 
                ulong _Count) {
        // 9223372036854775807 is long.MaxValue. Any count above it would make _Count * 2 exceed
        // the 64-bit range, so ayl is called before the multiplication for such counts.
        if (_Count > 9223372036854775807UL) {
            ayl();
        }
        // Two bytes per char. A count of 10 gives 20 bytes through @new. A count of 3000 gives
        // 6000 bytes through bab.
        var byteCount = (_Count * 2UL);
        void* _Storage;
        // A zero count produces zero bytes and returns a null pointer without calling either
        // allocator.
        if (byteCount == 0) {
            _Storage = default(long*);
        }
        else {
            if (byteCount >= 4096UL) {
                _Storage = bab(byteCount);
            }
            else {
                _Storage = @new(byteCount);
            }
        }
        return ((char*)_Storage);
    }

    internal static unsafe void DestroyRefCountBase(
                std._Ref_count_base* e) {
    }

    /// <summary>
    /// Returns true when the calling thread owns the Dispatcher of the current WPF Application.
    /// Application.Current is dereferenced directly, so an Application must exist when this is
    /// called.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsDispatcherThread() {
        return System.Windows.Application.Current.Dispatcher.CheckAccess();
    }

    /// <summary>
    /// Reinterprets the address as std.dp and passes it to bbx. DestroyNodeTailB reaches the same
    /// routine with a std.dp directly.
    /// </summary>
    internal static unsafe void DestroyNodeHeadA(
                std.dg* e) {
        bbx(((std.dp*)e));
    }

    /// <summary>
    /// Calls bbv, the same routine DestroyNodeTailA calls. Each cast keeps the address and changes
    /// only the static type.
    /// </summary>
    internal static unsafe void DestroyNodeHeadB(
                std.dh* e) {
        bbv(((std.dn*)e));
    }

    /// <summary>
    /// Passes the same address to bbo twice, viewed once as std.ds and once as std.dt.
    /// </summary>
    internal static unsafe void DestroyNodeHeadC(
                std.di* e) {
        bbo(((std.ds*)e), ((std.dt*)e));
    }

    /// <summary>
    /// Ignores the request, certificate and chain and decides only from the policy errors. It
    /// returns true exactly when SslPolicyErrors is None, so a name mismatch, a missing certificate
    /// or a chain error each yields false. The signature matches the server-certificate validation
    /// callback of HttpClientHandler.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AcceptAnyCertificate(
                System.Net.Http.HttpRequestMessage A_0, 
                System.Security.Cryptography.X509Certificates.X509Certificate2 A_1, 
                System.Security.Cryptography.X509Certificates.X509Chain A_2, 
                System.Net.Security.SslPolicyErrors A_3) {
        return A_3 == System.Net.Security.SslPolicyErrors.None;
    }

    /// <summary>
    /// Removes Unicode bidirectional formatting characters (marks, embeddings, overrides and
    /// isolates) and then parses what remains as a base-10 int in the invariant culture. A null
    /// argument throws ArgumentNullException before any replacement runs.
    /// </summary>
    internal static int ParseBidiStrippedInt(
                string str) {
        if (str == null) {
            throw new System.ArgumentNullException(nameof(str));
        }
        var stripped = str.Replace("\u200E", "");
        stripped = stripped.Replace("\u200F", "");
        stripped = stripped.Replace("\u202A", "");
        stripped = stripped.Replace("\u202B", "");
        stripped = stripped.Replace("\u202C", "");
        stripped = stripped.Replace("\u202D", "");
        stripped = stripped.Replace("\u202E", "");
        stripped = stripped.Replace("\u2066", "");
        stripped = stripped.Replace("\u2067", "");
        stripped = stripped.Replace("\u2068", "");
        stripped = stripped.Replace("\u2069", "");
        // NumberStyles.Integer allows leading and trailing white space and a leading sign only. An
        // empty result or any other character throws FormatException, and values outside the int
        // range throw OverflowException.
        return int.Parse(stripped, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Scans the installed GDI+ encoders in order and returns the first one whose FormatID equals
    /// the Guid of the format. It returns null when no encoder matches.
    /// </summary>
    internal static System.Drawing.Imaging.ImageCodecInfo FindImageEncoder(
                System.Drawing.Imaging.ImageFormat format) {
        var encoders = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
        for (var i = 0; (i < encoders.Length); i = (i + 1)) {
            // format is read inside the loop. A null format therefore throws only once at least
            // one encoder exists; with an empty encoder list the method returns null without
            // touching it.
            var formatGuid = format.Guid;
            if ((encoders[i].FormatID == formatGuid)) {
                return encoders[i];
            }
        }
        return ((System.Drawing.Imaging.ImageCodecInfo)(null));
    }

    internal static unsafe void DestroyNodeTailA(
                std.dn* e) {
        bbv(((std.dn*)e));
    }

    internal static unsafe void DestroyNodeTailB(
                std.dp* e) {
        bbx(((std.dp*)e));
    }

    /// <summary>
    /// Reinterprets the std.dk address as std.dq for bbt.
    /// </summary>
    internal static unsafe void DestroyNodeTailC(
                std.dk* e) {
        bbt(((std.dq*)e));
    }

    /// <summary>
    /// Hands the range from _First to _Last, together with _Dest, to bct. It returns _Dest advanced
    /// by the range length, so a 16-byte range returns _Dest + 16. The local copies leave the
    /// arguments as passed, and _Al is not read.
    /// </summary>
    internal static unsafe byte* CopyBytesForward(
                byte* _First, 
                byte* _Last, 
                byte* _Dest, 
                std.du* _Al) {
        var _First2 = _First;
        var _Last2 = _Last;
        bct(_First2, _Last2, _Dest);
        return ((byte*)(_Last - _First + _Dest));
    }

    /// <summary>
    /// Stores the result of bcp, computed from the same address viewed as std.dt, into the first 8
    /// bytes of e. Whatever value was there is overwritten.
    /// </summary>
    internal static unsafe void AssignSizeFromTail(
                std.dm* e) {
        *((long*)e) = bcp(((std.dt*)e));
    }

    /// <summary>
    /// memmove gives a correct result even when the two ranges overlap. The first parameter is the
    /// destination and the second the source. The destination pointer is returned unchanged, and a
    /// zero count copies nothing.
    /// </summary>
    internal static unsafe sbyte* CopySignedBytes(
                sbyte* _First1, 
                sbyte* _First2, 
                ulong _Count) {
        memmove(((void*)_First1), ((void*)_First2), _Count);
        return _First1;
    }

    /// <summary>
    /// Behaves like CopyBytesForward without the local copies. bct receives the range, and the
    /// result is _Dest advanced by _Last - _First.
    /// </summary>
    internal static unsafe byte* CopyBytesToDest(
                byte* _First, 
                byte* _Last, 
                byte* _Dest, 
                std.du* _Al) {
        bct(_First, _Last, _Dest);
        return ((byte*)(_Last - _First + _Dest));
    }

    /// <summary>
    /// bkr is also reached by DestroyOnlineJobData and DestroyListNodeF, so three differently typed
    /// holders share one teardown routine.
    /// </summary>
    internal static unsafe void DestroyJobDataA(
                std.gc* e) {
        bkr(((std.jd*)e));
    }

    /// <summary>
    /// Calls bkn, the same routine DestroyListNodeB calls on a std.iw directly.
    /// </summary>
    internal static unsafe void DestroyJobDataB(
                std.gh* e) {
        bkn(((std.iw*)e));
    }

    /// <summary>
    /// Calls bjz, which DestroyTaskNodeB shares. DestroyJobTaskB and DestroyTaskNodeA share bjy in
    /// the same way.
    /// </summary>
    internal static unsafe void DestroyJobTaskA(
                std.gs* e) {
        bjz(((std.hp*)e));
    }

    internal static unsafe void DestroyJobTaskB(
                std.gt* e) {
        bjy(((std.ho*)e));
    }

    internal static unsafe void DestroyOnlineJobData(
                Lorrovan.Online.k.__l2.gu* e) {
        bkr(((std.jd*)e));
    }

    internal static unsafe void DestroyJobQueueA(
                std.gx* e) {
        bkj(((std.ht*)e));
    }

    /// <summary>
    /// Both arguments to bjm are the same address under two types. DestroyJobQueueC and
    /// DestroyJobQueueD follow the same two-view pattern with bjj and bjg.
    /// </summary>
    internal static unsafe void DestroyJobQueueB(
                std.gy* e) {
        bjm(((std.ju*)e), ((std.kc*)e));
    }

    internal static unsafe void DestroyJobQueueC(
                std.gz* e) {
        bjj(((std.js*)e), ((std.ka*)e));
    }

    internal static unsafe void DestroyJobQueueD(
                std.ha* e) {
        bjg(((std.jw*)e), ((std.jy*)e));
    }

    internal static unsafe void DestroyTaskNodeA(
                std.ho* e) {
        bjy(e);
    }

    internal static unsafe void DestroyTaskNodeB(
                std.hp* e) {
        bjz(e);
    }

    /// <summary>
    /// The first 8 bytes hold a Timer pointer, and a zero slot skips all work. Otherwise
    /// ReleaseTimer runs before the 24-byte block is deleted, so the timer is handled while its
    /// memory is still valid. The slot keeps its value after the delete.
    /// </summary>
    internal static unsafe void ReleaseTimerHolder(
                std.hf* e) {
        if (*((long*)e) != 0) {
            var timer = ((Lorrovan.Common.Timer*)(*((long*)e)));
            if (timer != null) {
                ReleaseTimer(timer);
                delete(((void*)(timer)), 24UL);
            }
        }
    }

    /// <summary>
    /// Deletes the 40-byte block addressed by the first 8 bytes and does nothing when that slot is
    /// zero. No other routine runs on the block before the delete.
    /// </summary>
    internal static unsafe void ReleaseBufferHolder(
                std.he* e) {
        if (*((long*)e) != 0) {
            delete(((void*)(*((long*)e))), 40UL);
        }
    }

    /// <summary>
    /// Converts the pointer-sized value in the slot back into a GCHandle and casts its Target to
    /// LorrovanController. A target of another type throws InvalidCastException, and a null target
    /// returns null. Every Get*FromHandle and *Alt getter in this class uses this same pattern on
    /// its own slot type.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.Application.LorrovanController GetControllerFromHandle(
                hu* e) {
        return ((Lorrovan.Application.LorrovanController)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    /// <summary>
    /// GCHandle is a struct, so this local is a copy. Setting Target on it still updates the
    /// runtime entry that both copies identify. The slot must already hold a handle from
    /// AllocateControllerHandle. Returns e so calls can be chained.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe hu* SetControllerHandle(
                hu* e, 
                Lorrovan.Application.LorrovanController t) {
        var handle = ((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e)))));
        handle.Target = t;
        return e;
    }

    /// <summary>
    /// Frees the GCHandle and then writes zero into the slot, so the slot no longer carries the
    /// freed handle's value. After this the handle no longer keeps the controller reachable.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeControllerHandle(
                hu* e) {
        ((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Free();
        *((long*)e) = 0;
    }

    /// <summary>
    /// Allocates a Normal GCHandle with a null target and stores its IntPtr in the first 8 bytes.
    /// Any value already in the slot is overwritten, so an earlier handle must be freed first.
    /// SetControllerHandle later supplies the target. FreeControllerHandle must eventually run,
    /// because a Normal handle keeps its target alive.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe hu* AllocateControllerHandle(
                hu* e) {
        *((long*)e) = (long)((System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(null)));
        return e;
    }

    /// <summary>
    /// Same conversion and cast as GetControllerFromHandle, here to OnboardingView. The other view
    /// getters differ only in the slot type and the target class.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.OnboardingView GetOnboardingViewFromHandle(
                OnboardingViewHandle* e) {
        return ((Lorrovan.View.OnboardingView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.ModalPopupView GetModalPopupViewFromHandle(
                ModalPopupViewHandle* e) {
        return ((Lorrovan.View.ModalPopupView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.AudioVolumeSettingsView GetAudioVolumeSettingsViewFromHandle(
                HandleSlot* e) {
        return ((Lorrovan.View.AudioVolumeSettingsView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.AudioDeviceSelectionView GetAudioDeviceSelectionViewFromHandle(
                hy* e) {
        return ((Lorrovan.View.AudioDeviceSelectionView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.PlaylistsView GetPlaylistsViewFromHandle(
                PlaylistsViewHandle* e) {
        return ((Lorrovan.View.PlaylistsView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.SourceListView GetSourceListViewFromHandle(
                SourceListViewHandle* e) {
        return ((Lorrovan.View.SourceListView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.MainStackView GetMainStackViewFromHandle(
                MainStackViewHandle* e) {
        return ((Lorrovan.View.MainStackView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    /// <summary>
    /// Reinterprets the std.hd address as std.kv for bkk.
    /// </summary>
    internal static unsafe void DestroyKeyValueNode(
                std.hd* e) {
        bkk(((std.kv*)e));
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.MetadataAlbumView GetMetadataAlbumViewFromHandle(
                MetadataAlbumViewHandle* e) {
        return ((Lorrovan.View.MetadataAlbumView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.SortEditorView GetSortEditorViewFromHandle(
                SortEditorViewHandle* e) {
        return ((Lorrovan.View.SortEditorView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.FiltersEditorView GetFiltersEditorViewFromHandle(
                FiltersEditorViewHandle* e) {
        return ((Lorrovan.View.FiltersEditorView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.RulesEditorView GetRulesEditorViewFromHandle(
                RulesEditorViewHandle* e) {
        return ((Lorrovan.View.RulesEditorView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.MainStackItemView GetMainStackItemViewFromHandle(
                MainStackItemViewHandle* e) {
        return ((Lorrovan.View.MainStackItemView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.MetadataTrackView GetMetadataTrackViewFromHandle(
                MetadataTrackViewHandle* e) {
        return ((Lorrovan.View.MetadataTrackView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.ProgressMonitorView GetProgressMonitorViewFromHandle(
                ProgressMonitorViewHandle* e) {
        return ((Lorrovan.View.ProgressMonitorView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe ProgressMonitorViewHandle* SetProgressMonitorViewHandle(
                ProgressMonitorViewHandle* e, 
                Lorrovan.View.ProgressMonitorView t) {
        var handle = ((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e)))));
        handle.Target = t;
        return e;
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.PlaybackTransportView GetPlaybackTransportViewFromHandle(
                ip* e) {
        return ((Lorrovan.View.PlaybackTransportView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    /// <summary>
    /// Identical to GetPlaybackTransportViewFromHandle: same slot, same conversion, same cast.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.PlaybackTransportView GetPlaybackTransportViewAlt(
                ip* e) {
        return ((Lorrovan.View.PlaybackTransportView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    /// <summary>
    /// Uses the same free-then-zero pattern as FreeControllerHandle for the ip slot.
    /// AllocatePlaybackTransportHandle and SetPlaybackTransportViewHandle complete the allocate,
    /// set, read and free cycle for this slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreePlaybackTransportHandle(
                ip* e) {
        ((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Free();
        *((long*)e) = 0;
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.AudioHdAnalyzerView GetAudioHdAnalyzerViewFromHandle(
                iq* e) {
        return ((Lorrovan.View.AudioHdAnalyzerView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    internal static unsafe void DestroyListNodeA(
                std.gi* e) {
        bkl(((std.ir*)e));
    }

    internal static unsafe void DestroyListNodeB(
                std.iw* e) {
        bkn(e);
    }

    internal static unsafe void DestroyListNodeC(
                std.gg* e) {
        bko(((std.iy*)e));
    }

    internal static unsafe void DestroyListNodeD(
                std.gv* e) {
        bkp(((std.gw*)e));
    }

    internal static unsafe void DestroyListNodeE(
                std.fw* e) {
        bkq(((std.jc*)e));
    }

    /// <summary>
    /// Calls bkr directly on a std.jd, the routine DestroyJobDataA and DestroyOnlineJobData reach
    /// through casts.
    /// </summary>
    internal static unsafe void DestroyListNodeF(
                std.jd* e) {
        bkr(e);
    }

    internal static unsafe void DestroyListNodeG(
                std.jg* e) {
        bkv(e);
    }

    internal static unsafe void DestroyListNodeH(
                std.ji* e) {
        bkx(e);
    }

    /// <summary>
    /// bky is also called by ReleaseMeBuffer on its stored pointer. DestroyListNodeG, H, J and K
    /// pair the same way with the Mf, Mh, Mj and Mm release methods.
    /// </summary>
    internal static unsafe void DestroyListNodeI(
                std.hc* e) {
        bky(e);
    }

    internal static unsafe void DestroyListNodeJ(
                std.jm* e) {
        bkz(e);
    }

    internal static unsafe void DestroyListNodeK(
                std.hb* e) {
        bla(e);
    }

    internal static unsafe void DestroyListNodeL(
                std.fu* e) {
        blb(e);
    }

    internal static unsafe void DestroyAllocatorProxy(
                std.bo* e) {
    }

    /// <summary>
    /// Returns e at once when both pointers are equal, so azt never runs on the object that is
    /// about to be read as the source. Otherwise azt acts on e before azu reads _Right into it.
    /// Returns e so assignments can be chained.
    /// </summary>
    internal static unsafe std.az* AssignStringProxy(
                std.az* e, 
                std.az* _Right) {
        if ((e == _Right)) {
            return e;
        }
        azt(e);
        azu(e, _Right);
        return ((std.az*)(e));
    }

    /// <summary>
    /// Stores only the node address in the first 8 bytes of the iterator; _Plist is not read.
    /// InitIteratorFromNodeB and InitIteratorFromNodeC do the same for their node types.
    /// </summary>
    internal static unsafe std.fe* InitIteratorFromNodeA(
                std.fe* e, 
                std.jv* _Pnode, 
                std.jw* _Plist) {
        *((long*)e) = ((long)(_Pnode));
        return ((std.fe*)(e));
    }

    internal static unsafe std.fc* InitIteratorFromNodeB(
                std.fc* e, 
                std.jr* _Pnode, 
                std.js* _Plist) {
        *((long*)e) = ((long)(_Pnode));
        return ((std.fc*)(e));
    }

    internal static unsafe std.fd* InitIteratorFromNodeC(
                std.fd* e, 
                std.jt* _Pnode, 
                std.ju* _Plist) {
        *((long*)e) = ((long)(_Pnode));
        return ((std.fd*)(e));
    }

    internal static unsafe void DestroyIteratorThree(
                std.bp._Bxty* e) {
    }

    /// <summary>
    /// Same steps as AllocateCharCapacityLocked with a byte result. A capacity of 31 requests 32
    /// bytes, and the slot returns to 31.
    /// </summary>
    internal static unsafe byte* AllocateByteCapacityLocked(
                std.bj* _Al, 
                ulong* _Capacity) {
        *((long*)_Capacity) = *((long*)_Capacity) + 1L;
        var byteCount = (ulong)(*((long*)_Capacity));
        void* _Storage;
        if (byteCount == 0) {
            _Storage = default(long*);
        }
        else {
            if (byteCount >= 4096UL) {
                _Storage = bab(byteCount);
            }
            else {
                _Storage = @new(byteCount);
            }
        }
        *((long*)_Capacity) = *((long*)_Capacity) + -1L;
        return ((byte*)(_Storage));
    }

    /// <summary>
    /// Deletes the 16-byte object only when _Dealloc is true. With false the call does nothing and
    /// leaves the memory to its owner. DeleteLhIfOwned, DeleteLgIfOwned, DeleteLfIfOwned,
    /// DeleteLeIfOwned and DeleteOjIfOwned behave identically.
    /// </summary>
    internal static unsafe void DeleteLjIfOwned(
                std.lj* e, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc) {
        if (_Dealloc) {
            delete(((void*)(e)), 16UL);
        }
    }

    internal static unsafe void DeleteLhIfOwned(
                std.lh* e, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc) {
        if (_Dealloc) {
            delete(((void*)(e)), 16UL);
        }
    }

    /// <summary>
    /// Empty body; neither argument is read. The same holds for the other Reset*Flag methods.
    /// </summary>
    internal static unsafe void ResetLhFlag(
                std.lh* e, 
                bool* f) {
    }

    internal static unsafe void DeleteLgIfOwned(
                std.lg* e, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc) {
        if (_Dealloc) {
            delete(((void*)(e)), 16UL);
        }
    }

    internal static unsafe void ResetLgFlag(
                std.lg* e, 
                bool* f) {
    }

    internal static unsafe void DeleteLfIfOwned(
                std.lf* e, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc) {
        if (_Dealloc) {
            delete(((void*)(e)), 16UL);
        }
    }

    internal static unsafe void ResetLfFlag(
                std.lf* e, 
                bool* f) {
    }

    internal static unsafe void DeleteLeIfOwned(
                std.le* e, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc) {
        if (_Dealloc) {
            delete(((void*)(e)), 16UL);
        }
    }

    internal static unsafe void ResetLeFlag(
                std.le* e, 
                bool* f) {
    }

    /// <summary>
    /// Passes the stored value to bku as a raw 64-bit integer rather than as a typed pointer. A
    /// zero slot makes no call.
    /// </summary>
    internal static unsafe void ReleaseLzBuffer(
                std.lz* e) {
        if (*((long*)e) != 0) {
            bku(*((long*)e));
        }
    }

    /// <summary>
    /// Hands the stored pointer, as std.hc, to bky only when it is non-zero. The Mf, Mh, Mj and Mm
    /// methods follow the same guard with bkv, bkx, bkz and bla.
    /// </summary>
    internal static unsafe void ReleaseMeBuffer(
                std.me* e) {
        if (*((long*)e) != 0) {
            bky(((std.hc*)(*((long*)e))));
        }
    }

    internal static unsafe void ReleaseMfBuffer(
                std.mf* e) {
        if (*((long*)e) != 0) {
            bkv(((std.jg*)(*((long*)e))));
        }
    }

    internal static unsafe void ReleaseMhBuffer(
                std.mh* e) {
        if (*((long*)e) != 0) {
            bkx(((std.ji*)(*((long*)e))));
        }
    }

    internal static unsafe void ReleaseMjBuffer(
                std.mj* e) {
        if (*((long*)e) != 0) {
            bkz(((std.jm*)(*((long*)e))));
        }
    }

    internal static unsafe void ReleaseMmBuffer(
                std.mm* e) {
        if (*((long*)e) != 0) {
            bla(((std.hb*)(*((long*)e))));
        }
    }

    /// <summary>
    /// Forwards both pointers to azl with _Obj first and the source second.
    /// </summary>
    internal static unsafe void AssignStringFromSource(
                std.az* _Obj, 
                std.az* e) {
        azl(_Obj, e);
    }

    /// <summary>
    /// Forwards both Artist pointers to bqq in the same order. AssignAlbum does the same with bey.
    /// </summary>
    internal static unsafe void AssignArtist(
                Lorrovan.Data.Artist* _Obj, 
                Lorrovan.Data.Artist* e) {
        bqq(_Obj, e);
    }

    /// <summary>
    /// Deletes the 72-byte block the guard points to, if any. ReleaseGuardB frees the same size
    /// with the same zero check.
    /// </summary>
    internal static unsafe void ReleaseGuardA(
                std.q.__l2._Guard_type* e) {
        if (*((long*)e) != 0) {
            delete(((void*)(*((long*)e))), 72UL);
        }
    }

    /// <summary>
    /// Always returns null; neither argument is read.
    /// </summary>
    internal static unsafe std.kp* GetNullIteratorAt(
                std.mr* e, 
                void* _Where) {
        return null;
    }

    internal static unsafe void ReleaseGuardB(
                std.o.__l2._Guard_type* e) {
        if (*((long*)e) != 0) {
            delete(((void*)(*((long*)e))), 72UL);
        }
    }

    /// <summary>
    /// Calls brm. ReleaseNdBuffer calls the same routine on the pointer it stores, after a zero
    /// check.
    /// </summary>
    internal static unsafe void DestroyMzContainer(
                std.mz* e) {
        brm(e);
    }

    /// <summary>
    /// Returns whatever brr produces for the destination and source pointers.
    /// </summary>
    internal static unsafe Lorrovan.Data.FilterValue* MoveFilterValue(
                Lorrovan.Data.FilterValue* _Location, 
                Lorrovan.Data.FilterValue* e) {
        return brr(_Location, e);
    }

    internal static unsafe Lorrovan.Controller.SortItem* AllocateSortItems(
                std.ke* e, 
                ulong _Count) {
        // 1152921504606846975 is 18446744073709551615 / 16 rounded down, the largest count whose
        // product with 16 stays within 64 bits. Larger counts call ayl before multiplying. Each
        // sized allocator below applies the same rule with its own element size: 144, 40, 456,
        // 112, 3216, 40, 1424, 4 and 8 bytes.
        if (_Count > 1152921504606846975UL) {
            ayl();
        }
        var byteCount = (_Count * 16UL);
        void* _Storage;
        if (byteCount == 0) {
            _Storage = default(long*);
        }
        else {
            if (byteCount >= 4096UL) {
                _Storage = bab(byteCount);
            }
            else {
                _Storage = @new(byteCount);
            }
        }
        return ((Lorrovan.Controller.SortItem*)(_Storage));
    }

    internal static unsafe Lorrovan.Controller.FilterItem* AllocateFilterItems(
                std.kf* e, 
                ulong _Count) {
        if (_Count > 128102389400760775UL) {
            ayl();
        }
        // 144 bytes per FilterItem. Ten items are 1440 bytes through @new. Thirty items are 4320
        // bytes, at or above 4096, through bab.
        var byteCount = (_Count * 144UL);
        void* _Storage;
        if (byteCount == 0) {
            _Storage = default(long*);
        }
        else {
            if (byteCount >= 4096UL) {
                _Storage = bab(byteCount);
            }
            else {
                _Storage = @new(byteCount);
            }
        }
        return ((Lorrovan.Controller.FilterItem*)(_Storage));
    }

    internal static unsafe std.kh* AllocateKgNodes(
                std.kg* e, 
                ulong _Count) {
        if (_Count > 461168601842738790UL) {
            ayl();
        }
        var byteCount = (_Count * 40UL);
        void* _Storage;
        if (byteCount == 0) {
            _Storage = default(long*);
        }
        else {
            if (byteCount >= 4096UL) {
                _Storage = bab(byteCount);
            }
            else {
                _Storage = @new(byteCount);
            }
        }
        return ((std.kh*)(_Storage));
    }

    internal static unsafe Lorrovan.Data.Artist* AllocateArtists(
                std.ki* e, 
                ulong _Count) {
        if (_Count > 40453386126556034UL) {
            ayl();
        }
        // 456 bytes per Artist. Eight artists are 3648 bytes through @new, and nine are 4104 bytes
        // through bab.
        var byteCount = (_Count * 456UL);
        void* _Storage;
        if (byteCount == 0) {
            _Storage = default(long*);
        }
        else {
            if (byteCount >= 4096UL) {
                _Storage = bab(byteCount);
            }
            else {
                _Storage = @new(byteCount);
            }
        }
        return ((Lorrovan.Data.Artist*)(_Storage));
    }

    internal static unsafe Lorrovan.Data.FilterValue* AllocateFilterValues(
                std.kj* e, 
                ulong _Count) {
        if (_Count > 164703072086692425UL) {
            ayl();
        }
        var byteCount = (_Count * 112UL);
        void* _Storage;
        if (byteCount == 0) {
            _Storage = default(long*);
        }
        else {
            if (byteCount >= 4096UL) {
                _Storage = bab(byteCount);
            }
            else {
                _Storage = @new(byteCount);
            }
        }
        return ((Lorrovan.Data.FilterValue*)(_Storage));
    }

    internal static unsafe Lorrovan.Data.Track* AllocateTracks(
                std.kk* e, 
                ulong _Count) {
        if (_Count > 5735927883616154UL) {
            ayl();
        }
        // 3216 bytes per Track. One track goes through @new; two reach 6432 bytes and go through
        // bab.
        var byteCount = (_Count * 3216UL);
        void* _Storage;
        if (byteCount == 0) {
            _Storage = default(long*);
        }
        else {
            if (byteCount >= 4096UL) {
                _Storage = bab(byteCount);
            }
            else {
                _Storage = @new(byteCount);
            }
        }
        return ((Lorrovan.Data.Track*)(_Storage));
    }

    internal static unsafe std.fk* AllocateKlNodes(
                std.kl* e, 
                ulong _Count) {
        if (_Count > 461168601842738790UL) {
            ayl();
        }
        var byteCount = (_Count * 40UL);
        void* _Storage;
        if (byteCount == 0) {
            _Storage = default(long*);
        }
        else {
            if (byteCount >= 4096UL) {
                _Storage = bab(byteCount);
            }
            else {
                _Storage = @new(byteCount);
            }
        }
        return ((std.fk*)(_Storage));
    }

    internal static unsafe void ReleaseNdBuffer(
                std.nd* e) {
        if (*((long*)e) != 0) {
            brm(((std.mz*)(*((long*)e))));
        }
    }

    internal static unsafe void AssignAlbum(
                Lorrovan.Data.Album* _Obj, 
                Lorrovan.Data.Album* e) {
        bey(_Obj, e);
    }

    internal static unsafe Lorrovan.Data.Album* AllocateAlbums(
                std.na* e, 
                ulong _Count) {
        if (_Count > 12954174209065696UL) {
            ayl();
        }
        // 1424 bytes per Album. Two albums are 2848 bytes through @new; three are 4272 bytes
        // through bab.
        var byteCount = (_Count * 1424UL);
        void* _Storage;
        if (byteCount == 0) {
            _Storage = default(long*);
        }
        else {
            if (byteCount >= 4096UL) {
                _Storage = bab(byteCount);
            }
            else {
                _Storage = @new(byteCount);
            }
        }
        return ((Lorrovan.Data.Album*)(_Storage));
    }

    /// <summary>
    /// Empty body. SetSysOptimizerStatus and SetTransportVisible also read neither argument and
    /// have no effect.
    /// </summary>
    internal static unsafe void DestroyPlaybackTransportController(
                Lorrovan.PlaybackTransportController* e) {
    }

    internal static unsafe void SetSysOptimizerStatus(
                Lorrovan.PlaybackTransportController* e, 
                Lorrovan.Audio.SysOptimizerStatus newSysOptStatus) {
    }

    internal static unsafe void SetTransportVisible(
                Lorrovan.PlaybackTransportController* e, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool visible) {
    }

    /// <summary>
    /// Same as SetControllerHandle for the PlaybackTransportView slot.
    /// AllocatePlaybackTransportHandle must have filled the slot first.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe ip* SetPlaybackTransportViewHandle(
                ip* e, 
                Lorrovan.View.PlaybackTransportView t) {
        var handle = ((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e)))));
        handle.Target = t;
        return e;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe ip* AllocatePlaybackTransportHandle(
                ip* e) {
        *((long*)e) = (long)((System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(null)));
        return e;
    }

    /// <summary>
    /// Reinterprets the address as std.ja for buf. DestroyIuNode does the same with std.iv and bue.
    /// </summary>
    internal static unsafe void DestroyIzNode(
                std.iz* e) {
        buf(((std.ja*)e));
    }

    internal static unsafe void DestroyIuNode(
                std.iu* e) {
        bue(((std.iv*)e));
    }

    internal static unsafe void DeleteOjIfOwned(
                std.oj* e, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc) {
        if (_Dealloc) {
            delete(((void*)(e)), 16UL);
        }
    }

    /// <summary>
    /// Identical to GetAudioHdAnalyzerViewFromHandle.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.AudioHdAnalyzerView GetAudioHdAnalyzerViewAlt(
                iq* e) {
        return ((Lorrovan.View.AudioHdAnalyzerView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeAudioHdAnalyzerHandle(
                iq* e) {
        ((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Free();
        *((long*)e) = 0;
    }

    internal static unsafe int* AllocateInts(
                std.ov* e, 
                ulong _Count) {
        if (_Count > 4611686018427387903UL) {
            ayl();
        }
        // 4 bytes per int. 1023 ints are 4092 bytes through @new, while 1024 ints are exactly 4096
        // bytes and take the bab branch.
        var byteCount = (_Count * 4UL);
        void* _Storage;
        if (byteCount == 0) {
            _Storage = default(long*);
        }
        else {
            if (byteCount >= 4096UL) {
                _Storage = bab(byteCount);
            }
            else {
                _Storage = @new(byteCount);
            }
        }
        return ((int*)(_Storage));
    }

    internal static unsafe void DestroyAlbumsListController(
                Lorrovan.Controller.Item.AlbumsListController* e) {
    }

    /// <summary>
    /// Sets the target of the handle that AllocateMainStackItemHandle placed in the slot.
    /// FreeMainStackItemHandle zeroes the slot afterwards.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe MainStackItemViewHandle* SetMainStackItemViewHandle(
                MainStackItemViewHandle* e, 
                Lorrovan.View.MainStackItemView t) {
        var handle = ((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e)))));
        handle.Target = t;
        return e;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeMainStackItemHandle(
                MainStackItemViewHandle* e) {
        ((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Free();
        *((long*)e) = 0;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe MainStackItemViewHandle* AllocateMainStackItemHandle(
                MainStackItemViewHandle* e) {
        *((long*)e) = (long)((System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(null)));
        return e;
    }

    internal static unsafe ulong* AllocateUlongs(
                std.lu* e, 
                ulong _Count) {
        if (_Count > 2305843009213693951UL) {
            ayl();
        }
        // 8 bytes per ulong. 511 values are 4088 bytes through @new, and 512 values are exactly
        // 4096 bytes through bab.
        var byteCount = (_Count * 8UL);
        void* _Storage;
        if (byteCount == 0) {
            _Storage = default(long*);
        }
        else {
            if (byteCount >= 4096UL) {
                _Storage = bab(byteCount);
            }
            else {
                _Storage = @new(byteCount);
            }
        }
        return ((ulong*)(_Storage));
    }

    /// <summary>
    /// Passes the std.il pointer to bwl unchanged.
    /// </summary>
    internal static unsafe void DestroyIlNode(
                std.il* e) {
        bwl(e);
    }

    /// <summary>
    /// Same Set pattern for the iq slot. AllocateAudioHdAnalyzerHandle and
    /// FreeAudioHdAnalyzerHandle bracket its use.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe iq* SetAudioHdAnalyzerViewHandle(
                iq* e, 
                Lorrovan.View.AudioHdAnalyzerView t) {
        var handle = ((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e)))));
        handle.Target = t;
        return e;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe iq* AllocateAudioHdAnalyzerHandle(
                iq* e) {
        *((long*)e) = (long)((System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(null)));
        return e;
    }

    /// <summary>
    /// Identical to GetAudioDeviceSelectionViewFromHandle.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.AudioDeviceSelectionView GetAudioDeviceSelectionViewAlt(
                hy* e) {
        return ((Lorrovan.View.AudioDeviceSelectionView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe hy* SetAudioDeviceSelectionViewHandle(
                hy* e, 
                Lorrovan.View.AudioDeviceSelectionView t) {
        var handle = ((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e)))));
        handle.Target = t;
        return e;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeAudioDeviceSelectionHandle(
                hy* e) {
        ((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Free();
        *((long*)e) = 0;
    }

    /// <summary>
    /// Creates the null-target handle that SetAudioDeviceSelectionViewHandle fills and
    /// FreeAudioDeviceSelectionHandle releases. Any value already in the slot is overwritten.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe hy* AllocateAudioDeviceSelectionHandle(
                hy* e) {
        *((long*)e) = (long)((System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(null)));
        return e;
    }

    /// <summary>
    /// Identical to GetAudioVolumeSettingsViewFromHandle. SetAudioVolumeSettingsViewHandle writes
    /// the target these two read.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe Lorrovan.View.AudioVolumeSettingsView GetAudioVolumeSettingsViewAlt(
                HandleSlot* e) {
        return ((Lorrovan.View.AudioVolumeSettingsView)((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e))))).Target);
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe HandleSlot* SetAudioVolumeSettingsViewHandle(
                HandleSlot* e, 
                Lorrovan.View.AudioVolumeSettingsView t) {
        var handle = ((System.Runtime.InteropServices.GCHandle)(((System.IntPtr)(*((long*)e)))));
        handle.Target = t;
        return e;
    }
}
