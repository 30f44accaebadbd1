using Zenbeto;
using System;
using System.Linq;
using System.Windows.Forms;

namespace EasyControllerUtility
{
	static class Program
	{
		public static LanguageDictionary currentLanguage = new LanguageDictionary();
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] arg)
		{
			// Tells Main whether command-line arguments were supplied, so it need not test arg for
			// null.
			bool isFilled = true;
			// if it detects that arg is empty, it sets it to null
			if (arg.Length == 0)
			{
				// Main receives null, not an empty array, when no arguments are given.
				arg = null;
				isFilled = false;
			}
			//Load current language
			currentLanguage.LoadLanguage();
			// The language must be set before any form is created, so that the first window
			// already builds its text in the chosen language.
			currentLanguage.SetDictionary(Properties.Settings.Default.Language);
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// it runs the application with the arg received from the .exe command line
			Application.Run(new Main(arg, isFilled));
		}
	}
}
