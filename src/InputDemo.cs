/*
 * Runs a demo around one shared SimpleKeyboard: Start hides its title and opens it for a name, and
 * the age button reopens it with the numeric layout. Each opening disables both demo buttons,
 * loads the current value and sets an OK callback. That callback stores the result, rewrites the
 * greeting, hides the keyboard and re-enables the buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputDemo : MonoBehaviour {

	public SimpleKeyboard keyboard;
	public Text replyText;
	public Button changeButton;
	public Button ageButton;
	string personName = string.Empty;
	float age = 21;

	// Use this for initialization
	void Start () {
		replyText.text = string.Empty;
		changeButton.Select();
		keyboard.SetTitle(null);
		ShowKeyboard();
	}

	public void OnKeyboardIconPress(){
		ShowKeyboard();
	}

	public void AgeButtonPress(){
		ShowNumericalKeyboard();
	}

	void updateReply(){
		replyText.text = "Hello, " + personName + "!" + "\n" + "You are " + age;
	}

	void EnableDemoButtons( bool enable ){
		ageButton.enabled = enable;
		changeButton.enabled = enable;
	}

	void ShowKeyboard(){

		EnableDemoButtons (false);

		if (Application.systemLanguage == SystemLanguage.Greek)	// Please note that this code is purely for demo purpses
			keyboard.SetKeys( SimpleKeyboard.greekABC ,6 ); 
		else
			keyboard.SetKeys( SimpleKeyboard.qwertyCompact ,10 );

		keyboard.SetText(personName);
		keyboard.ShowSpaceBar(true);
		keyboard.gameObject.SetActive(true);
		// Assigning replaces any earlier callback, so OK only updates whichever value was opened
		// last.
		keyboard.OKcallback = delegate(string output) {
			personName = output;
			updateReply();
			keyboard.gameObject.SetActive(false);
			EnableDemoButtons (true);
			changeButton.Select();
		};
	}

	void ShowNumericalKeyboard(){
		
		EnableDemoButtons (false);

		keyboard.SetKeys( SimpleKeyboard.Numeric ,4);
		keyboard.SetText( string.Empty + age );
		keyboard.ShowSpaceBar(false);
		keyboard.gameObject.SetActive(true);
		keyboard.OKcallback = delegate(string output) {
			// On text that does not parse, such as ".", TryParse leaves age at 0.
			float.TryParse(output, out age);
			updateReply();
			keyboard.gameObject.SetActive(false);
			EnableDemoButtons (true);
			ageButton.Select();
		};
	}
}
