namespace Melbenex.Kithara.Base {
	/// <summary>
	/// The categories of error codes.
	/// </summary>
	public enum ErrorCategory : uint {
		/// <summary>
		/// Unused category. 
		/// </summary> 
		OperatingSystem = 0x00000000,
		/// <summary>
		/// This category is free for users to use in their developped applications.
		/// </summary>
		User = 0x0F000000,
		/// <summary>
		/// Error category of library base.
		/// </summary>
		Base = 0x10000000,
		/// <summary>
		/// Error category of Library Deal.
		/// </summary>
		Deal = 0x11000000,
		/// <summary>
		/// Error category of I/O Port.
		/// </summary>
		Ioport = 0x14000000,
		/// <summary>
		/// Error category of Library Memory.
		/// </summary>
		Memory = 0x12000000,
		/// <summary>
		/// Error category of Library Clock.
		/// </summary>
		Clock = 0x15000000,
		/// <summary>
		/// Error category of Library Handling.
		/// </summary>
		Handling = 0x17000000,
		/// <summary>
		/// Error category of Library Key.
		/// </summary>
		Key = 0x1A000000,
		/// <summary>
		/// Error category of Library Interrupt.
		/// </summary>
		Interrupt = 0x13000000,
		/// <summary>
		/// Error category of Library Timer.
		/// </summary>
		Timer = 0x16000000,
		/// <summary>
		/// Error category of Library Port.
		/// </summary>
		Port = 0x19000000,
		/// <summary>
		/// Error category of Library Kernel.
		/// </summary>
		Kernel = 0x18000000,
		/// <summary>
		/// Error category of Idt.
		/// </summary>
		Idt = 0x1B000000,
		/// <summary>
		/// Error category of Library Node.
		/// </summary>
		Node = 0x1C000000,
		/// <summary>
		/// Error category of Library Socket.
		/// </summary>
		Socket = 0x1D000000,
		/// <summary>
		/// Error category of Library System.
		/// </summary>
		System = 0x1E000000
	}

	/// <summary>
	///	The description of error codes.
	/// </summary>
	/// <remarks>
	///	Refer to the Kithara reference manual for a list and description of error codes.
	/// </remarks>
	public enum ErrorCode : uint {
		/// <summary>
		///	The function has finished successfully.
		/// </summary>
		Ok = 0x00000000, //!< ok

