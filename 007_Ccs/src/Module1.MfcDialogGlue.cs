/*
 * Static helpers that act on native pointers for dialog and module code. Dialog helpers cast self
 * to a base window or dialog type and call other routines with fixed control IDs and flags.
 * Allocation helpers turn an element count into a byte size and pick gru, @new or null by size,
 * while factory helpers allocate fixed-size blocks and construct into them, releasing the block if
 * construction throws. The rest keeps module state: a reference-counted lock object, exit tables
 * in unmanaged memory, a counter decremented on unload, and strings held through GCHandles.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using Microsoft.VisualC.MFC;
using std;

internal partial class Module1 {
    /// <summary>
    /// The flag is inverted: bDisable true passes 0 to mao, false passes 1.
    /// </summary>
    internal static unsafe void jye(CDlgConstrTabFramework3D* self, [MarshalAs(UnmanagedType.U1)] bool bDisable) {
        int enable = !bDisable ? 1 : 0;
        mao((CWnd*)(void*)self, enable);
    }

    internal static unsafe void jyh(CDlgConstrTabFramework3D* self) {
    }

    internal static unsafe void jyi(CDlgConstrTabFramework3D* self) {
    }

    internal static unsafe void jyj(awn* self) {
        jyq((awq*)(void*)self, (awr*)(void*)self);
    }

    internal static unsafe awt* jyw(awr* self, ulong _Count) {
        if (_Count > 192153584101141162L) {
            grt();
        }

        ulong num = _Count * 96;
        void* ptr;
        if (num >= 4096) {
            ptr = gru(num);
        } else if (num != 0) {
            ptr = @new(num);
        } else {
            ptr = null;
        }

        return (awt*)ptr;
    }

    internal static unsafe void jyx(aww* self) {
        jyy((awv*)(void*)self);
    }

    internal static unsafe long jzw(CDlgJobItemLoop* self) {
        return mbo((H_TranslationDlg*)(void*)self);
    }

    internal static unsafe AFX_MSGMAP* kab(CDlgJobItemLoop* self) {
        return kac();
    }

    internal static unsafe void kbc(CDlgJobExecute* self) {
        ksq((H_TranslationDlg*)(void*)self);
    }

    /// <summary>
    /// nxg is called with 1 before kbb is checked, so it runs even when qwr is skipped.
    /// </summary>
    internal static unsafe void kbd(CDlgJobItemLoop* self) {
        nxg((CWnd*)(void*)self, 1);
        if (kbb(self)) {
            qwr((CDialog*)(void*)self);
        }
    }

    internal static unsafe void kbq(axd* self) {
        kbs(self);
    }

    internal static unsafe void kbr(ans* self) {
        kbu(self);
    }

    internal static unsafe void kca(H_JobItem** _First, H_JobItem** _Last, axf* _Al) {
    }

    internal static unsafe H_GridValue* kcm(axe* self, ulong _Count) {
        if (_Count > 384307168202282325L) {
            grt();
        }

        ulong num = _Count * 48;
        void* ptr;
        if (num >= 4096) {
            ptr = gru(num);
        } else if (num != 0) {
            ptr = @new(num);
        } else {
            ptr = null;
        }

        return (H_GridValue*)ptr;
    }

    /// <summary>
    /// Pointer array with 8 bytes per slot; 512 slots make exactly 4096 bytes, the smallest size
    /// that goes to gru.
    /// </summary>
    internal static unsafe H_JobItem** kcn(axf* self, ulong _Count) {
        if (_Count > 2305843009213693951L) {
            grt();
        }

        ulong num = _Count * 8;
        void* ptr;
        if (num >= 4096) {
            ptr = gru(num);
        } else if (num != 0) {
            ptr = @new(num);
        } else {
            ptr = null;
        }

        return (H_JobItem**)ptr;
    }

    internal static unsafe AFX_MSGMAP* kdb(CDlgLengthArticle* self) {
        return kdc();
    }

    internal static unsafe void kdf(CDlgFrameworkTab* self) {
        ksq((H_TranslationDlg*)(void*)self);
    }

    internal static unsafe void kdg(axm* self) {
        mcd((CWnd*)(void*)self);
    }

    internal static unsafe void kdh(H_SelectButtonAddress* self) {
        rft((H_SelectButton*)(void*)self);
    }

    /// <summary>
    /// Calls qyv with 0 on the window returned by lut for each of seven control IDs in turn.
    /// </summary>
    internal static unsafe void kdm(CDlgLengthArticle* self) {
        qyv(lut((CWnd*)(void*)self, 1150), 0);
        qyv(lut((CWnd*)(void*)self, 1002), 0);
        qyv(lut((CWnd*)(void*)self, 1006), 0);
        qyv(lut((CWnd*)(void*)self, 1067), 0);
        qyv(lut((CWnd*)(void*)self, 1073), 0);
        qyv(lut((CWnd*)(void*)self, 1074), 0);
        qyv(lut((CWnd*)(void*)self, 1194), 0);
    }

    internal static unsafe int kdo(CDlgLengthArticle* self) {
        return kdp(self);
    }

    internal static unsafe void keh(CDlgLengthArticle* self) {
    }

    /// <summary>
    /// The value FindCurrencyDecimalFromCombo returns for control 31387 sets how
    /// FormatPriceWithDecimalRealDigits formats control 1009.
    /// </summary>
    internal static unsafe void kes(CDlgLengthArticle* self) {
        FormatPriceWithDecimalRealDigits((CWnd*)(void*)self, 1009u, FindCurrencyDecimalFromCombo((CWnd*)(void*)self, 31387u));
    }

    /// <summary>
    /// kdl with 1 comes first, then kff and kef.
    /// </summary>
    internal static unsafe void kfj(CDlgLengthArticle* self) {
        kdl(self, 1);
        kff(self);
        kef(self);
    }

    /// <summary>
    /// When kfm is true, the kfj sequence runs and control 1452 also gets qyv with 0; otherwise
    /// only kdl runs, with 0. Control 2478 gets mao with 0 in both cases.
    /// </summary>
    internal static unsafe void kfk(CDlgLengthArticle* self) {
        if (kfm(self)) {
            kdl(self, 1);
            kff(self);
            kef(self);
            qyv(lut((CWnd*)(void*)self, 1452), 0);
        } else {
            kdl(self, 0);
        }

        mao(lut((CWnd*)(void*)self, 2478), 0);
    }

    internal static unsafe AFX_MSGMAP* kgd(CDlgLengthArticle1* self) {
        return kge();
    }

    internal static unsafe void khg(CDlgLengthArticle1* self) {
        FormatPriceWithDecimalRealDigits((CWnd*)(void*)self, 1009u, FindCurrencyDecimalFromCombo((CWnd*)(void*)self, 31387u));
    }

    internal static unsafe void khn(CDlgLengthArticle1* self) {
        kgi(self, 1);
    }

    /// <summary>
    /// Passes kgi 1 when khs is true and 0 otherwise.
    /// </summary>
    internal static unsafe void kho(CDlgLengthArticle1* self) {
        if (khs(self)) {
            kgi(self, 1);
        } else {
            kgi(self, 0);
        }
    }

    /// <summary>
    /// Allocates 288 bytes and constructs with rfc. flag becomes true only after rfc returns or the
    /// block is null, so if rfc throws the finally block deletes the 288 bytes before the exception
    /// leaves.
    /// </summary>
    internal static unsafe void* kja(FacadeArticlePriceList* self) {
        H_ArticlePrice* ptr = (H_ArticlePrice*)@new(288uL);
        bool flag = false;
        void* result;
        try {
            if (ptr != null) {
                result = rfc(ptr);
                flag = true;
                return result;
            }

            result = null;
            flag = true;
        } finally {
            if (!flag) {
                delete(ptr, 288uL);
            }
        }

        return result;
    }

    /// <summary>
    /// Same as kja, but rfc also receives A_pItem as an H_ArticlePrice to construct from.
    /// </summary>
    internal static unsafe void* kjx(FacadeArticlePriceList* self, void* A_pItem) {
        H_ArticlePrice* ptr = (H_ArticlePrice*)@new(288uL);
        bool flag = false;
        void* result;
        try {
            if (ptr != null) {
                result = rfc(ptr, (H_ArticlePrice*)A_pItem);
                flag = true;
                return result;
            }

            result = null;
            flag = true;
        } finally {
            if (!flag) {
                delete(ptr, 288uL);
            }
        }

        return result;
    }

    internal static unsafe void delete(void* memory, void* place, __clr_placement_new_t tag) {
    }

    internal static unsafe AFX_MSGMAP* kke(CDlgLengthArticleComplete* self) {
        return kkf();
    }

    /// <summary>
    /// Runs kkn, kko, kkp and kkq in that order.
    /// </summary>
    internal static unsafe void kkm(CDlgLengthArticleComplete* self) {
        kkn(self);
        kko(self);
        kkp(self);
        kkq(self);
    }

    /// <summary>
    /// Allocates 5888 bytes and constructs with self as the parent window; if rhl throws,
    /// ___CxxCallUnwindDelDtor with gsd releases the block.
    /// </summary>
    internal static unsafe CDlgLengthArticleFasteningDirection* kkx(CDlgLengthArticleComplete* self) {
        CDlgLengthArticleFasteningDirection* ptr =
            (CDlgLengthArticleFasteningDirection*)@new(5888uL);
        bool flag = false;
        CDlgLengthArticleFasteningDirection* result;
        try {
            if (ptr != null) {
                result = rhl(ptr, (CWnd*)(void*)self);
                flag = true;
                return result;
            }

            result = null;
            flag = true;
        } finally {
            if (!flag) {
                ___CxxCallUnwindDelDtor(&gsd, ptr);
            }
        }

        return result;
    }

    /// <summary>
    /// Same pattern as kkx with 2016 bytes and rhk.
    /// </summary>
    internal static unsafe Dlg_LengtharticleFasteningDirSaw* kky(CDlgLengthArticleComplete* self) {
        Dlg_LengtharticleFasteningDirSaw* ptr =
            (Dlg_LengtharticleFasteningDirSaw*)@new(2016uL);
        bool flag = false;
        Dlg_LengtharticleFasteningDirSaw* result;
        try {
            if (ptr != null) {
                result = rhk(ptr, (CWnd*)(void*)self);
                flag = true;
                return result;
            }

            result = null;
            flag = true;
        } finally {
            if (!flag) {
                ___CxxCallUnwindDelDtor(&gsd, ptr);
            }
        }

        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kkz(CDlgLengthArticleComplete* self) {
        // Normalises any nonzero result of mfm to true.
        int num = ((mfm(krj()) != 0) ? 1 : 0);
        return (byte)num != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kla(CDlgLengthArticleComplete* self) {
        int num = ((krk(krj()) != 0) ? 1 : 0);
        return (byte)num != 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ValueType kmk() {
        // gmj holds a GCHandle value; zero means no handle and gives null, otherwise the handle is
        // returned boxed.
        if (gmj != null) {
            IntPtr intPtr = new IntPtr(gmj);
            return (ValueType)GCHandle.FromIntPtr(intPtr);
        }

        return null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void kml(object value) {
        // gmj is cleared before kmm stores the new value.
        gmj = 0L;
        kmm(value);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool kmp() {
        int num = ((kmn() == null) ? 0 : 1);
        return (byte)num != 0;
    }

    /// <summary>
    /// Reference count for the lock object: the first call creates it and resets gmk, so gmk goes 0
    /// to 1; later calls only add 1.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void kmq() {
        if (!kmp()) {
            kml(new object());
            gmk = 0;
        }

        gmk = gmk + 1;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void kmr() {
        // Each kmq must be matched by one kmr; when the count reaches zero kmo runs.
        gmk = gmk - 1;
        if (gmk == 0) {
            kmo();
        }
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void kms() {
        // kms and kmt must be paired on the same thread, since Monitor.Exit throws if the caller
        // does not hold the lock.
        Monitor.Enter(kmn());
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void kmt() {
        Monitor.Exit(kmn());
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool kmu() {
        // Locks only when the object exists and reports whether it did, so callers release only on
        // true.
        bool result = false;
        if (kmp()) {
            kms();
            result = true;
        }

        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool kmv() {
        bool result = false;
        if (kmp()) {
            kmt();
            result = true;
        }

        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool kmw() {
        // Each call adds a reference through kmq before reporting whether the object exists.
        kmq();
        return kmp();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void kmx() {
        kmr();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m() {
        bool flag = true;
        int result = 0;
        // Runs only when kmw reports the lock object; 256 bytes of unmanaged memory become an
        // empty table, with begin and end equal. Capacity 32 is 256 bytes of 8-byte entries on a
        // 64-bit process. Returns 1 on success, 0 otherwise.
        if (kmw() == flag) {
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            gmh = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            gml = gmh;
            gmi = 32u;
            result = 1;
        }

        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain() {
        bool flag = true;
        // Same setup for the app-domain table, but returns 1 even when nothing was allocated.
        if (kmw() == flag) {
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }

        return 1;
    }

    /// <summary>
    /// Carries both the original load failure and the one raised while handling it.
    /// </summary>
    internal static void kmy(Exception innerException, Exception nestedException) {
        throw new ModuleLoadExceptionHandlerException(
            "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n",
            innerException, nestedException);
    }

    internal static void kmz(string errorMessage) {
        throw new ModuleLoadException(errorMessage);
    }

    internal static void kmz(string errorMessage, Exception innerException) {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    internal static void kna(EventHandler handler) {
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Native reasons 0 and 1 report false; every other value reports true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code() {
        switch (__scrt_native_dllmain_reason) {
            case 0u:
            case 1u:
                return false;
        }

        return true;
    }

    [SecuritySafeCritical]
    internal static unsafe int kne(void* cookie) {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool knh() {
        // True when knf holds and gmt is clear, or when kng holds, gmz is clear and native startup
        // is still uninitialized.
        int num = (((knf() && !gmt) ||
                    (kng() && !gmz && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized))
            ? 1
            : 0);
        return (byte)num != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool kni() {
        return gmr;
    }

    /// <summary>
    /// This helper and the ones below reset a single flag, counter or Progress field to its
    /// starting value.
    /// </summary>
    internal static void knk() {
        gmv = 0;
    }

    internal static void knl() {
        gmm = 0;
    }

    internal static void knm() {
        gmx = false;
    }

    internal static void knn() {
        gmy = Progress.NotStarted;
    }

    internal static void kno() {
        gmo = Progress.NotStarted;
    }

    internal static void knp() {
        gna = Progress.NotStarted;
    }

    internal static void knq() {
        gmq = Progress.NotStarted;
    }

    [SecuritySafeCritical]
    internal static unsafe void kns(LanguageSupport* self) {
        // The failure message is stored before knj runs, so a later kog can read it.
        koh((axz*)(void*)self,
            "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        knj();
    }

    [SecurityCritical]
    internal static void kny() {
        _app_exit_callback();
    }

    [SecurityCritical]
    internal static unsafe int knz(void* cookie) {
        // Clears gmt after the exit callback; native runtime teardown runs only when gmw is set,
        // and it returns the startup state to uninitialized so knh can pass again.
        _exit_callback();
        gmt = false;
        if (gmw) {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            gmw = false;
        }

        gmz = false;
        return 0;
    }

    [PrePrepareMethod]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void kob(object sender, EventArgs e) {
        // Exchange sets gmm to 1, so the body runs at most once until knl resets gmm, and only
        // when gmv is nonzero. kny runs on every pass; koa only when gmu reaches zero, e.g. 2
        // becomes 1 and skips it.
        if (gmv != 0 && Interlocked.Exchange(ref gmm, 1) == 0) {
            bool last = Interlocked.Decrement(ref gmu) == 0;
            kny();
            if (last) {
                koa();
            }
        }
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void koc(LanguageSupport* self, Exception innerException) {
        // Undoes the increment made in kof. Any exception from cleanup is rethrown through kmy
        // together with the original load failure.
        try {
            bool last = Interlocked.Decrement(ref gmu) == 0;
            kny();
            if (last) {
                koa();
            }
        } catch (Exception nestedException) {
            kmy(innerException, nestedException);
        } catch {
            kmy(innerException, null);
        }
    }

    [SecurityCritical]
    internal static unsafe LanguageSupport* kod(LanguageSupport* self) {
        koj((axz*)(void*)self);
        return self;
    }

    [SecurityCritical]
    internal static unsafe void koe(LanguageSupport* self) {
        koi((axz*)(void*)self);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void kof(LanguageSupport* self) {
        // The message is stored first so the catch blocks can read it with kog. The increment sits
        // in a finally inside a constrained region, so it and the flag cannot be separated by a
        // thread abort; flag tells the catch blocks whether koc must undo it.
        bool flag = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try {
            koh((axz*)(void*)self, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try {
            } finally {
                Interlocked.Increment(ref gmu);
                flag = true;
            }

            knx(self);
        } catch (Exception innerException) {
            if (flag) {
                koc(self, innerException);
            }

            kmz(kog((axz*)(void*)self), innerException);
        } catch {
            if (flag) {
                koc(self, null);
            }

            kmz(kog((axz*)(void*)self), null);
        }
    }

    [SecuritySafeCritical]
    internal static unsafe string kog(axz* self) {
        // The first 8 bytes of the structure hold a GCHandle value whose target is a string.
        IntPtr intPtr = new IntPtr(*(long*)(void*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (string)gCHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe axz* koh(axz* self, string t) {
        // Replaces the handle's target and returns self for chaining.
        IntPtr intPtr = new IntPtr(*(long*)(void*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = t;
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void koi(axz* self) {
        // Frees the handle and zeroes the slot, so the handle cannot be freed or read again
        // through this structure.
        IntPtr intPtr = new IntPtr(*(long*)(void*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)self = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe axz* koj(axz* self) {
        // Allocates a normal handle with a null target; koh sets the string later and koi must
        // free it.
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(long*)(void*)self = value.ToInt64();
        return self;
    }

    internal static unsafe void kok() {
        // Registers kol with the table that _initatexit_m prepared.
        _atexit_m(&kol);
    }

    [DebuggerStepThrough]
    internal static ModuleHandle kon() {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe delegate*<void*> koo(delegate*<void*> methodToken) {
        // Treats the pointer's numeric value as a metadata token, resolves it within this module
        // and returns the resulting native function pointer.
        return (delegate*<void*>)kon().ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer()
            .ToPointer();
    }
}
