// Stand-in for the device's native dialogs on Android: alerts and prompts are asked on the console,
// and the loader is printed when shown and hidden.
using System;

public static class DialogsAndroid
{
	/// <summary>
	/// Returns the number of the button pressed, from 1; 0 when input ended with none pressed.
	/// </summary>
	public static int showAlert(string pTitle, string pMessage, params string[] pButtons)
	{
		Console.WriteLine("[" + pTitle + "] " + pMessage);

		for (int i = 0; i < pButtons.Length; i++)
		{
			Console.WriteLine("  " + (i + 1) + ". " + pButtons[i]);
		}

		while (true)
		{
			var answer			= ConsoleInput.Ask("Button number:");
			int button;

			if (answer == null)
			{
				return 0;
			}

			if (int.TryParse(answer, out button) && button >= 1 && button <= pButtons.Length)
			{
				return button;
			}
		}
	}

	/// <summary>
	/// Reads one line for each field into pTexts; false when input ended first. With pLastFieldHidden
	/// the last field is a password field.
	/// </summary>
	public static bool showPrompt(string pTitle, string pMessage, bool pLastFieldHidden, string[] pFields, out string[] pTexts)
	{
		Console.WriteLine("[" + pTitle + "] " + pMessage);
		pTexts = new string[pFields.Length];

		for (int i = 0; i < pFields.Length; i++)
		{
			var hidden			= pLastFieldHidden && i == pFields.Length - 1;

			pTexts[i] = ConsoleInput.Ask(pFields[i] + (hidden ? " (hidden):" : ":"));

			if (pTexts[i] == null)
			{
				return false;
			}
		}

		return true;
	}

	public static void showLoader(string pText)
	{
		Console.WriteLine("Loader shown: " + pText);
	}

	public static void hideLoader()
	{
		Console.WriteLine("Loader hidden");
	}
}
