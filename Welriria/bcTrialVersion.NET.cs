using System;
using System.ComponentModel;
using System.Drawing; //For ToolBoxBitmap
using Microsoft.Win32;
using System.Globalization; //For CultureInfo

namespace Welriria
{
	/// <summary>
	/// Selects which stored value IsExpired checks: a fixed date, a start date plus a day count, or
	/// a use counter.
	/// </summary>
	public enum TRIAL_TYPE
	{	
  	ttEXPIRES_ON_DATE,
		ttEXPIRES_IN_DAYS,
		ttNUMBER_OF_TRIES		
	}

	public enum REG_KEY_TYPE
	{
  	ktHKEY_CLASSES_ROOT,
    ktHKEY_CURRENT_USER,
    ktHKEY_LOCAL_MACHINE,
    ktHKEY_USERS,
    ktHKEY_PERFORMANCE_DATA,
    ktHKEY_CURRENT_CONFIG,
    ktHKEY_DYN_DATA
  };

	/// <summary>
	/// The handler receives the text by ref and replaces it. A handler on OnBeforeWriteValue must
	/// be undone exactly by the one on OnAfterReadValue; if only one is wired, the other side falls
	/// back to the built-in encoding and the values no longer match.
	/// </summary>
	public delegate void ReadWriteValue(object Sender, ref string str);

	[ToolboxBitmap(typeof(BcTrialVersion), "Welriria.BcTrialVersion.bmp")]

	public class BcTrialVersion : System.ComponentModel.Component
	{	
		#region Members
		
	  private string m_ExpiresOnDate;
		private int m_ExpiresInDays;
		private int m_NumberOfTries;
		private TRIAL_TYPE m_TrialType;

		private REG_KEY_TYPE m_RegRootKey; 								//Hive Key for the Windows Registry
		private string m_RegSubKey; 											//Sub key for the Windows Registry
		private string m_ExpirationInfoVarKeyName;				//Variable key name for expiration information
		private string m_AlreadyExpiredFlagKeyName;				//A flag to indicate whether the Application already expired

		#endregion
		
		#region Properties

		/// <summary>
		/// DefaultValue only tells the designer which values to leave out of generated code. Init
		/// must keep assigning matching values, or property edits are lost or written out
		/// needlessly.
		/// </summary>
		[
		Category("Trial Mode"), 
			Bindable(true), 
			DefaultValue("01/01/1980"), 
			Description("Expiration Date of the Application.")
		]
		public string ExpiresOnDate
		{
			get {return(m_ExpiresOnDate);}
			set {m_ExpiresOnDate = value;}
		}
		
		[
		Category("Trial Mode"), 
			Bindable(true), 
			DefaultValue("0"), 
			Description("Expiration Period (in Days) for the Application.")
		]
		public int ExpiresInDays
		{
			get {return(m_ExpiresInDays);}
			set {m_ExpiresInDays = value;}
		}		
		
		[
		Category("Trial Mode"), 
			Bindable(true), 
			DefaultValue("0"), 
			Description("Number of times that the Application can be executed before the trial version expires.")
		]
		public int NumberOfTries
		{
			get {return(m_NumberOfTries);}
			set {m_NumberOfTries = value;}
		}

		[
		Category("Trial Mode"), 
			Bindable(true), 
			DefaultValue(TRIAL_TYPE.ttEXPIRES_IN_DAYS), 
			Description("The trial mode you wish to use for your Application. Can be number of tries, or expire in days, or expire on a certain date for example.")
		]
		public TRIAL_TYPE TrialType
		{
			get {return(m_TrialType);}
			set {m_TrialType = value;}
		}

		[
		Category("Registry"),
		Bindable(true), 
			DefaultValue(REG_KEY_TYPE.ktHKEY_LOCAL_MACHINE), 
			Description("The Windows registry root key to store application expiration information.")
		]
		public REG_KEY_TYPE RegRootKey
		{
			get {return(m_RegRootKey);}
			set {m_RegRootKey = value;}
		}

		[
		Category("Registry"),
		Bindable(true), 
			Description("The Windows registry sub key to store application expiration information.")
		]
		public string RegSubKey
		{
			get {return(m_RegSubKey);}
			set {m_RegSubKey = value;}
		}

