/*
 * Loads a native protection library at run time from the folder of this assembly, binds its
 * exports to delegates, and exposes them as a Windows Forms component. Passing a file name to the
 * constructor or setting DllFileName loads the library through New_Sub. Each public method checks
 * the library handle and its own delegate, returns -1, false, an empty string or null when either
 * is missing, and otherwise calls the export and converts the result. Some queries copy native
 * results into fields that the read-only properties return. Initialize sends the bytes of the
 * Stream property, which the designer fills through MemoryStreamEditor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Reflection;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.IO;
using System.Text;
using App.Text;

namespace Gartavan.ProtectKit.Win
{
	/// <summary>
	/// The toolbox icon comes from a bitmap resource named "PasswordProtect" in this type's
	/// assembly.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(PasswordProtect), "PasswordProtect")]
	public sealed class PasswordProtect : System.ComponentModel.Component
	{

		/// <summary>
		/// Both strings are marshalled as single-byte ANSI text, and the data goes across as a byte
		/// array with an Int16 length.
		/// </summary>
		private delegate Int32 InitializeDelegate([MarshalAs(UnmanagedType.LPStr)] string lpszAppName, [MarshalAs(UnmanagedType.LPStr)] string lpszProtectResDll, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 0)] byte[] data, Int16 size);
		private InitializeDelegate pInitString;

		/// <summary>
		/// The export writes into the caller's buffer, so its capacity is chosen by the wrapper
		/// method (96 in GetLockword).
		/// </summary>
		private delegate Int32 GetLockwordDelegate(StringBuilder lpszLockword);
		private GetLockwordDelegate pGetLockword;

		private delegate Int32 FinishDelegate();
		private FinishDelegate pFinish;

		private delegate Int32 SetPasswordDelegate([MarshalAs(UnmanagedType.LPStr)] string lpszPassword);
		private SetPasswordDelegate pSetPassword;

		/// <summary>
		/// The export fills the buffer and reports the length through the ref argument;
		/// QueryPassword treats a reported length of 0 as no password.
		/// </summary>
		private delegate Int32 QueryPasswordDelegate(StringBuilder lpszPassword, ref Int32 lpPasswordLen);
		private QueryPasswordDelegate pQueryPassword;

		/// <summary>
		/// The structure is passed by reference so the export can fill every field in place.
		/// </summary>
		private delegate Int32 QueryProtectInfoDelegate(ref PROTECTKIT3_INFO pi);
		private QueryProtectInfoDelegate pQueryProtectInfomation;

		/// <summary>
		/// The layout must match the native structure field for field, because the marshaller
		/// copies it in declaration order (C# structs default to sequential layout).
		/// </summary>
		private struct PROTECTKIT3_INFO
		{
			public Int32 lProtectWay;
			public Int32 lCount;
			public Int32 lDays;
			public Int32 lMonths;
			public Int32 lMonthType;
			public Int32 lExpiration;
			/// <summary>
			/// Marshalled as a 4-byte Win32 BOOL, not a 1-byte value, to keep the offsets of the
			/// following fields right.
			/// </summary>
			[MarshalAs(UnmanagedType.Bool)]
			public Boolean bPasswordExpiration;
			public Int32 lPasswordType;
			public Int32 lRegKey;
			/// <summary>
			/// Each string is an inline 65-character array in the native structure, so it holds at
			/// most 64 characters plus the terminator.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
			public string szRegSubKeyS;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
			public string szRegNameS;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
			public string szRegSubKeyR;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
			public string szRegNameR;
		}

		private delegate Int32 QueryProtectDelegate();
		private QueryProtectDelegate pQueryProtect;

		private delegate Int32 QueryRemainCountDelegate();
		private QueryRemainCountDelegate pQueryRemainCount;

		private delegate Int32 QueryRemainDaysDelegate();
		private QueryRemainDaysDelegate pQueryRemainDays;

		private delegate Int32 QueryRemainMonthsDelegate();
		private QueryRemainMonthsDelegate pQueryRemainMonths;

		private delegate Int32 QueryPcIdDelegate(StringBuilder lpszPcID, ref Int32 lpPcIDLen);
		private QueryPcIdDelegate pQueryPcID;

		private delegate Int32 QueryPcIdOfPasswordDelegate(StringBuilder lpszPcID, ref Int32 lpPcIDLen);
		private QueryPcIdOfPasswordDelegate pQueryPcIDofPassword;
		
		private delegate Int32 SetPcIdOfPasswordDelegate([MarshalAs(UnmanagedType.LPStr)] string lpszPcID);
		private SetPcIdOfPasswordDelegate pSetPcIDofPassword;

		private delegate Int32 QueryRandomDelegate(StringBuilder lpszRandom, ref Int32 lpRandomLen);
		private QueryRandomDelegate pQueryRandom;

		private delegate Int32 QueryCpuIdDelegate(StringBuilder lpszCpuID, ref Int32 lpCpuIDLen, StringBuilder lpszCpuName, ref Int32 lpCpuNameLen);
		private QueryCpuIdDelegate pQueryCpuID;

		private delegate Int32 QueryHostBridgeIdDelegate(ref Int32 lpVendorID, StringBuilder lpszVendorName, ref Int32 lpVendorNameLen, ref Int32 lpDeviceID);
		private QueryHostBridgeIdDelegate pQueryHostBridgeID;

		private delegate Int32 QueryVideoIdDelegate(ref Int32 lpVendorID, StringBuilder lpszVendorName, ref Int32 lpVendorNameLen, ref Int32 lpDeviceID);
		private QueryVideoIdDelegate pQueryVideoID;

		private delegate Int32 QueryNicAddressIdDelegate(ref Int32 lpVendorID, StringBuilder lpszVendorName, ref Int32 lpVendorNameLen, ref Int32 lpDeviceID, StringBuilder lpszMacAddress, ref Int32 lpMacAddressLen);
		private QueryNicAddressIdDelegate pQueryNicAddressID;

		private delegate Int32 DeleteRegistryDelegate();
		private DeleteRegistryDelegate pDeleteRegistry;

		/// <summary>
		/// Takes a window handle so the export has an owner window for any UI it shows.
		/// </summary>
		private delegate Int32 InternetDelegate(IntPtr hWnd, [MarshalAs(UnmanagedType.LPStr)] string lpszURL);
		private InternetDelegate pInternet;

		private delegate Int32 SendMailDelegate([MarshalAs(UnmanagedType.LPStr)] string lpszMailSvrAddr, [MarshalAs(UnmanagedType.LPStr)] string lpszFromAddr, [MarshalAs(UnmanagedType.LPStr)] string lpszFromHdr, [MarshalAs(UnmanagedType.LPStr)] string lpszToAddr, [MarshalAs(UnmanagedType.LPStr)] string lpszToHdr, [MarshalAs(UnmanagedType.LPStr)] string lpszSubject, [MarshalAs(UnmanagedType.LPStr)] string lpszMessage);
		private SendMailDelegate pSendMail;

		private delegate Int32 QueryNextPcIdDelegate(StringBuilder lpszPcID, ref Int32 lpPcIDLen);
		private QueryNextPcIdDelegate pQueryNextPcID;

		private delegate Int32 QueryNextRandomDelegate(StringBuilder lpszRandom, ref Int32 lpRandomLen);
		private QueryNextRandomDelegate pQueryNextRandom;

		private delegate Int32 SetNextPasswordDelegate([MarshalAs(UnmanagedType.LPStr)] string lpszPassword);
		private SetNextPasswordDelegate pSetNextPassword;

		private delegate Int32 QueryNextPasswordDelegate(StringBuilder lpszPassword, ref Int32 lpPasswordLen);
		private QueryNextPasswordDelegate pQueryNextPassword;

		#region Win32API
		/// <summary>
		/// LoadLibrary is bound to its Unicode form so paths outside the ANSI code page still load;
		/// GetProcAddress below takes export names as ANSI text only.
		/// </summary>
		[DllImport("kernel32", SetLastError=true, CharSet=CharSet.Unicode)]
		private static extern IntPtr LoadLibrary([MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpFileName);
		[DllImport("kernel32", SetLastError=true)]
		private static extern bool FreeLibrary(IntPtr hModule);
		[DllImport("kernel32", SetLastError=true, CharSet=CharSet.Ansi)]
		private static extern IntPtr GetProcAddress(IntPtr hModule, [MarshalAs(UnmanagedType.LPStr)] string lpProcName);
		#endregion //Win32API

		/// <summary>
		/// Zero means no library is loaded; every public method tests this before touching its
		/// delegate.
		/// </summary>
		private IntPtr m_dllHandle;
		/// <summary>
		/// Directory of this assembly, set by New_Sub and used as the base for the library path.
		/// </summary>
		private string m_CurrentPath;
		/// <summary>
		/// These cached values start at -1 (Expiration at 0) and change only when
		/// QueryProtectInfomation succeeds.
		/// </summary>
		private int m_nProtectToolsWay;
		private int m_nCount;
		private int m_nDays;
		private int m_nMonths;
		private int m_nMonthType;
		private int m_nExpiration;
		private bool m_bPasswordExpiration;
		private int m_nPasswordType;
		private int m_nRegKey;
		private string m_szRegSubKeyStatus;
		private string m_szRegNameStatus;
		private string m_szRegSubKeyRandom;
		private string m_szRegNameRandom;
		/// <summary>
		/// Shared by QueryHostBridgeID, QueryVideoID and QueryNicAddressID, so these hold whatever
		/// the last successful one of them returned.
		/// </summary>
		private int m_nVendorID;
		private string m_szVendorName;
		private int m_nDeviceID;
		private string m_dllFileName;
		/// <summary>
		/// Bytes sent to the library by Initialize; closed by Dispose_Sub(true), not by switching
		/// libraries.
		/// </summary>
		private System.IO.MemoryStream m_memoryStream;
		private System.ComponentModel.Container components;
		private System.ComponentModel.License license;

		/// <summary>
		/// Registering with the container means the container's disposal also disposes this
		/// component; no library is loaded until DllFileName is set.
		/// </summary>
		public PasswordProtect(IContainer container)
		{
			InitValue();
			container.Add(this);
			InitializeComponent();
		}
		
		/// <summary>
		/// Loads nothing; a library is bound only once DllFileName is set.
		/// </summary>
		public PasswordProtect()
		{
			InitValue();
		}

		/// <summary>
		/// The component has no Site during construction, so DesignMode is false here and New_Sub
		/// always runs; a failed load surfaces only as sentinel results from later calls.
		/// </summary>
		public PasswordProtect(string fileName)
		{
			InitValue();
			if (!DesignMode)
			{
				New_Sub(fileName);
			}
		}
		/// <summary>
		/// Passes true, so the finalizer closes the stream as well as freeing the library; after
		/// Dispose the base class suppresses finalization.
		/// </summary>
		~PasswordProtect()
		{
			Dispose_Sub(true);
		}
		/// <summary>
		/// Managed cleanup runs only on explicit disposal, and the library is then freed before the
		/// base class finishes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
				if (license != null)
				{
					license.Dispose();
					license = null;
				}
				Dispose_Sub(true);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Called first by every constructor to put each cached value at its not-yet-queried
		/// sentinel and mark no library loaded.
		/// </summary>
		private void InitValue()
		{
			m_nProtectToolsWay = -1;
			m_nCount = -1;
			m_nDays = -1;
			m_nMonths = -1;
			m_nMonthType = -1;
			m_nExpiration = 0;
			m_bPasswordExpiration = false;
			m_nPasswordType = -1;
			m_nRegKey = -1;
			m_szRegSubKeyStatus = string.Empty;
			m_szRegNameStatus = string.Empty;
			m_szRegSubKeyRandom = string.Empty;
			m_szRegNameRandom = string.Empty;
			m_nVendorID = 0;
			m_szVendorName = string.Empty;
			m_nDeviceID = 0;
			m_dllFileName = string.Empty;
			m_memoryStream = null;
			m_dllHandle = System.IntPtr.Zero;
		}
		/// <summary>
		/// Returns false when LoadLibrary fails, with every delegate left null. Otherwise it binds
		/// each export by name, and an export that is not found leaves its delegate null, so only
		/// the matching public method returns its sentinel.
		/// </summary>
		private bool New_Sub(string fileName)
		{
			// Clearing all delegates first keeps bindings from a previous library from surviving a
			// failed load.
			pInitString = null;
			pGetLockword = null;
			pFinish = null;
			pSetPassword = null;
			pQueryPassword = null;
			pQueryProtectInfomation = null;
			pQueryProtect = null;
			pQueryRemainCount = null;
			pQueryRemainDays = null;
			pQueryRemainMonths = null;
			pQueryPcID = null;
			pQueryPcIDofPassword = null;
			pSetPcIDofPassword = null;
			pQueryRandom = null;
			pQueryCpuID = null;
			pQueryHostBridgeID = null;
			pQueryVideoID = null;
			pQueryNicAddressID = null;
			pDeleteRegistry = null;
			pInternet = null;
			pSendMail = null;
			pQueryNextPcID = null;
			pQueryNextRandom = null;
			pSetNextPassword = null;
			pQueryNextPassword = null;

			// GetExecutingAssembly is the assembly holding this class, so the native library must
			// sit beside it, not necessarily beside the host executable.
			Assembly selfAssembly = Assembly.GetExecutingAssembly();
			m_CurrentPath = System.IO.Path.GetDirectoryName(selfAssembly.Location);
			// The path is this directory, a string-table string, and the given name joined
			// together.
			m_dllHandle = LoadLibrary(m_CurrentPath + StringTable.TextAt256() + fileName);
			if (m_dllHandle == System.IntPtr.Zero)
			{
				return false;
			}
			m_dllFileName = fileName;
			// Each export name comes from the string table, and each delegate type must match that
			// export's signature, since GetDelegateForFunctionPointer cannot check it.
			pInitString = (InitializeDelegate)GetDelegate(StringTable.TextAt154(), typeof(InitializeDelegate));
			pGetLockword = (GetLockwordDelegate)GetDelegate(StringTable.TextAt320(), typeof(GetLockwordDelegate));
			pFinish = (FinishDelegate)GetDelegate(StringTable.TextAt554(), typeof(FinishDelegate));
			pSetPassword = (SetPasswordDelegate)GetDelegate(StringTable.TextAt686(), typeof(SetPasswordDelegate));
			pQueryPassword = (QueryPasswordDelegate)GetDelegate(StringTable.TextAt40(), typeof(QueryPasswordDelegate));
			pQueryProtectInfomation = (QueryProtectInfoDelegate)GetDelegate(StringTable.TextAt512(), typeof(QueryProtectInfoDelegate));
			pQueryProtect = (QueryProtectDelegate)GetDelegate(StringTable.TextAt512Short(), typeof(QueryProtectDelegate));
			pQueryRemainCount = (QueryRemainCountDelegate)GetDelegate(StringTable.TextAt826(), typeof(QueryRemainCountDelegate));
			pQueryRemainDays = (QueryRemainDaysDelegate)GetDelegate(StringTable.TextAt0(), typeof(QueryRemainDaysDelegate));
			pQueryRemainMonths = (QueryRemainMonthsDelegate)GetDelegate(StringTable.TextAt184(), typeof(QueryRemainMonthsDelegate));
			pQueryPcID = (QueryPcIdDelegate)GetDelegate(StringTable.TextAt228(), typeof(QueryPcIdDelegate));
			pQueryPcIDofPassword = (QueryPcIdOfPasswordDelegate)GetDelegate(StringTable.TextAt428(), typeof(QueryPcIdOfPasswordDelegate));
			pSetPcIDofPassword = (SetPcIdOfPasswordDelegate)GetDelegate(StringTable.TextAt352(), typeof(SetPcIdOfPasswordDelegate));
			pQueryRandom = (QueryRandomDelegate)GetDelegate(StringTable.TextAt396(), typeof(QueryRandomDelegate));
			pQueryCpuID = (QueryCpuIdDelegate)GetDelegate(StringTable.TextAt576(), typeof(QueryCpuIdDelegate));
			pQueryHostBridgeID = (QueryHostBridgeIdDelegate)GetDelegate(StringTable.TextAt76(), typeof(QueryHostBridgeIdDelegate));
			pQueryVideoID = (QueryVideoIdDelegate)GetDelegate(StringTable.TextAt120(), typeof(QueryVideoIdDelegate));
			pQueryNicAddressID = (QueryNicAddressIdDelegate)GetDelegate(StringTable.TextAt284(), typeof(QueryNicAddressIdDelegate));
			pDeleteRegistry = (DeleteRegistryDelegate)GetDelegate(StringTable.TextAt788(), typeof(DeleteRegistryDelegate));
			pInternet = (InternetDelegate)GetDelegate(StringTable.TextAt718(), typeof(InternetDelegate));
			pSendMail = (SendMailDelegate)GetDelegate(StringTable.TextAt258(), typeof(SendMailDelegate));
			pQueryNextPcID = (QueryNextPcIdDelegate)GetDelegate(StringTable.TextAt476(), typeof(QueryNextPcIdDelegate));
			pQueryNextRandom = (QueryNextRandomDelegate)GetDelegate(StringTable.TextAt646(), typeof(QueryNextRandomDelegate));
			pSetNextPassword = (SetNextPasswordDelegate)GetDelegate(StringTable.TextAt606(), typeof(SetNextPasswordDelegate));
			pQueryNextPassword = (QueryNextPasswordDelegate)GetDelegate(StringTable.TextAt744(), typeof(QueryNextPasswordDelegate));
			return true;
		}
		/// <summary>
		/// DllFileName passes false, so the stream survives a switch of library; Dispose and the
		/// finalizer pass true. Resetting the handle to zero makes repeat calls return early and
		/// keeps the public methods from calling into freed code, even though the delegates still
		/// hold old pointers.
		/// </summary>
		private void Dispose_Sub(bool component)
		{
			if (component&&m_memoryStream!=null)
			{
				m_memoryStream.Close();
			}
			if (m_dllHandle == System.IntPtr.Zero)
			{
				return;
			}
			FreeLibrary(m_dllHandle);
			m_dllHandle = System.IntPtr.Zero;
		}
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// Returns null when the export is not found, and the caller stores that null as the
		/// delegate.
		/// </summary>
		private System.Delegate GetDelegate(string procName, System.Type delegateType)
		{
			System.IntPtr pFunc = GetProcAddress(m_dllHandle, procName);
			if (pFunc != System.IntPtr.Zero)
			{
				System.Delegate d = System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(pFunc, delegateType);
				return d;
			}
			return null;
		}

		#region Public Properties

		/// <summary>
		/// Reflects the last successful QueryProtectInfomation; -1 means it has not succeeded yet.
		/// </summary>
		[DefaultValue(-1)]
		[Browsable(false)]
		public int ProtectWay
		{
			get {return m_nProtectToolsWay;}
		}
		[DefaultValue(-1)]
		[Browsable(false)]
		public int Count
		{
			get {return m_nCount;}
		}
		[DefaultValue(-1)]
		[Browsable(false)]
		public int Days
		{
			get {return m_nDays;}
		}
		[DefaultValue(-1)]
		[Browsable(false)]
		public int Months
		{
			get {return m_nMonths;}
		}
		[DefaultValue(-1)]
		[Browsable(false)]
		public int MonthType
		{
			get {return m_nMonthType;}
		}
		[DefaultValue(-1)]
		[Browsable(false)]
		public int Expiration
		{
			get {return m_nExpiration;}
		}
		[DefaultValue(false)]
		[Browsable(false)]
		public bool PasswordExpiration
		{
			get {return m_bPasswordExpiration;}
		}
		[DefaultValue(-1)]
		[Browsable(false)]
		public int PasswordType
		{
			get {return m_nPasswordType;}
		}
		[DefaultValue(-1)]
		[Browsable(false)]
		public int RegistryKey
		{
			get {return m_nRegKey;}
		}
		[DefaultValue("")]
		[Browsable(false)]
		public string RegistrySubkeyStatus
		{
			get {return m_szRegSubKeyStatus;}
		}
		[DefaultValue("")]
		[Browsable(false)]
		public string RegistryValueNameStatus
		{
			get {return m_szRegNameStatus;}
		}
		[DefaultValue("")]
		[Browsable(false)]
		public string RegistrySubkeyRandom
		{
			get {return m_szRegSubKeyRandom;}
		}
		[DefaultValue("")]
		[Browsable(false)]
		public string RegistryValueNameRandom
		{
			get {return m_szRegNameRandom;}
		}
		/// <summary>
		/// Filled by whichever hardware query last succeeded; 0 until then.
		/// </summary>
		[DefaultValue("")]
		[Browsable(false)]
		public int VendorID
		{
			get {return m_nVendorID;}
		}
		[DefaultValue("")]
		[Browsable(false)]
		public string VendorName
		{
			get {return m_szVendorName;}
		}
		[DefaultValue(0)]
		[Browsable(false)]
		public int DeviceID
		{
			get {return m_nDeviceID;}
		}
		/// <summary>
		/// At run time the current library is freed (stream kept) and the new one loaded; at design
		/// time only the name is stored, so no native code loads in the designer. The name is
		/// stored even when loading fails.
		/// </summary>
		[DefaultValue("")]
		public string DllFileName
		{
			get {return m_dllFileName;}
			set 
			{
				if (!DesignMode)
				{
					Dispose_Sub(false);
					New_Sub(value);
				}
				m_dllFileName = value;
			}
		}
		/// <summary>
		/// The designer's editor fills this from a chosen file; Initialize sends its contents to
		/// the library.
		/// </summary>
		[DefaultValue((string)null)]
		[Editor(typeof(MemoryStreamEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.IO.MemoryStream Stream
		{
			get {return m_memoryStream;}
			set {m_memoryStream = value;}
		}
		#endregion //Public Properties
		#region Public medthods

		/// <summary>
		/// Returns -1 when the library or export is missing, when the caller's module name differs
		/// from applicationName, or when the stream is missing, empty or cannot be read; otherwise
		/// it returns the export's result unchanged.
		/// </summary>
		public Int32 Initialize(string applicationName, string protectResDll)
		{
			if (m_dllHandle == System.IntPtr.Zero|| pInitString == null)
			{
				return -1;
			}
			Assembly callingAssembly = Assembly.GetCallingAssembly();
			// Compares without regard to case against the manifest module's file name, extension
			// included: a caller in "Viewer.exe" passes with "viewer.EXE" and fails with "Viewer".
			if (string.Compare(callingAssembly.ManifestModule.Name, applicationName, true) != 0)
			{
				return -1;
			}
			byte[] resDate = null;
			try
			{
				if (m_memoryStream != null)
				{
					resDate = m_memoryStream.ToArray();
				}
			}
			catch
			{
				return -1;
			}
			if (resDate == null || resDate.Length < 1)
			{
				return -1;
			}
			// The length is narrowed to Int16, so it fits only for up to 32767 bytes.
			return pInitString(applicationName, protectResDll, resDate, (short)resDate.Length);
		}
		public string GetLockword()
		{
			if (m_dllHandle == System.IntPtr.Zero|| pGetLockword == null)
			{
				return string.Empty;
			}
			// The result counts only when the export returns a positive value; any other return
			// gives an empty string.
			StringBuilder szLockword = new StringBuilder(96);
			Int32 nSucceed = pGetLockword(szLockword);
			if (nSucceed > 0)
			{
				return szLockword.ToString();
			}
			return string.Empty;
		}
		public bool Finish()
		{
			if (m_dllHandle == System.IntPtr.Zero|| pFinish == null)
			{
				return false;
			}
			if (pFinish() == 0)
			{
				return false;
			}
			return true;
		}
		public bool SetPassword(string password)
		{
			if (m_dllHandle == System.IntPtr.Zero || pSetPassword == null)
			{
				return false;
			}
			if (pSetPassword(password) == 0)
			{
				return false;
			}
			return true;
		}
		public string QueryPassword()
		{
			if (m_dllHandle == System.IntPtr.Zero|| pQueryPassword == null)
			{
				return string.Empty;
			}
			// The length goes in as 0, and a success with a reported length of 0 still yields an
			// empty string.
			StringBuilder szPassword = new StringBuilder(80);
			Int32 nPasswordLen = 0;
			Int32 bSucceed = pQueryPassword(szPassword, ref nPasswordLen);
			if (0 == bSucceed || 0 == nPasswordLen)
			{
				return string.Empty;
			}
			return szPassword.ToString();
		}
		/// <summary>
		/// On failure the cached fields keep their earlier values, so the properties can hold data
		/// from an older successful call.
		/// </summary>
		public bool QueryProtectInfomation()
		{
			if (m_dllHandle == System.IntPtr.Zero || pQueryProtectInfomation == null)
			{
				return false;
			}
			PROTECTKIT3_INFO info = new PROTECTKIT3_INFO();
			Int32 bSucceed = pQueryProtectInfomation(ref info);
			if (0 == bSucceed)
			{
				return false;
			}
			m_nProtectToolsWay = info.lProtectWay;
			m_nCount = info.lCount;
			m_nDays = info.lDays;
			m_nMonths = info.lMonths;
			m_nMonthType = info.lMonthType;
			m_nExpiration = info.lExpiration;
			m_bPasswordExpiration = info.bPasswordExpiration;
			m_nPasswordType = info.lPasswordType;
			m_nRegKey = info.lRegKey;
			m_szRegSubKeyStatus = info.szRegSubKeyS;
			m_szRegNameStatus = info.szRegNameS;
			m_szRegSubKeyRandom = info.szRegSubKeyR;
			m_szRegNameRandom = info.szRegNameR;
			return true;
		}
		/// <summary>
		/// Returns the export's value as is; -1 also means the library or export is unavailable, so
		/// the two cases look the same to the caller.
		/// </summary>
		public Int32 QueryProtect()
		{
			if (m_dllHandle == System.IntPtr.Zero || pQueryProtect == null)
			{
				return -1;
			}
			return pQueryProtect();
		}
		public Int32 QueryRemainCount()
		{
			if (m_dllHandle == System.IntPtr.Zero || pQueryRemainCount == null)
			{
				return -1;
			}
			return pQueryRemainCount();
		}
		public Int32 QueryRemainDays()
		{
			if (m_dllHandle == System.IntPtr.Zero || pQueryRemainDays == null)
			{
				return -1;
			}
			return pQueryRemainDays();
		}
		public Int32 QueryRemainMonths()
		{
			if (m_dllHandle == System.IntPtr.Zero || pQueryRemainMonths == null)
			{
				return -1;
			}
			return pQueryRemainMonths();
		}
		/// <summary>
		/// Only the return code decides success here; the reported length is not checked, unlike
		/// QueryPassword.
		/// </summary>
		public string QueryPcID()
		{
			if (m_dllHandle == System.IntPtr.Zero || pQueryPcID == null)
			{
				return string.Empty;
			}
			StringBuilder szPcID = new StringBuilder(80);
			Int32 nPcIDLen = 0;
			Int32 bSucceed = pQueryPcID(szPcID, ref nPcIDLen);
			if (0 == bSucceed)
			{
				return string.Empty;
			}
			return szPcID.ToString();
		}
		public string QueryPcIDofPassword()
		{
			if (m_dllHandle == System.IntPtr.Zero || pQueryPcIDofPassword == null)
			{
				return string.Empty;
			}
			StringBuilder szPcID = new StringBuilder(80);
			Int32 nPcIDLen = 0;
			Int32 bSucceed = pQueryPcIDofPassword(szPcID, ref nPcIDLen);
			if (0 == bSucceed)
			{
				return string.Empty;
			}
			return szPcID.ToString();
		}
		public bool SetPcIDofPassword(string pcID)
		{
			if (m_dllHandle == System.IntPtr.Zero || pSetPcIDofPassword == null)
			{
				return false;
			}
			if (pSetPcIDofPassword(pcID) == 0)
			{
				return false;
			}
			return true;
		}
		public string QueryRandom()
		{
			if (m_dllHandle == System.IntPtr.Zero|| pQueryRandom == null)
			{
				return string.Empty;
			}
			StringBuilder szRandom = new StringBuilder();
			Int32 nRandomLen = 0;
			Int32 bSucceed = pQueryRandom(szRandom, ref nRandomLen);
			if (0 == bSucceed)
			{
				return string.Empty;
			}
			return szRandom.ToString();
		}
		/// <summary>
		/// On success returns two strings, the ID first and the name second; returns null when
		/// unavailable or when the export fails.
		/// </summary>
		public string[] QueryCpuID()
		{
			if (m_dllHandle == System.IntPtr.Zero || pQueryCpuID == null)
			{
				return null;
			}
			StringBuilder szCpuID = new StringBuilder(80);
			StringBuilder szCpuName = new StringBuilder(80);
			Int32 nCpuIDLen = 0;
			Int32 nCpuNameLen = 0;
			Int32 bSucceed = pQueryCpuID(szCpuID, ref nCpuIDLen, szCpuName, ref nCpuNameLen);
			if (0 == bSucceed)
			{
				return null;
			}
			string[] szRet = new string[2];
			szRet[0] = szCpuID.ToString();
			szRet[1] = szCpuName.ToString();
			return szRet;
		}
		public bool QueryHostBridgeID()
		{
			if (m_dllHandle == System.IntPtr.Zero || pQueryHostBridgeID == null)
			{
				return false;
			}
			// All ref values start at 0 before the call; the vendor name length is not read back.
			int nReserved = 0;
			StringBuilder szVendorName = new StringBuilder(144);
			Int32 nVendorID, nVendorNameLen, nDeviceID;
			nVendorID = nVendorNameLen = nDeviceID = nReserved;
			Int32 bSucceed = pQueryHostBridgeID(ref nVendorID, szVendorName, ref nVendorNameLen, ref nDeviceID);
			if (0 == bSucceed)
			{
				return false;
			}
			m_nVendorID = nVendorID;
			m_szVendorName = szVendorName.ToString();
			m_nDeviceID = nDeviceID;
			return true;
		}
		public bool QueryVideoID()
		{
			if (m_dllHandle == System.IntPtr.Zero || pQueryVideoID == null)
			{
				return false;
			}
			int nReserved = 0;
			StringBuilder szVendorName = new StringBuilder(144);
			Int32 nVendorID, nVendorNameLen, nDeviceID;
			nVendorID = nVendorNameLen = nDeviceID = nReserved;
			Int32 bSucceed = pQueryVideoID(ref nVendorID, szVendorName, ref nVendorNameLen, ref nDeviceID);
			if (0 == bSucceed)
			{
				return false;
			}
			m_nVendorID = nVendorID;
			m_szVendorName = szVendorName.ToString();
			m_nDeviceID = nDeviceID;
			return true;
		}
		/// <summary>
		/// Returns the MAC address text and, like the other hardware queries, also overwrites the
		/// shared vendor and device fields.
		/// </summary>
		public string QueryNicAddressID()
		{
			if (m_dllHandle == System.IntPtr.Zero || pQueryNicAddressID == null)
			{
				return string.Empty;
			}
			int nReserved = 0;
			StringBuilder szVendorName = new StringBuilder(144);
			StringBuilder szMacAddress = new StringBuilder(64);
			Int32 nVendorID, nVendorNameLen, nDeviceID, nMacAddressLen;
			nVendorID = nDeviceID = nMacAddressLen = nVendorNameLen = nReserved;
			Int32 bSucceed = pQueryNicAddressID(ref nVendorID, szVendorName, ref nVendorNameLen, ref nDeviceID, szMacAddress, ref nMacAddressLen);
			if (0 == bSucceed)
			{
				return string.Empty;
			}
			m_nVendorID = nVendorID;
			m_szVendorName = szVendorName.ToString();
			m_nDeviceID = nDeviceID;
			return szMacAddress.ToString();
		}
		public bool DeleteRegistry()
		{
			if (m_dllHandle == System.IntPtr.Zero || pDeleteRegistry == null)
			{
				return false;
			}
			Int32 bSucceed = pDeleteRegistry();
			if (0 == bSucceed)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// A nonzero return from the export means success.
		/// </summary>
		public bool Internet(IntPtr hWnd, string url)
		{
			if (m_dllHandle == System.IntPtr.Zero || pInternet == null)
			{
				return false;
			}
			Int32 bSucceed = pInternet(hWnd, url);
			if (0 == bSucceed)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns the export's result as is, or -1 when the library or export is missing.
		/// </summary>
		public Int32 SendMail(string mailSeverAddress, string fromAddress, string fromHeader, string toAddress, string toHeader, string subject, string message)
		{
			if (m_dllHandle == System.IntPtr.Zero || pSendMail == null)
			{
				return -1;
			}
			return pSendMail(mailSeverAddress, fromAddress, fromHeader, toAddress, toHeader, subject, message);
		}
		/// <summary>
		/// Works like QueryPcID, but against the export bound to pQueryNextPcID.
		/// </summary>
		public string QueryNextPcID()
		{
			if (m_dllHandle == System.IntPtr.Zero || pQueryNextPcID == null)
			{
				return string.Empty;
			}
			StringBuilder szPcID = new StringBuilder(80);
			Int32 nPcIDLen = 0;
			Int32 bSucceed = pQueryNextPcID(szPcID, ref nPcIDLen);
			if (0 == bSucceed)
			{
				return string.Empty;
			}
			return szPcID.ToString();
		}
		public string QueryNextRandom()
		{
			if (m_dllHandle == System.IntPtr.Zero || pQueryNextRandom == null)
			{
				return string.Empty;
			}
			StringBuilder szRandom = new StringBuilder();
			Int32 nRandomLen = 0;
			Int32 bSucceed = pQueryNextRandom(szRandom, ref nRandomLen);
			if (0 == bSucceed)
			{
				return string.Empty;
			}
			return szRandom.ToString();
		}
		public bool SetNextPassword(string password)
		{
			if (m_dllHandle == System.IntPtr.Zero || pSetNextPassword == null)
			{
				return false;
			}
			if (pSetNextPassword(password) == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Works like QueryPassword: a success that reports zero length still yields an empty
		/// string.
		/// </summary>
		public string QueryNextPassword()
		{
			if (m_dllHandle == System.IntPtr.Zero || pQueryNextPassword == null)
			{
				return string.Empty;
			}
			StringBuilder szPassword = new StringBuilder(80);
			Int32 nPasswordLen = 0;
			Int32 bSucceed = pQueryNextPassword(szPassword, ref nPasswordLen);
			if (0 == bSucceed || 0 == nPasswordLen)
			{
				return string.Empty;
			}
			return szPassword.ToString();
		}

		#endregion //Public functions

	}
}

namespace App.Text
{
	#region Internal Properties
	/// <summary>
	/// Design-time editor for the Stream property: it opens a modal file dialog and reads the
	/// chosen file into a new MemoryStream.
	/// </summary>
	internal class MemoryStreamEditor : UITypeEditor
	{
		/// <summary>
		/// Kept between edits so the dialog remembers its last folder and file.
		/// </summary>
		OpenFileDialog m_open;

		/// <summary>
		/// Without an editor service, or when the dialog is cancelled, the incoming value is
		/// returned unchanged.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (provider != null)
			{
				IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (editorService != null)
				{
					if (m_open == null)
					{
						m_open = new OpenFileDialog();
					}
					if (m_open.ShowDialog() == DialogResult.OK)
					{
						FileStream fileStream = new FileStream(m_open.FileName, FileMode.Open,FileAccess.Read,FileShare.Read);
						value = LoadFromStream(fileStream);
						fileStream.Close();
					}
				}
			}
			return value;
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}
		/// <summary>
		/// Sizes one buffer to the stream's length and wraps it in a MemoryStream; virtual so a
		/// subclass can change how the bytes are read.
		/// </summary>
		protected virtual MemoryStream LoadFromStream(Stream stream)
		{
			byte[] buffer = new byte[stream.Length];
			stream.Read(buffer, 0, (int)stream.Length);
			MemoryStream returnstream = new MemoryStream(buffer);
			return returnstream;
		}
		/// <summary>
		/// Returning true makes the property grid draw a small preview box through PaintValue.
		/// </summary>
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		/// <summary>
		/// Fills the box in black, shrunk by one pixel so the grid's border stays visible, only
		/// when a stream is set; otherwise the box is left empty.
		/// </summary>
		public override void PaintValue(PaintValueEventArgs e)
		{
			Rectangle rect = e.Bounds;
			if (e.Value is MemoryStream)
			{
				rect.Width-=1;
				rect.Height-=1;
				e.Graphics.FillRectangle(System.Drawing.Brushes.Black, rect);
			}
		}

	}
	#endregion //Internal Properties
}
