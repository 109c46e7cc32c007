/*
 * Shows alerts, prompts and the loader through the DialogsAndroid plugin, calling each callback as
 * soon as the plugin call returns.
 */
using System;

namespace EVDAFEN
{
	/// <summary>
	/// Forwards to the device's native dialogs, DialogsAndroid. Buttons are reported from 0.
	/// </summary>
	public class AndroidPopupManager : PopupManager
	{
		public override void ShowMessageWithButton(string pTitle, string pMsg, string pBtn, MessageCallback pOnResponse)
		{
			// showAlert numbers buttons from 1, so the first button reaches the callback as 0 and
			// the second as 1; a return of 0 arrives as -1.
			pOnResponse(DialogsAndroid.showAlert(pTitle, pMsg, pBtn) - 1);
		}
		
		public override void ShowMessageWithButtons(string pTitle, string pMsg, string pBtn1, string pBtn2, MessageCallback pOnResponse)
		{
			pOnResponse(DialogsAndroid.showAlert(pTitle, pMsg, pBtn1, pBtn2) - 1);
		}
		
		public override void ShowPrompt(string pTitle, string pMsg, string pPlaceholder, SingleFieldPromptCallback pCallback)
		{
			String[] texts;
			var confirmed					= DialogsAndroid.showPrompt(pTitle, pMsg, false, new String[] { pPlaceholder }, out texts);
			
			// texts has one entry for each placeholder passed, so index 0 is the single field's
			// text.
			pCallback(confirmed, texts[0]);
		}
		
		public override void ShowPromptWithTwoFields(string pTitle, string pMsg, string pPlaceholder1, string pPlaceholder2, DoubleFieldPromptCallback pCallback)
		{
			String[] texts;
			var confirmed					= DialogsAndroid.showPrompt(pTitle, pMsg, false, new String[] { pPlaceholder1, pPlaceholder2 }, out texts);
			
			// Index 0 holds the text of the field for pPlaceholder1, and index 1 holds the text
			// for pPlaceholder2.
			pCallback(confirmed, texts[0], texts[1]);
		}
		
		public override void ShowPasswordPrompt(string pTitle, string pMsg, string pPlaceholder, DoubleFieldPromptCallback pCallback)
		{
			// A login field with the placeholder, then a hidden password field.
			String[] texts;
			var confirmed					= DialogsAndroid.showPrompt(pTitle, pMsg, true, new String[] { pPlaceholder, "Password" }, out texts);
			
			pCallback(confirmed, texts[0], texts[1]);
		}
		
		public override void ShowLoader(string pText)
		{
			DialogsAndroid.showLoader(pText);
		}
		
		public override void HideLoader()
		{
			DialogsAndroid.hideLoader();
		}
	}
}