		[
		Category("Registry"),
		Bindable(true), 
			DefaultValue("Expiration"), 
			Description("The Windows registry entry to store expiration information for the Application.")
		]
		public string ExpirationInfoVarKeyName
		{
			get {return(m_ExpirationInfoVarKeyName);}
			set {m_ExpirationInfoVarKeyName = value;}
		}

		[
		Category("Registry"),
		Bindable(true), 
			DefaultValue("Expired"), 
			Description("The value of the flag to store in Windows registry to indicate that the Application has expired.")
		]
		public string AlreadyExpiredFlagKeyName
		{
			get {return(m_AlreadyExpiredFlagKeyName);}
			set {m_AlreadyExpiredFlagKeyName = value;}
		}
		
		//Define events
		[
		Category("Events"), 
			Description("The event that is raised just before writing a value to the Windows registry. You can use this event to intercept and encrypt data.")
		]
		public event ReadWriteValue OnBeforeWriteValue;

		[
		Category("Events"), 
			Description("The event that is raised just after reading a value from the Windows registry. You can use this event to intercept and decrypt data.")
		]
		public event ReadWriteValue OnAfterReadValue;
		
		#endregion

		//Constructor with our component used inside other component
		public BcTrialVersion(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();

			Init();
		}

		//Constructor with our component used alone
		public BcTrialVersion()
		{
			//This call is required by the Windows Forms Designer.
			InitializeComponent();
			
			//
			//Init data members
			//
			Init();
		}

		private void Init()
		{
			//
			//Set Default Values
			//
			m_ExpiresOnDate = DateTime.Parse("01/01/1980", CultureInfo.InvariantCulture).ToString();
			m_ExpiresInDays = 0;
			m_NumberOfTries = 0;
			m_TrialType = TRIAL_TYPE.ttEXPIRES_IN_DAYS;

			m_RegRootKey = REG_KEY_TYPE.ktHKEY_LOCAL_MACHINE;
			m_RegSubKey = "SOFTWARE\\WelriRia\\AppName\\1.0";
			m_ExpirationInfoVarKeyName = "Expiration";
			m_AlreadyExpiredFlagKeyName = "Expired";
			
			//
			//Set the Events to NULL (Nothing) initially
			//
			OnBeforeWriteValue = null;
			OnAfterReadValue = null;
		}

		//The function that checks if the application has expired or not
		public virtual bool IsExpired()
		{			
			//Read the registry entry that indicates whetheror not the application already expired
			RegistryKey mKey = GetRegistryKey().OpenSubKey (RegSubKey, true);
			// This assumes RecordExpirationInfo has already created the key and both values.
			// Opening it writable under HKEY_LOCAL_MACHINE normally needs administrator rights.
			string s = mKey.GetValue(AlreadyExpiredFlagKeyName).ToString();
			
			//Check if the OnAfterReadValue event hander wired up
			if (OnAfterReadValue!=null)
			{
				OnAfterReadValue(this, ref s);
			}
			else
			{
				//Default encrypt/decrypt implementation			
				s = DecryptString(s);
			}

			// Only the exact, case-sensitive text "Valid" passes. "Expired" or any other decoded
			// text means expired.
			if (s != "Valid")
			{
				return true;
			}

			//Now, check which type of trial mode we are using to make the necessary registry edit
			switch (TrialType)
			{
			case TRIAL_TYPE.ttEXPIRES_ON_DATE:
				//Check if current date > expiration date
				if (DateTime.Now > DateTime.Parse(ExpiresOnDate, CultureInfo.InvariantCulture))
				{
					// Breaking out leads to writing the Expired flag. Later calls then return true
					// at the flag check, even if the clock is turned back.
					break;
				}
				else
				{
					return false;
				}
			case TRIAL_TYPE.ttEXPIRES_IN_DAYS:
				//If (Current Date - Start Date) > ExpiresInDays -> Expired
				if (((DateTime.Now - GetStartDate()).Days > ExpiresInDays) && (DateTime.Now >= GetStartDate()))
				{
					break;
				}
				else
				{
					return false;
				}
			case TRIAL_TYPE.ttNUMBER_OF_TRIES:
				//Edit Registry if current number of tries is less than allowed tries
				int TriesLeft;
				TriesLeft = GetTriesLeft();
				if (TriesLeft > 0)
				{
					// The stored value is the number of tries used. With NumberOfTries = 5 and 2
					// stored, TriesLeft is 3 and 3 is written back.
					s = "" + (NumberOfTries - TriesLeft + 1);

					if (OnBeforeWriteValue != null)
					{
						OnBeforeWriteValue(this, ref s);
					}
					else
					{
						//Default encrypt/decrypt implementation
						s = EncryptString(s);
					}
					
					mKey = GetRegistryKey().OpenSubKey (RegSubKey, true);
					mKey.SetValue(ExpirationInfoVarKeyName, s);
					return false;
				}				
				else
				{
					//Don't edit the registry
				}
				// With no tries left, control falls through and the Expired flag is written.
				break;
			}

			//Change the registry info to state that the application has expired
			s = "Expired";

			if (OnBeforeWriteValue != null)
			{
				OnBeforeWriteValue(this, ref s);
			}
			else
			{
				//Default encrypt/decrypt implementation
				s = EncryptString(s);
			}	

			mKey = GetRegistryKey().OpenSubKey (RegSubKey, true);
			mKey.SetValue(AlreadyExpiredFlagKeyName, s);
			return true;
		}