		// === All Libraries ====
		// category 0x10000000 standard
		/// <summary>
		///	Unknown error code was returned.
		/// </summary>
		UnknownErrorCode = (uint)ErrorCategory.Base + 0x00010000, // so terrible that we can't believe this!
		/// <summary>
		/// An unknown error category was returned.
		/// </summary>
		UnknownErrorCategory = (uint)ErrorCategory.Base + 0x00020000, // sorry - we have a wrong error category
		/// <summary>
		/// A wrong language ID for messages was used.
		/// </summary>
		UnknownErrorLanguage = (uint)ErrorCategory.Base + 0x00030000, // we haven't localized this message to your language
		/// <summary>
		/// The Kithara library could not be found.
		/// </summary>
		CannotFindLibrary = (uint)ErrorCategory.Base + 0x00040000, // DLL or kernel library, which you have requested not found
		/// <summary>
		/// A requested function could not be1 located.
		/// </summary>
		CannotFindAddress = (uint)ErrorCategory.Base + 0x00050000, // routine required was found in library, but without an entry address
		/// <summary>
		/// A function was called with an invalid parameter.
		/// </summary>
		BadParam = (uint)ErrorCategory.Base + 0x00060000, // required argument in function-call was at least one time incorrect or absent
		/// <summary>
		/// The version attribute of the driver did not match the requirements of the application.
		/// </summary>
		BadVersion = (uint)ErrorCategory.Base + 0x00070000, // you have called the kernel driver itself, but with wrong version ID
		/// <summary>
		/// An error occurred in the Kithara library.
		/// </summary>
		Internal = (uint)ErrorCategory.Base + 0x00080000, // There is an internal problem in either our lib or in our driver
		/// <summary>
		/// The function had to abort it's execution because of an unknown reason.
		/// </summary>
		// This should never ever happen, if we mean it! So the most terrible case in programming
		Unknown = (uint)ErrorCategory.Base + 0x00090000,
		/// <summary>
		/// The requested function is not available or has yet not been defined.
		/// </summary>
		FunctionNotAvailable = (uint)ErrorCategory.Base + 0x000a0000, // function in kernel not found or not defined
		/// <summary>
		/// The specified device has not been opened before the call was issued.
		/// </summary>
		DriverNotOpened = (uint)ErrorCategory.Base + 0x000b0000, // you haven't called Driver_open successfully
		/// <summary>
		/// The specified device had not enough memory installed to allow for correct processing. Not enough memory was available
		/// to create a variable containing an operating system required my memory manager function.
		/// </summary>
		NotEnoughMemory = (uint)ErrorCategory.Base + 0x000c0000, // physical ram usage denied by your operating system
		/// <summary>
		/// The kernel could not be opened. Open the kernel library and get a valid handle to use when referencing this library.
		/// </summary>
		CannotOpenKernel = (uint)ErrorCategory.Base + 0x000d0000, // kernel requested could not be opened
		/// <summary>
		/// The kernel could not be closed.
		/// </summary>
		CannotCloseKernel = (uint)ErrorCategory.Base + 0x000e0000, // first opened - can't be closed; kernel is used by another application
		/// <summary>
		/// The kernel had a wrong version.
		/// </summary>
		BadKernelVersion = (uint)ErrorCategory.Base + 0x000f0000, // kernel opened has insufficient version - it must be installed again
		/// <summary>
		/// The kernel's librabry file could not be found. k file was not found or is corrupt.
		/// </summary>
		CannotFindKernel = (uint)ErrorCategory.Base + 0x00100000, // KLL or K3 file was not found or is damaged
		/// <summary>
		/// The driver is not open or a wrong file handling has been used.
		/// </summary>
		InvalidHandle = (uint)ErrorCategory.Base + 0x00110000, // you have passed a handle that is not a file handle but you want to use it as file handle
		/// <summary>
		/// An unspecified error occurred in the driver.
		/// </summary>
		DeviceIoFailed = (uint)ErrorCategory.Base + 0x00120000,
		/// <summary>
		/// A registry read or write error has occurred.
		/// </summary>
		RegistryFailure = (uint)ErrorCategory.Base + 0x00130000, // unable to change/open/read registry
		/// <summary>
		/// The kernel couldn't be started.
		/// </summary>
		CannotStartKernel = (uint)ErrorCategory.Base + 0x00140000, // kernel has been opened, but it doesn't run so far
		/// <summary>
		/// The kernel is running so that it could not be closed.
		/// </summary>
		CannotStopKernel = (uint)ErrorCategory.Base + 0x00150000, // KS_freeKernel has failed due to some reasons
		/// <summary>
		/// You don't have administrator rights to access the driver.
		/// </summary>
		AccessDenied = (uint)ErrorCategory.Base + 0x00160000, // driver requires system rights (like Local_System or Administrator_account)
		/// <summary>
		/// The device has not been opened with <see cref="Melbenex.Kithara.IoPort.HardwareResource.Open(uint)"/>. 
		/// </summary>
		DeviceNotOpened = (uint)ErrorCategory.Base + 0x00170000, // you haven't called Device_Open successfully
		/// <summary>
		/// An action has been requested which is not allowed in this context.
		/// </summary>
		FunctionDenied = (uint)ErrorCategory.Base + 0x00180000,
		/// <summary>
		/// The device has already been opened.
		/// </summary>
		DeviceAlreadyUsed = (uint)ErrorCategory.Base + 0x00190000, // device is used twice
		/// <summary>
		/// The system could not allocate virtual memory.
		/// </summary>
		OutOfMemory = (uint)ErrorCategory.Base + 0x001a0000, // operating system could not allocate more virtual ram for you
		/// <summary>
		/// The creation of a new process failed.
		/// </summary>
		TooManyOpenProcesses = (uint)ErrorCategory.Base + 0x001b0000, // reached process maximum count on your system
		/// <summary>
		/// A signalization error has occurred.
		/// </summary>
		SignalOverflow = (uint)ErrorCategory.Base + 0x001c0000, // to much signalization too fast
		/// <summary>
		/// A signalization error has occurred.
		/// </summary>
		CannotSignal = (uint)ErrorCategory.Base + 0x001d0000, // signalization could not be done
		/// <summary>
		/// A file was not found.
		/// </summary>
		FileNotFound = (uint)ErrorCategory.Base + 0x001e0000, // sorry - we couldn't find the file you are looking for
		/// <summary>
		/// The device couldn't be located. The driver installation may be incorrect.
		/// Typically, the installation of a new driver requires a reboot.
		/// </summary>
		DeviceNotFound = (uint)ErrorCategory.Base + 0x001f0000, // required device is not connected or you are using a wrong name
		/// <summary>
		/// An assertion has been violated.
		/// </summary>
		AssertionFailed = (uint)ErrorCategory.Base + 0x00200000, // assertion in driver fails
		/// <summary>
		/// A function execution failure has occurred.
		/// </summary>
		FunctionFailed = (uint)ErrorCategory.Base + 0x00210000, // kernel function returns with failure
		/// <summary>
		/// The function was requested to stop execution. For example, the client dealer switched from status op to status fop.
		/// For example, this occurs if you call some blocking functions like dealer_sendWait, while another thread calls
		/// <see cref="Melbenex.Kithara.IO.Dealer.DealerChannel.Finish()"/>. 
		/// </summary>
		OperationAborted = (uint)ErrorCategory.Base + 0x00220000, // user has called a break while in function
		/// <summary>
		/// The called function has taken longer to execute than it can.
		/// </summary>
		Timeout = (uint)ErrorCategory.Base + 0x00230000, // function takes more time than allowed
		/// <summary>
		/// Something really serious happened.
		/// </summary>
		RebootNecessary = (uint)ErrorCategory.Base + 0x00240000, //parts of driver are now out of sync or corrupt
		/// <summary>
		/// The requested device is unavailable.
		/// </summary>
		DeviceDisabled = (uint)ErrorCategory.Base + 0x00250000, // device doesn't go online
		/// <summary>
		/// The operating has denied the installation of a driver.
		/// </summary>
		AttachFailed = (uint)ErrorCategory.Base + 0x00260000, // kernel level drivers are denied by your operating system

