/*
 * Helpers for the form that keep a registration flag and saved colours under one current-user
 * registry subkey, append timestamped log lines while debugging, map dialog string IDs onto
 * language strings, and open targets with the desktop. Each registry method opens that subkey
 * writable and creates it if it is missing, so no setup call has to come first. The boolean
 * methods catch any exception and return false; the colour loader has no try block, so its
 * exceptions reach the caller.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace NORLADOR
{
    public partial class NORLADOR : System.Windows.Forms.Form
    {
        public bool IsRegistered()
		{
			try
			{
				RegistryKey theBaseKey, theAppKey;
				string theValue;
				theBaseKey = Registry.CurrentUser;
				theAppKey = theBaseKey.OpenSubKey(Resource1.Resource_registrySubKey, true);
				if (theAppKey == null) theAppKey = theBaseKey.CreateSubKey(Resource1.Resource_registrySubKey);
				// A missing value comes back as null, so ToString throws and the catch makes the
				// method return false.
				theValue = theAppKey.GetValue(Resource1.REGISTRY_REGISTRATION).ToString();
				if (theValue == "Thank You")
					return true;
			}
			catch (Exception e)
			{
				string theString = e.Message;
			}
			return false;
		}

		public bool RegisterUser()
		{
			try
			{
				RegistryKey theBaseKey, theAppKey;
				theBaseKey = Registry.CurrentUser;
				theAppKey = theBaseKey.OpenSubKey(Resource1.Resource_registrySubKey, true);
				if (theAppKey == null) theAppKey = theBaseKey.CreateSubKey(Resource1.Resource_registrySubKey);
				theAppKey.SetValue(Resource1.REGISTRY_REGISTRATION, "Thank You");
				return true;
			}
			catch (Exception e)
			{
				string theString = e.Message;
			}
			return false;
		}

		public bool SaveColorInRegistry(System.Drawing.Color theColor, string valueName)
		{
			RegistryKey theBaseKey, theAppKey;
			try
			{
				theBaseKey = Registry.CurrentUser;
				theAppKey = theBaseKey.OpenSubKey(Resource1.Resource_registrySubKey, true);
				if (theAppKey == null) theAppKey = theBaseKey.CreateSubKey(Resource1.Resource_registrySubKey);
				// Stores the colour as six uppercase hex digits RRGGBB without alpha, so R=255,
				// G=128, B=0 becomes "FF8000"; LoadColorFromRegistry parses this exact layout.
				theAppKey.SetValue(valueName, string.Format("{0,2:X2}{1,2:X2}{2,2:X2}", theColor.R, theColor.G, theColor.B));
				return true;
			}
			catch (Exception e)
			{
				string theString = e.Message;
			}
			return false;
		}

		public System.Drawing.Color LoadColorFromRegistry(string valueName)
		{
			System.Drawing.Color theColor = new System.Drawing.Color();
			string theAppKeyValue = "";
			RegistryKey theBaseKey, theAppKey;
			theBaseKey = Registry.CurrentUser;
			theAppKey = theBaseKey.OpenSubKey(Resource1.Resource_registrySubKey, true);
			if (theAppKey == null) theAppKey = theBaseKey.CreateSubKey(Resource1.Resource_registrySubKey);
			theAppKeyValue = theAppKey.GetValue(valueName).ToString();
			// A stored string of any other length leaves the default Color, with every component
			// zero, as the result.
			if (theAppKeyValue.Length == 6)
			{
				int crackedRed, crackedGreen, crackedBlue;
				crackedRed = Int32.Parse(theAppKeyValue.Substring(0,2), System.Globalization.NumberStyles.AllowHexSpecifier);
				crackedGreen = Int32.Parse(theAppKeyValue.Substring(2,2), System.Globalization.NumberStyles.AllowHexSpecifier);
				crackedBlue = Int32.Parse(theAppKeyValue.Substring(4,2), System.Globalization.NumberStyles.AllowHexSpecifier);
				// With three arguments FromArgb sets alpha to 255, so a round trip through the
				// registry always yields an opaque colour.
				theColor = System.Drawing.Color.FromArgb(crackedRed, crackedGreen, crackedBlue);
			}
			return theColor;
		}

		public void WriteToLogFile(string theString)
		{
			// stupid little, but potentially handy, log file facility:
			if (debugging)
			{
				// The writer appends, and it is opened and closed on each call so every line is on
				// disk once the call returns.
				System.IO.StreamWriter logWriter = new System.IO.StreamWriter(logFileName, true);
				logWriter.WriteLine(System.DateTime.Now.ToString() + " --- " + theString);
				logWriter.Close();
			}
		}

		static public string LoadDialogLanguageString(int theStringTableID)
		{
			// An ID equal to the offset plus 12 becomes 12, and then 1012 when the labels are
			// French.
			theStringTableID = theStringTableID - ProcessingThreadClass.theLanguageStringOffset;
			return LoadLanguageString(theStringTableID + (labelsInFrench ? 1000 : 0));
		}

		/// <summary>
		/// Hands a file, web address or mailto: link to the program the desktop opens it with.
		/// Mono cannot hand it to the desktop itself, so there xdg-open is asked to.
		/// </summary>
		public static void OpenWithDesktop(string target)
		{
			// Quoting the target keeps a path with spaces as one argument to xdg-open.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				Process.Start("xdg-open", "\"" + target + "\"");
			else
				Process.Start(target);
		}
    }
}
