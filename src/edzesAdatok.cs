/*
 * Stores inspector-edited text for ten workouts, one name and five level texts each, and gathers
 * them into EdzesAdatok on Start.
 */
using UnityEngine;

public class edzesAdatok : MonoBehaviour {
	[System.Serializable]
	public class edzesAdat{

		public string edzesNev;
		public string edzesSzoveg_level1;
		public string edzesSzoveg_level2;
		public string edzesSzoveg_level3;
		public string edzesSzoveg_level4;
		public string edzesSzoveg_level5;

	}
	
	public edzesAdat edzes1;
	public edzesAdat edzes2;
	public edzesAdat edzes3;
	public edzesAdat edzes4;
	public edzesAdat edzes5;
	public edzesAdat edzes6;
	public edzesAdat edzes7;
	public edzesAdat edzes8;
	public edzesAdat edzes9;
	public edzesAdat edzes10;
	
	public edzesAdat[] EdzesAdatok;
	
	// Use this for initialization
	void Start () {
		// Rebuilt in order, so index 0 is edzes1; this replaces any serialized array, and reads
		// before Start see the serialized one.
		EdzesAdatok = new edzesAdat[] {edzes1,edzes2,edzes3,edzes4,edzes5,edzes6,edzes7,edzes8,edzes9,edzes10};
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