		//The function that checks if the expiration registry key was already written
		public virtual bool InfoFound()
		{
			// This only checks that the sub key exists, not that its values are present.
			RegistryKey mKey = GetRegistryKey().OpenSubKey (RegSubKey);
			if (mKey == null)
			{				
				return false;
			}
			else
			{				
				return true;
			}
		}

		//Get number of days left before expiration
		public virtual int GetDaysLeft()
		{
			switch (m_TrialType)
			{
			case TRIAL_TYPE.ttEXPIRES_ON_DATE:
				// The result is truncated toward zero and turns negative once the date has passed.
				return (DateTime.Parse(ExpiresOnDate, CultureInfo.InvariantCulture) - DateTime.Now).Days;
			case TRIAL_TYPE.ttEXPIRES_IN_DAYS:
				// The result is negative after the period ends.
				return ExpiresInDays - (DateTime.Now - GetStartDate()).Days;
			default:
				throw new Exception("Selected Trial Type does not support DaysLeft function.");
			}

		}
		
		//Get the number of times the user has loaded the EXE file
		public virtual int GetTriesLeft()
		{
			int triesLeft;
			
			if (TrialType == TRIAL_TYPE.ttNUMBER_OF_TRIES)
			{
				RegistryKey mKey = GetRegistryKey().OpenSubKey(RegSubKey, true);
				string s = mKey.GetValue(ExpirationInfoVarKeyName).ToString();

				if (OnAfterReadValue!=null)
				{
					OnAfterReadValue(this, ref s);
				}
				else
				{
					//Default encrypt/decrypt implementation			
					s = DecryptString(s);
				}

				try
				{						
					// Decoded text that does not parse counts as zero tries used.
					triesLeft = NumberOfTries - Int32.Parse(s);					
				}
				catch (Exception)
				{
					triesLeft = NumberOfTries;
				}
			}
			else
			{
				throw new Exception("Selected Trial Type does not support TriesLeft function.");
			}

			return triesLeft;
		}

		//Get the Start Date
		public virtual DateTime GetStartDate()
		{
			RegistryKey mKey = GetRegistryKey().OpenSubKey (RegSubKey, true);
			string s = mKey.GetValue(ExpirationInfoVarKeyName).ToString();

			if (OnAfterReadValue!=null)
			{
				OnAfterReadValue(this, ref s);
			}
			else
			{
				//Default encrypt/decrypt implementation			
				s = DecryptString(s);
			}
		
			// The invariant culture matches the MM/dd/yyyy text written by RecordExpirationInfo.
			return DateTime.Parse(s, CultureInfo.InvariantCulture);
		}

		//Default encrypt algo
		public virtual string EncryptString(string str)
		{
			// UTF-16 gives two bytes per character, so "Valid" becomes 10 bytes.
			byte[] buffer = System.Text.Encoding.Unicode.GetBytes(str);
			byte[] buffer2 = new byte[buffer.Length];

			for (int i = 0; i < buffer.Length; i++)
			{
				// Each byte is XORed with its index, truncated to a byte. Byte 0 is unchanged and
				// byte 1 is XORed with 1. Applying the same step twice restores the input, so
				// DecryptString must keep this loop identical.
				buffer2[i] = (byte)(buffer[i] ^ i);
			}
 
			return System.Convert.ToBase64String(buffer2);
		}

