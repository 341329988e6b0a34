// Stand-in of the dialogue plug-in: DialogController.Play() starts its conversation, which here is
// written to the log, its lines with the tokens of its DialogUI put in; DialogUI holds the tokens.
using System;
using System.Linq;
using UnityEngine;

public class DialogController : MonoBehaviour
{
	public DialogUI dialogUI;
	public string[] lines = new string[0];

	public void Play()
	{
		Debug.Log("DIALOG " + name + ": " + string.Join(" / ", lines.Select(l => dialogUI == null ? l : dialogUI.Fill(l))));
	}
}

public class DialogUI : MonoBehaviour
{
	[Serializable]
	public class Token
	{
		public string name;
		public string value;
	}

	public Token[] tokens = { new Token { name = "PlayerName", value = "" } };

	internal string Fill(string line) => tokens.Aggregate(line, (l, t) => l.Replace("{" + t.name + "}", t.value));
}
