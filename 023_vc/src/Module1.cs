internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these statics at one memory location for its lifetime,
    /// so native code can hold their addresses. This one is set to 1 by the first DomainUnload that
    /// passes the domainInitialized check, and ResetUnloadStarted sets it back to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int unloadStarted;

    /// <summary>
    /// Set back to Progress.NotStarted by ResetModuleProgress.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress moduleProgress;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress nativeProgress;

    /// <summary>
    /// While this is 0, DomainUnload does nothing. ResetDomainInitialized restores it to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int domainInitialized;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool startupFlag;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress perAppDomainProgress;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress perProcessProgress;

    /// <summary>
    /// End of the used part of the app-domain exit list. _initatexit_app_domain sets it equal to
    /// the begin pointer, so the list starts with no entries.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw GCHandle value of the lock object, or null when none is stored. GetLockHandle rebuilds a
    /// GCHandle from it, and SetLockObject clears it before passing the new object on.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* lockObjectHandle;

    /// <summary>
    /// Number of AddLockRef calls not yet matched by ReleaseLockRef. AddLockRef restarts it at 0
    /// whenever it finds no lock object.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int lockRefCount;

    /// <summary>
    /// Set to 32, which matches the 256-byte buffer divided into 8-byte pointers: 256 / 8 = 32.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Start of the app-domain exit list, held in the form returned by EncodePointer. DecodePointer
    /// gives back the real address.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Windows API that reverses EncodePointer for a pointer encoded in this process.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    public static extern unsafe void* DecodePointer(void* _Ptr);

    /// <summary>
    /// Windows API that encodes a pointer with a per-process value. The exit-list start pointers
    /// are stored in this encoded form.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Security.SecurityCritical]
    public static extern unsafe void* EncodePointer(void* _Ptr);

    /// <summary>
    /// Imported from the NativeKernel library with the cdecl convention. SetLastError lets a caller
    /// read the native error code afterwards through Marshal.GetLastWin32Error.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("NativeKernel", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ay* LicenseFirstText(HLicenseManager.License* p0);

    /// <summary>
    /// Passes the pointer to NativeLicenseManager.IsSpecial. The return is marshalled as a one-byte
    /// bool, and HN_License.IsSpecial reads it.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool LicenseIsSpecial(HLicenseManager.License* p0) => NativeLicenseManager.IsSpecial(p0);

    [System.Runtime.InteropServices.DllImport("NativeKernel", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ba* LicenseItems(HLicenseManager.License* p0);

    [System.Runtime.InteropServices.DllImport("NativeKernel", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ay* LicenseSecondText(HLicenseManager.License* p0);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool LicenseIsOffline(HLicenseManager.License* p0) => NativeLicenseManager.IsOffline(p0);

    /// <summary>
    /// Returns the unsigned count as is. HN_License.AvailableSeats is where it becomes an int.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe uint LicenseAvailableSeats(HLicenseManager.License* p0) => NativeLicenseManager.AvailableSeats(p0);

    [System.Runtime.InteropServices.DllImport("NativeKernel", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

    /// <summary>
    /// Frees the block at p0 through NativeHeap.Free. DestroyExceptionPtr and exception_ptr.Destroy
    /// both end up here.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void __ExceptionPtrDestroy(void* p0) => NativeHeap.Free(p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreeSized(void* p0, ulong p1);

    /// <summary>
    /// The size argument p1 is ignored; only p0 is passed to NativeHeap.Free.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void delete(void* p0, ulong p1) => NativeHeap.Free(p0);

    [System.Runtime.InteropServices.DllImport("NativeKernel", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

    [System.Runtime.InteropServices.DllImport("NativeKernel", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

    /// <summary>
    /// Supplies the pointer that HN_Manager.Instance wraps in a new object on every read.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe HLicenseManager.Manager* GetManagerInstance() => NativeLicenseManager.GetManagerInstance();

    /// <summary>
    /// Supplies the pointer that HN_Manager.License wraps on its first read.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe HLicenseManager.License* ManagerGetLicense(HLicenseManager.Manager* p0) => NativeLicenseManager.GetLicense(p0);

    [System.Runtime.InteropServices.DllImport("NativeKernel", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ay* ManagerText(HLicenseManager.Manager* p0);

    /// <summary>
    /// Value passed through unchanged to HN_Manager.AzureMaxFileSize, and likewise for
    /// AzureMaxStorage below.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe long ManagerAzureMaxFileSize(HLicenseManager.Manager* p0) => NativeLicenseManager.AzureMaxFileSize(p0);

    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe long ManagerAzureMaxStorage(HLicenseManager.Manager* p0) => NativeLicenseManager.AzureMaxStorage(p0);

    /// <summary>
    /// Read by HN_Manager.IsThermalStandalone, with a one-byte bool return.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ManagerIsThermalStandalone(HLicenseManager.Manager* p0) => NativeLicenseManager.IsThermalStandalone(p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// Called by NativeExitCallback, and only when hu is set.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("NativeKernel", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [System.Runtime.InteropServices.DllImport("NativeKernel", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    [System.Runtime.InteropServices.DllImport("NativeKernel", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [System.Runtime.InteropServices.DllImport("NativeKernel", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [System.Runtime.InteropServices.DllImport("NativeKernel", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void** __current_exception_context();

    [System.Runtime.InteropServices.DllImport("NativeKernel", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    [System.Runtime.InteropServices.DllImport("NativeKernel", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void** __current_exception();

    /// <summary>
    /// Frees the exception_ptr memory by the same path as exception_ptr.Destroy.
    /// </summary>
    internal static unsafe void DestroyExceptionPtr(std.exception_ptr* exceptionPtr)
    {
        __ExceptionPtrDestroy((void*)exceptionPtr);
    }

    internal static unsafe void AdoptIterator(std._Iterator_base0* iterator, void* container)
    {
    }

    /// <summary>
    /// Copies only the first 8 bytes of _Right into iterator. It returns iterator so calls can be
    /// chained.
    /// </summary>
    internal static unsafe std._Iterator_base12* CopyIterator(std._Iterator_base12* iterator, std._Iterator_base12* _Right)
    {
        *(long*)iterator = *(long*)_Right;
        return iterator;
    }

    /// <summary>
    /// Reads the node address held in the iterator's first 8 bytes and returns that address plus 28
    /// bytes as an int pointer. For example, a node at 0x1000 gives 0x101C.
    /// </summary>
    internal static unsafe int* GetNodeValue(std.ad* iterator)
    {
        return (int*)(*(long*)iterator + 28L);
    }

    /// <summary>
    /// Writes the node pointer into the iterator's first 8 bytes. _Plist is not stored anywhere.
    /// </summary>
    internal static unsafe std.ad* InitListIterator(std.ad* iterator, std.bm* _Pnode, std.bn* _Plist)
    {
        *(long*)iterator = (long)_Pnode;
        return iterator;
    }

    /// <summary>
    /// Reinterprets the pointer as the other type. No check or conversion is done.
    /// </summary>
    internal static unsafe std.bn* AsList(std.bb* container)
    {
        return (std.bn*)container;
    }

    /// <summary>
    /// Returns its argument unchanged, as ForwardChars below also does.
    /// </summary>
    internal static unsafe std.bn* ForwardList(std.bn* _Val)
    {
        return _Val;
    }

    internal static unsafe sbyte* ForwardChars(sbyte* _Ptr)
    {
        return _Ptr;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bo* AssignPairA(std.bo* target, std.bo* source)
    {
        return target;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bp* AssignPairB(std.bp* target, std.bp* source)
    {
        return target;
    }

    /// <summary>
    /// Placement form: it returns _Where as given, so the object is built in memory the caller
    /// supplies. The size argument is not used.
    /// </summary>
    internal static unsafe void* @new(ulong __unnamed000, void* _Where, c.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.dl* AssignPairC(std.dl* target, std.dl* source)
    {
        return target;
    }

    /// <summary>
    /// Same behaviour as the overload above, chosen by the other tag type.
    /// </summary>
    internal static unsafe void* @new(ulong __unnamed000, void* _Where, j.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Always throws. The exception carries both the failure that stopped the load and the one
    /// raised while Cleanup was undoing it.
    /// </summary>
    internal static void ThrowNestedLoadException(System.Exception innerException, System.Exception nestedException)
    {
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowLoadException(string errorMessage)
    {
        throw new b.ModuleLoadException(errorMessage);
    }

    /// <summary>
    /// Initialize uses this form, passing the text from the support slot and the exception it
    /// caught.
    /// </summary>
    internal static void ThrowLoadException(string errorMessage, System.Exception innerException)
    {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// RegisterUnloadEvents passes DomainUnload through here to ModuleUninitializer.
    /// </summary>
    internal static void RegisterUnloadHandler(System.EventHandler handler)
    {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Returns false when __scrt_native_dllmain_reason is 0 or 1, and true for any other value.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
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

    /// <summary>
    /// Does no work besides the KeepAlive call and always returns 0.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe int DefaultDomainCallback(void* cookie)
    {
        System.GC.KeepAlive((object)int.MaxValue);
        return 0;
    }

    [System.Security.SecuritySafeCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
        // Because && binds tighter than ||, there are two separate cases. The first is mz() true
        // with hr false. The second is na() true with hx false and the native startup state still
        // uninitialized.
        return mz() && !hr || na() && !hx && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsProcessInitialized()
    {
        return hp;
    }

    internal static void ResetDomainInitialized()
    {
        domainInitialized = 0;
    }

    internal static void ResetUnloadStarted()
    {
        unloadStarted = 0;
    }

    internal static void ResetStartupFlag()
    {
        startupFlag = false;
    }

    /// <summary>
    /// Each Reset method puts one field back to its starting value (0, false or
    /// Progress.NotStarted) and changes nothing else.
    /// </summary>
    internal static void ResetPerAppDomainProgress()
    {
        perAppDomainProgress = b.Progress.NotStarted;
    }

    internal static void ResetModuleProgress()
    {
        moduleProgress = b.Progress.NotStarted;
    }

    internal static void ResetPerProcessProgress()
    {
        perProcessProgress = b.Progress.NotStarted;
    }

    internal static void ResetNativeProgress()
    {
        nativeProgress = b.Progress.NotStarted;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe void InitializeDefaultDomain(b.LanguageSupport* support)
    {
        // The error text is stored before nd() runs. A failure that later reads this slot back
        // with GetHandleString therefore gets a message that names this step.
        SetHandleString((ds*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        nd();
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RegisterUnloadEvents(b.LanguageSupport* support)
    {
        // Same pattern: the message is stored first, so a failure during registration reports this
        // step.
        SetHandleString((ds*)support, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUnloadHandler(new System.EventHandler(DomainUnload));
    }

    [System.Security.SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs _exit_callback and clears hr. When hu is set, it also calls _cexit, returns the native
    /// startup state to uninitialized and clears hu. hx is cleared in every case, and the result is
    /// always 0. Afterwards, the second case of NeedsInitialization can hold again.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe int NativeExitCallback(void* cookie)
    {
        _exit_callback();
        hr = false;
        if (hu)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            hu = false;
        }

        hx = false;
        return 0;
    }

    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    internal static void DomainUnload(object sender, System.EventArgs e)
    {
        // Interlocked.Exchange lets only the first caller that sees unloadStarted at 0 through,
        // and only once domainInitialized is nonzero. Later calls do nothing until
        // ResetUnloadStarted clears the flag.
        if (domainInitialized != 0 && System.Threading.Interlocked.Exchange(ref unloadStarted, 1) == 0)
        {
            // The decrement comes before the callbacks, so only the caller whose decrement takes
            // hs to 0 calls nu(). For example, hs going from 1 to 0 calls it; from 2 to 1 does
            // not.
            bool isLastReference = System.Threading.Interlocked.Decrement(ref hs) == 0;
            RunAppExitCallback();
            if (isLastReference)
            {
                nu();
            }
        }
    }

    /// <summary>
    /// Undoes the increment of hs made in Initialize after a failed load. It does the same
    /// decrement, callback and nu() steps as DomainUnload, without the once-only guard. Any
    /// exception raised here is rethrown through ThrowNestedLoadException, together with
    /// innerException.
    /// </summary>
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void Cleanup(b.LanguageSupport* support, System.Exception innerException)
    {
        try
        {
            bool isLastReference = System.Threading.Interlocked.Decrement(ref hs) == 0;
            RunAppExitCallback();
            if (isLastReference)
            {
                nu();
            }
        }
        catch (System.Exception nestedException)
        {
            ThrowNestedLoadException(innerException, nestedException);
        }
    }

    /// <summary>
    /// Puts a new, empty GCHandle into the first 8 bytes of support. This must come before any
    /// SetHandleString or GetHandleString on the same support, and DestroyLanguageSupport frees it.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe b.LanguageSupport* ConstructLanguageSupport(b.LanguageSupport* support)
    {
        AllocHandle((ds*)support);
        return support;
    }

    [System.Security.SecurityCritical]
    internal static unsafe void DestroyLanguageSupport(b.LanguageSupport* support)
    {
        FreeHandle((ds*)support);
    }

    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void Initialize(b.LanguageSupport* support)
    {
        // Records whether hs was incremented, so Cleanup runs only when there is an increment to
        // undo.
        bool referenceTaken = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetHandleString((ds*)support, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            // The increment and the flag are set inside the finally block of a constrained region.
            // This way, a thread abort cannot land between raising hs and recording that it was
            // raised.
            try
            {
            }
            finally
            {
                System.Threading.Interlocked.Increment(ref hs);
                referenceTaken = true;
            }

            nr(support);
        }
        catch (System.Exception exception)
        {
            if (referenceTaken)
            {
                Cleanup(support, exception);
            }

            // The message is whatever text was last stored in the slot, so it names the last step
            // that set one before the failure. The caught exception becomes the inner exception.
            ThrowLoadException(GetHandleString((ds*)support), exception);
        }
    }

    /// <summary>
    /// Reads the 8-byte handle value from the slot, turns it back into a GCHandle and returns its
    /// target as a string. The slot must hold a live handle from AllocHandle, and a null target
    /// gives null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe string GetHandleString(ds* handleSlot)
    {
        nint handlePointer = new System.IntPtr(*(long*)handleSlot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        return (string)handle.Target;
    }

    /// <summary>
    /// Swaps the handle's target in place. The handle value stored in the slot stays the same.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ds* SetHandleString(ds* handleSlot, string text)
    {
        nint handlePointer = new System.IntPtr(*(long*)handleSlot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Target = (object)text;
        return handleSlot;
    }

    /// <summary>
    /// Frees the handle and then writes 0 into the slot, so the slot no longer refers to it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeHandle(ds* handleSlot)
    {
        nint handlePointer = new System.IntPtr(*(long*)handleSlot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Free();
        *(long*)handleSlot = 0L;
    }

    /// <summary>
    /// The new handle has a null target, so GetHandleString returns null until SetHandleString
    /// stores text.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe ds* AllocHandle(ds* handleSlot)
    {
        System.IntPtr handlePointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(long*)handleSlot = (long)handlePointer.ToPointer();
        return handleSlot;
    }

    /// <summary>
    /// Widens count to ulong and calls the overload that takes a ulong count.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
    {
        __ehvec_dtor(ptr, size, (ulong)count, destructor);
    }

    /// <summary>
    /// Returns the GCHandle rebuilt from lockObjectHandle, boxed, or null when no handle value is
    /// stored.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe System.ValueType GetLockHandle()
    {
        if (lockObjectHandle != null)
        {
            nint handlePointer = new System.IntPtr(lockObjectHandle);
            return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePointer);
        }

        return null;
    }

    /// <summary>
    /// lockObjectHandle is cleared before the new object is handed to oh.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void SetLockObject(object value)
    {
        lockObjectHandle = null;
        oh(value);
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasLock()
    {
        return oi() != null;
    }

    /// <summary>
    /// When no lock object exists, a new one is set and the count restarts at 0; the count is then
    /// raised. A fresh start therefore leaves lockRefCount at 1, and a second call leaves it at 2.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void AddLockRef()
    {
        if (!HasLock())
        {
            SetLockObject(new object());
            lockRefCount = 0;
        }

        lockRefCount = lockRefCount + 1;
    }

    /// <summary>
    /// oj() is called only when this decrement brings the count to exactly 0. For example, after
    /// two AddLockRef calls, the second ReleaseLockRef is the one that calls it.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ReleaseLockRef()
    {
        lockRefCount = lockRefCount - 1;
        if (lockRefCount == 0)
        {
            oj();
        }
    }

    /// <summary>
    /// Monitor.Enter on the object from oi(). ExitLock must later run on the same thread, because
    /// Monitor.Exit requires the calling thread to own the lock.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void EnterLock()
    {
        System.Threading.Monitor.Enter(oi());
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ExitLock()
    {
        System.Threading.Monitor.Exit(oi());
    }

    /// <summary>
    /// Enters only when a lock object exists. The return value tells the caller whether a matching
    /// exit is needed.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        bool entered = false;
        if (HasLock())
        {
            EnterLock();
            entered = true;
        }

        return entered;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool exited = false;
        if (HasLock())
        {
            ExitLock();
            exited = true;
        }

        return exited;
    }

    /// <summary>
    /// Adds a reference, then reports whether a lock object now exists. Both _initatexit methods
    /// allocate only when this is true.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AcquireLockRef()
    {
        AddLockRef();
        return HasLock();
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void ReleaseLock()
    {
        ReleaseLockRef();
    }

    /// <summary>
    /// Returns 1 after allocating, or 0 when no lock object exists. In the failing case nothing is
    /// allocated and kb, kf and kc are left untouched.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        bool expected = true;
        int result = 0;
        if (AcquireLockRef() == expected)
        {
            // 256 bytes hold 32 pointers of 8 bytes each, which matches the 32 stored in kc.
            System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            kb = (delegate*<void>*)EncodePointer(buffer.ToPointer());
            kf = kb;
            kc = 32ul;
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Same setup as _initatexit_m for the app-domain fields. It returns 1 even when no lock object
    /// exists and nothing was allocated.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        bool expected = true;
        if (AcquireLockRef() == expected)
        {
            System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            // The end pointer copies the encoded begin value, so both hold the same encoded
            // address and the list starts with no entries.
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(buffer.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32ul;
        }

        return 1;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static System.ModuleHandle GetThisModuleHandle()
    {
        // Uses the ThisModule type to find the module that contains this code.
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// The argument carries a metadata method token, not a callable address. The token is resolved
    /// against this module, and the method's function pointer is returned.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
    {
        System.IntPtr functionPointer;
        System.RuntimeMethodHandle method;
        System.ModuleHandle module = GetThisModuleHandle();
        method = module.ResolveMethodHandle((int)(nint)methodToken);
        functionPointer = method.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