		/// <summary>
		/// The customer number is invalid.
		/// </summary>
		BadCustomerNumber = (uint)ErrorCategory.Deal + 0x00030000, // wrong number was provided as your customer code
		/// <summary>
		/// The format of the license key is invalid.
		/// </summary>
		KeyBadFormat = (uint)ErrorCategory.Deal + 0x00060000, // the format of your license is wrong - we didn't generate this
		/// <summary>
		/// The license key is invalid.
		/// </summary>
		KeyBadData = (uint)ErrorCategory.Deal + 0x00080000, // the format of your license is correct - but the data is modified
		/// <summary>
		/// The license for the product expired.
		/// </summary>
		KeyPermissionExpired = (uint)ErrorCategory.Deal + 0x00090000, // the license is valid for specified period - it is expired
		/// <summary>
		/// The license key is invalid.
		/// </summary>
		BadLicense = (uint)ErrorCategory.Deal + 0x000a0000, // the license doesn't allow to work this way
		/// <summary>
		/// A key file could not be loaded.
		/// </summary>
		CannotLoadKey = (uint)ErrorCategory.Deal + 0x000c0000, // the key you are using can't be loaded to kernel - maybe not founded
		/// <summary>
		/// The provided license key file couldn't be associated with the company name.
		/// </summary>
		BadNameOrFirm = (uint)ErrorCategory.Deal + 0x000f0000, // name or company (key) doesn't match with license
		/// <summary>
		/// No valid license key file was found.
		/// </summary>
		NoLicensesFound = (uint)ErrorCategory.Deal + 0x00100000, // the key is ok - but absolutely not license

		/// <summary>
		/// The definition of some event signalization objects failed.
		/// </summary>
		// CreateEvent failed. I don't know why!
		CannotCreateEvent = (uint)ErrorCategory.Handling + 0x00000000,
		/// <summary>
		/// Creating a Thread in the operating system has failed.
		/// </summary>
		CannotCreateThread = (uint)ErrorCategory.Handling + 0x00010000,
		/// <summary>
		/// The thread execution can't be stopped. 
		/// </summary>
		CannotBlockThread = (uint)ErrorCategory.Handling + 0x00020000,
		/// <summary>
		/// The signalization object can't signalize.
		/// </summary>
		CannotSignalEvent = (uint)ErrorCategory.Handling + 0x00030000,
		/// <summary>
		/// A message could not be sent to a window.
		/// </summary>
		CannotPostMessage = (uint)ErrorCategory.Handling + 0x00040000,
		/// <summary>
		/// A memory mapped file or a mapping of a file failed in the operating system.
		/// </summary>
		CannotCreateShared = (uint)ErrorCategory.Handling + 0x00050000,
		/// <summary>
		/// The size of a system shared memory did not match the size of a corresponding driver memory block.
		/// </summary>
		SharedDifferentSize = (uint)ErrorCategory.Handling + 0x00060000,
		/// <summary>
		/// The driver encountered a missing or invalid memory handle.
		/// </summary>
		BadSharedMemory = (uint)ErrorCategory.Handling + 0x00070000,
		/// <summary>
		/// The time allowed for an event signalization object has expired.
		/// </summary>
		WaitTimeout = (uint)ErrorCategory.Handling + 0x00080000,
		/// <summary>
		/// The event signalization object has been requested to return its state, but the event's no longer signalized.
		/// </summary>
		EventNotSignaled = (uint)ErrorCategory.Handling + 0x00090000,
		/// <summary>
		/// The operating system did not provide a routine to hook a call back during loading an ISR or SMP routine.
		/// </summary>
		CannotCreateCallback = (uint)ErrorCategory.Handling + 0x000a0000,
		/// <summary>
		/// An SMP routine tried to get some data from the Queue, but the queue was empty.
		/// </summary>
		NoDataAvailable = (uint)ErrorCategory.Handling + 0x000b0000, // Queue was empty in SMP Routine

