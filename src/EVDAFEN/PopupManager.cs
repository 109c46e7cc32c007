/*
 * Declares native message boxes, text prompts and a loading indicator, each reporting back through
 * the delegates below. Instance creates an AndroidPopupManager on first access.
 */
using System;

namespace EVDAFEN
{
	public abstract class PopupManager
	{
		private static PopupManager _instance = null;
		
		public static PopupManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance						= new AndroidPopupManager();
				}
				
				return _instance;
			}
		}
		
		#region Single or no prompt(s)
		public abstract void ShowMessageWithButton(string pTitle, string pMsg, string pBtn, MessageCallback pOnResponse);
		
		public abstract void ShowMessageWithButtons(string pTitle, string pMsg, string pBtn1, string pBtn2, MessageCallback pOnResponse);

		public abstract void ShowPrompt(string pTitle, string pMsg, string pPlaceholder, SingleFieldPromptCallback pCallback);
		
		public abstract void ShowPromptWithTwoFields(string pTitle, string pMsg, string pPlaceholder1, string pPlaceholder2, DoubleFieldPromptCallback pCallback);
		
		/// <summary>
		/// Reports through the two-field callback, so its result carries two texts.
		/// </summary>
		public abstract void ShowPasswordPrompt(string pTitle, string pMsg, string pPlaceholder, DoubleFieldPromptCallback pCallback);
		#endregion
		
		#region Progress indicators
		public abstract void ShowLoader(string pText);
		
		public abstract void HideLoader();
		#endregion
		
		/// <summary>
		/// Gets an int identifying the pressed button.
		/// </summary>
		public delegate void MessageCallback(int pButton);
		
		/// <summary>
		/// Gets a confirmation flag and one entered text; the double-field form adds a second text.
		/// </summary>
		public delegate void SingleFieldPromptCallback(bool pConfirmed, String pText);
		
		public delegate void DoubleFieldPromptCallback(bool pConfirmed, String pText, String pText2);
	}
}
