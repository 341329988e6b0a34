/*
 * Builds an on-screen keyboard at run time: CreateKeys clones keyButton once per character of the
 * key string into a grid. Each clone's click sends that character to buttonClicked, which applies
 * the length limit, plays a click and reports the key. output is the one shared buffer; SetText,
 * delete and truncation rewrite it and then call updateOutput, which adds a blinking caret.
 * OKPressed hands output to OKcallback.
 */
using UnityEngine;
using UnityEngine.UI;

public class SimpleKeyboard : MonoBehaviour {

	public delegate void VoidToCharString(char c, string s);
	public delegate void VoidToString(string s);

	public VoidToString OKcallback;
	public VoidToCharString ButtonPressCallback;

	public gameLogic GameLogic;
	public Button keyButton;
	public Text OKbuttonText;
	public GameObject keyContainer;
	public GameObject specialKeys;
	public GameObject outputBox;
	public GameObject dragBar;
	public Text outputText;
	public Text title;
	public bool selectFirstKey = true;

	private int maximumCharacters = 15;
	public float blinkSpeed = 2f;

	string charat = "|";

	// Key types
	public static string qwerty 		= "QWERTYUIOP()ASDFGHJKL;'#!ZXCVBNM,./$";
	public static string qwertyCompact	= "QWERTYUIOPASDFGHJKL'-ZXCVBNM!.";
	public static string qwertyNumeric 	= "0123456789QWERTYUIOPASDFGHJKL'-ZXCVBNM!.";
	public static string Numeric 		= "7890456-123.";
	public static string ABC 			= "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
	public static string ABCLatinBasic	= "ABCDEFGHIJKLMNOPQRSTUVWXYZÁÉÍÓÚ";
	public static string ABCNumeric 	= "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
	public static string greekABC		= "ABΓ∆EZHΘIKΛMNΞOΠPΣTΥΦXΨΩ";

	string keys = ABCNumeric;

	public string output = string.Empty;
	float buttonTextScale = 1f;

	/// <summary>
	/// columns sets the grid's column count, so Numeric with 4 gives the rows 7890, 456- and 123.
	/// </summary>
	public void SetKeys( string keyMode, int columns ){
		keys = keyMode;
		keyContainer.GetComponent<GridLayoutGroup>().constraintCount = columns;
		CreateKeys ();
	}

	/// <summary>
	/// Sizes are relative to a 50-unit key: size 75 gives fonts of 60, a drag bar 24 high and a key
	/// text scale of 1.5, which later CreateKeys calls use.
	/// </summary>
	public void SetButtonSizes( float size ){
		keyContainer.GetComponent<GridLayoutGroup>().cellSize = Vector2.one * size;
		specialKeys.GetComponent<LayoutElement>().preferredHeight = size;
		outputBox.GetComponent<LayoutElement>().preferredHeight = size;
		title.fontSize = (int)(size * 40 / 50);
		dragBar.GetComponent<LayoutElement>().preferredHeight = size * 16 / 50;
		buttonTextScale = size / 50;
		outputText.fontSize = (int)(size * 40 / 50);
		if (OKbuttonText!=null)
			OKbuttonText.fontSize = (int)(OKbuttonText.fontSize * size / 50);
	}

	public void ShowSpaceBar(bool show){
		Transform spaceBar = specialKeys.transform.Find("Space");
		if (spaceBar != null)
			spaceBar.gameObject.SetActive(show);
	}

	public void ShowDragBar(bool show){
		dragBar.SetActive(show);
	}

	public void SetText( string text ){
		output = text;
		updateOutput();
	}

	/// <summary>
	/// Text that is already short enough is kept; longer text is cut to its first N characters.
	/// </summary>
	public void SetMaximumCharacters( int N ){
		maximumCharacters = N;
		if (output.Length>N){
			output = output.Substring(0,maximumCharacters);
		}
		updateOutput();
	}

	public void ShowOutput(bool show){
		outputBox.SetActive( show );
	}

	public void SetTitle( string text ){
		if (text==null){
			title.gameObject.SetActive(false);
		}else{
			title.text = text;
			title.gameObject.SetActive(true);
		}
	}

	public void SpacePressed( ){
		buttonClicked(' ');
		GameLogic.SFX.PopupClick ();
	}

	public void DeletePressed( ){
		if (output.Length > 0){
			output = output.Substring(0, output.Length-1);
		}
		updateOutput();
		GameLogic.SFX.PopupClick ();
	}

	public void OKPressed(){
		if (OKcallback!=null)
			OKcallback(this.output);
	}

	/// <summary>
	/// When output is full the key is dropped, but the click still plays and ButtonPressCallback
	/// still fires with the unchanged text.
	/// </summary>
	void buttonClicked( char key ){
		if (output.Length<maximumCharacters)
			output += "" + key;
		updateOutput();
		GameLogic.SFX.PopupClick ();
		if (ButtonPressCallback != null)
			ButtonPressCallback (key, output);

	}

	/// <summary>
	/// With blinkSpeed 2 the caret shows for the first half of each second and hides for the second
	/// half.
	/// </summary>
	void updateOutput(){
		if ( ((int)(Time.time*blinkSpeed))%2 == 0 )
			outputText.text = output + charat;
		else
			outputText.text = output;
	}

	// Use this for initialization
	void Start () {
		CreateKeys ();
	}

	void CreateKeys(){
		foreach (Transform kk in keyContainer.transform) {
			Destroy(kk.gameObject);
		}

		for (int i = 0; i < keys.Length; i++) {
			Button button = Instantiate( keyButton );
			// Resetting localScale keeps each key at its prefab size after reparenting.
			button.gameObject.transform.SetParent(keyContainer.transform);
			button.gameObject.transform.localScale = Vector3.one;
			Text buttonText = button.gameObject.transform.Find("Text").GetComponent<Text>();
			buttonText.text = ""+keys[i];
			if (buttonTextScale!=1f){
				buttonText.fontSize = (int)(buttonText.fontSize * buttonTextScale);
			}
			button.name = "Key " + keys[i];
			// Copying the character into a local inside the loop gives each listener its own key
			// instead of the shared loop index.
			char buttonKey = keys[i];
			Button.ButtonClickedEvent clickEvent = new Button.ButtonClickedEvent();
			clickEvent.AddListener( () => { buttonClicked( buttonKey );} );
			button.onClick = clickEvent;

			if (i==0 && selectFirstKey)
				button.Select();
		}

	}

	// Update is called once per frame
	void Update () {
		// The cast covers only Time.time, so with blinkSpeed 2 the product is always even and
		// updateOutput runs every frame.
		if ( ((int)Time.time * blinkSpeed ) % 2 == 0 )
			updateOutput ();
	}
}