		//Default decrypt algo
		public virtual string DecryptString(string str)
		{			
			byte[] buffer = System.Convert.FromBase64String(str);
			byte[] buffer2 = new byte[buffer.Length];

			for (int i = 0; i < buffer.Length; i++)
			{
				buffer2[i] = (byte)(buffer[i] ^ i);
			}

			return System.Text.Encoding.Unicode.GetString(buffer2);
		}

		/// <summary>
		/// This writes both values unconditionally, so calling it again restarts the trial and
		/// resets the flag to Valid.
		/// </summary>
		public virtual void RecordExpirationInfo()
		{
			//We should record the EXE first start data just the first time the user
			//runs this application
			//Check if there is no registry information for this application
			
			//First, we check which type of trial mode we are using to make the necessary registry edit
			string s = "";
			switch (m_TrialType)
			{
			case TRIAL_TYPE.ttEXPIRES_IN_DAYS:
				s = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
				break;
			case TRIAL_TYPE.ttNUMBER_OF_TRIES:
				s = "0";
				break;
			case TRIAL_TYPE.ttEXPIRES_ON_DATE:
				// This date is stored, but IsExpired judges ttEXPIRES_ON_DATE only by the
				// ExpiresOnDate property.
				s = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
				break;
			default:
				throw new Exception("Selected Trial Type does not support RecordExpirationInfo function.");
			}

			if (OnBeforeWriteValue != null)
			{
				OnBeforeWriteValue(this, ref s);
			}
			else
			{
				//Default encrypt/decrypt implementation
				s = EncryptString(s);
			}	

			//If no registry information exists, create it
			RegistryKey mKey = GetRegistryKey().OpenSubKey(RegSubKey, true);
			if (mKey ==null)
			{
				Console.WriteLine("Key was null.");
				Console.WriteLine("1 Sub Key Path is: " + RegSubKey);
				// CreateSubKey's result is not kept, so the key is opened again below.
				GetRegistryKey().CreateSubKey(RegSubKey);				
			}
			else
			{
				Console.WriteLine("Key was NOT null.");
			}
			
			mKey = GetRegistryKey().OpenSubKey(RegSubKey, true);
			mKey.SetValue(ExpirationInfoVarKeyName, s);

			//Also, write a flag to indicate that the application was not expired
			s = "Valid";

			if (OnBeforeWriteValue != null)
			{
				OnBeforeWriteValue(this, ref s);
			}
			else
			{
				//Default encrypt/decrypt implementation
				s = EncryptString(s);
			}	

			// Each value is passed through the write handler separately, so the handler also
			// receives "Valid".
			mKey.SetValue(AlreadyExpiredFlagKeyName, s);
		}
		
		//Clear the registry completely
		public virtual void ClearRegistryInfo()
		{
			// Passing false means a missing key does not throw. Deleting the key removes both
			// values, but DeleteSubKey throws if the key has child sub keys.
			GetRegistryKey().DeleteSubKey(RegSubKey, false);
		}

		//Get registry object
		public RegistryKey GetRegistryKey()
		{
			switch (m_RegRootKey)
			{
			case REG_KEY_TYPE.ktHKEY_CLASSES_ROOT:
				return Registry.ClassesRoot;
			case REG_KEY_TYPE.ktHKEY_CURRENT_CONFIG:
				return Registry.CurrentConfig;
			case REG_KEY_TYPE.ktHKEY_CURRENT_USER:
				return Registry.CurrentUser;
			case REG_KEY_TYPE.ktHKEY_DYN_DATA:
				return Registry.DynData;
			case REG_KEY_TYPE.ktHKEY_LOCAL_MACHINE:
				return Registry.LocalMachine;
			case REG_KEY_TYPE.ktHKEY_PERFORMANCE_DATA:
				return Registry.PerformanceData;
			case REG_KEY_TYPE.ktHKEY_USERS:
				return Registry.Users;
			default:
				// This is reached only by an integer cast outside the enum's values.
				return null;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// 
		/// Code for necessary for the Windows.Forms Class Composition Designer support
		/// 
		private System.ComponentModel.Container components = null;
		
		// <summary>
		// Required method for Designer support - do not modify 
		// the contents of this method with the code editor.
		// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