		/// <summary>
		/// I/O permissions between two processes could not be set.
		/// </summary>
		CannotEnableIoRange = (uint)ErrorCategory.Ioport + 0x00000000, // this is done by system-call -> specified range couldn't be enabled for this process

		/// <summary>
		/// The specified bus number couldn't be combined with the hardware information from the registry. 
		/// </summary>
		BusNotFound = (uint)ErrorCategory.Ioport + 0x00010000, // expected BusNumber retrieved from registry not found within this system
		/// <summary>
		/// The specified slot number couldn't be combined with the hardware information from the registry.
		/// </summary>
		BadSlotNumber = (uint)ErrorCategory.Ioport + 0x00020000,  // slot number specified was out of range between zero to number of slots in the bus.

		/// <summary>
		/// Physical memory requested by port manager systems could not be mapped. 
		/// </summary>
		CannotMapPhysicalMemory = (uint)ErrorCategory.Memory + 0x00000000,
		/// <summary>
		/// Memory previously requested by port manager functions could not be un-mapped.
		/// </summary>
		CannotUnmapPhysicalMemory = (uint)ErrorCategory.Memory + 0x00010000,
		/// <summary>
		/// The PMM was asked to remap a physical memory block which is already mapped to a different size.
		/// </summary>
		PhysicalMemoryDifferentSize = (uint)ErrorCategory.Memory + 0x00020000,
		/// <summary>
		/// The operating system did not provide enough physical memory.
		/// </summary>
		CannotAllocatePhysicalMemory = (uint)ErrorCategory.Memory + 0x00030000,
		/// <summary>
		/// Some memory block in the operation system could not be locked.
		/// </summary>
		CannotLockMemory = (uint)ErrorCategory.Memory + 0x00040000,
		/// <summary>
		/// Some memory block in the operation system could not be un locked.
		/// </summary>
		CannotUnlockMemory = (uint)ErrorCategory.Memory + 0x00050000,

		/// <summary>
		/// The device has been configured to use an interrupt level that is already being used by another device.
		/// </summary>
		IrqAlreadyUsed = (uint)ErrorCategory.Interrupt + 0x00000000,
		/// <summary>
		/// An error occurred while setting up the interrupt service routine.
		/// </summary>
		CannotInstallHandler = (uint)ErrorCategory.Interrupt + 0x00010000,
		/// <summary>
		/// Something went wrong while setting up the interrupt connection.
		/// </summary>
		BadIrqInstallation = (uint)ErrorCategory.Interrupt + 0x00020000,
		/// <summary>
		/// There is no handler for the specified interrupt. 
		/// </summary>
		NoHandlerInstalled = (uint)ErrorCategory.Interrupt + 0x00030000,
		/// <summary>
		/// A synchronization operations could not be completed because there was no handler installed.
		/// </summary>
		NobodyIsWaiting = (uint)ErrorCategory.Interrupt + 0x00040000,
		/// <summary>
		/// An interrupt request has been made for a disabled device.
		/// </summary>
		IrqDisabled = (uint)ErrorCategory.Interrupt + 0x00050000,
		/// <summary>
		/// An interrupt request has been made for a device that has already been enabled. 
		/// </summary>
		IrqEnabled = (uint)ErrorCategory.Interrupt + 0x00060000,
		/// <summary>
		/// An interrupt request has been made for a device that is still being serviced. 
		/// </summary>
		IrqInService = (uint)ErrorCategory.Interrupt + 0x00070000,
		/// <summary>
		/// The interrupt handler has been removed while the device was running. 
		/// </summary>
		IrqHandlerRemoved = (uint)ErrorCategory.Interrupt + 0x00080000,

		/// <summary>
		/// The kernel library has already been loaded.
		/// </summary>
		KernelAlreadyLoaded = (uint)ErrorCategory.Kernel + 0x00060000, // you are looking for something like G_and_W or so
	}
}
