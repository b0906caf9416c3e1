/*
 * Declares the managed entry points into the native driver library, one static extern method per
 * native function, grouped by area: driver setup, diagnostics, kernel modules, events, callbacks,
 * PCI configuration space, resources, interrupts and memory. Every import uses the stdcall
 * convention and returns the native status code as an ErrorCode, so a failure shows only in that
 * value and callers have to check it. Handles and pointers come back through out IntPtr parameters
 * and are later passed by value to the functions that use or release them. String arguments use
 * the default DllImport marshaling, which is ANSI text.
 */
using System;
using System.Runtime.InteropServices;

using Melbenex.Kithara.Handling;
using Melbenex.Kithara.Interrupt;
using Melbenex.Kithara.IoPort;
using Melbenex.Kithara.IoPort.Pci;
using static Melbenex.Kithara.IoPort.HardwareResource;

namespace Melbenex.Kithara.Base {

    /// <summary>
    /// Holds only declarations; the library is loaded when the first of these methods is called, so
    /// a missing or unloadable file surfaces then as an exception rather than at startup.
    /// </summary>
    static class NativeMethods {

        /// <summary>
        /// Shared by every import below, so changing it redirects all of them to another library at
        /// once.
        /// </summary>
        internal const string KITHARA_DLL_NAME = "Kpci12.dll";

        //---------------------------------------
        // Initialization functions
        //---------------------------------------
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_openDriver(String customerNumber);

        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_closeDriver();

        //---------------------------------------
        // General functions
        //---------------------------------------
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_getDriverVersion(out IntPtr pVersion);

        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_addErrorString(UInt32 code, String msg, UInt32 language);

        /// <summary>
        /// pData is a raw pointer with no size attached, so the marshaler cannot check it; the
        /// caller has to supply a buffer that fits what the requested configType returns.
        /// </summary>
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_getDriverConfig(String service, UInt32 configType, IntPtr pData);

        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_beep(UInt32 freq, UInt32 duration);

        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_logMessage(UInt32 msgType, String msg);

        /// <summary>
        /// Returns the text as a native pointer, not a managed string, so it has to be converted
        /// with Marshal before use; the version pointer from KS_getDriverVersion works the same
        /// way.
        /// </summary>
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_getErrorString(UInt32 code, out IntPtr msg, UInt32 language);

        //---------------------------------------
        // Kernel functions
        //---------------------------------------
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_loadKernel(out IntPtr handle, String dllName, String initProcName, IntPtr pArgs, CallBackExecution flags);

        /// <summary>
        /// Takes the handle that KS_loadKernel returns through its out parameter.
        /// </summary>
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_freeKernel(IntPtr handle);

        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_setThreadPrio(UInt32 priority);

        //---------------------------------------
        // Event functions
        //---------------------------------------
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_createEvent(out IntPtr eventHandlePointer, String name, UInt32 flags);

        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_setEvent(IntPtr eventHandle);

        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_waitForEvent(IntPtr eventHandle, UInt32 flags, UInt32 timeout);

        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_closeEvent(IntPtr eventHandle);

        //---------------------------------------
        // Callback functions
        //---------------------------------------
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_createKernelCallBack(
            out IntPtr callbackHandle, IntPtr kernelHandle, String name, IntPtr pArgs, CallBackExecution flags, UInt32 prio);

        /// <summary>
        /// hCallBack is the handle produced by KS_createKernelCallBack, whose flags use the
        /// CallBackExecution values and whose kernelHandle comes from KS_loadKernel.
        /// </summary>
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_removeCallBack(IntPtr hCallBack);

        //---------------------------------------
        // PCI Bus I/O functions
        //---------------------------------------
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_getBusData(ref PciDeviceData.ConfigurationSpace configurationSpace, UInt32 busNumber, UInt32 slotNumber, UInt32 flags);

        /// <summary>
        /// Both bus functions take the configuration structure by ref, so the native side can read
        /// from and write into the caller's copy; busNumber and slotNumber select the device.
        /// </summary>
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_setBusData(ref PciDeviceData.ConfigurationSpace configurationSpace, UInt32 busNumber, UInt32 slotNumber, UInt32 flags);

        //---------------------------------------
        // Resource I/O functions
        //---------------------------------------
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_getResourceInfoEx(String name, out KSResourceInfoEx pInfo);

        //---------------------------------------
        // Interrupt functions
        //---------------------------------------
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_createDeviceInterruptEx(out IntPtr phInterrupt, String deviceName, IntPtr hSignal, Interrupts flags);

        /// <summary>
        /// Releases the handle that KS_createDeviceInterruptEx returns; that function's flags are
        /// the Interrupts values, marshaled in their uint form.
        /// </summary>
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_removeInterrupt(IntPtr hInterrupt);

        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_getInterruptState(IntPtr hInterrupt, out HandlerState pState);

        //---------------------------------------
        // Common Memory functions
        //---------------------------------------
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_createSharedMem(out IntPtr ppAppPtr, out IntPtr ppSysPtr, String name, UInt32 size, Int32 flags);

        /// <summary>
        /// Frees by the application-side pointer, the first out value of KS_createSharedMem, not by
        /// the system-side one.
        /// </summary>
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_freeSharedMem(IntPtr pAppPtr);

        /// <summary>
        /// physAddr is a UInt32, so only physical addresses below 4 GB can be passed through this
        /// signature.
        /// </summary>
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_mapPhysMem(out IntPtr ppAppPtr, out IntPtr ppSysPtr, UInt32 physAddr, UInt32 size, UInt32 flags);

        /// <summary>
        /// Unmaps by the application-side pointer returned from KS_mapPhysMem.
        /// </summary>
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_unmapPhysMem(IntPtr pAppPtr);

        /// <summary>
        /// Returns three views of one allocation: the application pointer, the system pointer and
        /// the physical address, the last again limited to 32 bits.
        /// </summary>
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_allocPhysMem(out IntPtr pAppPtr, out IntPtr pSysPtr, out UInt32 physAddr, UInt32 size, UInt32 flags);

        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_freePhysMem(IntPtr pAppPtr);

        /// <summary>
        /// pBuffer is a raw pointer, so a managed array has to be pinned or copied to unmanaged
        /// memory before the call.
        /// </summary>
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_readMem(IntPtr pBuffer, IntPtr pAppPtr, UInt32 size, UInt32 offset);

        /// <summary>
        /// Same buffer rules as KS_readMem.
        /// </summary>
        [DllImport(KITHARA_DLL_NAME, CallingConvention = CallingConvention.StdCall)]
        internal static extern ErrorCode KS_writeMem(IntPtr pBuffer, IntPtr pAppPtr, UInt32 size, UInt32 offset);
    }
}
