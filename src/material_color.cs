/*
 * At startup, copies up to thirteen Inspector-configured colors onto the matching material slots
 * of this object's renderer. Entries whose enabled flag is off are skipped.
 */
using UnityEngine;


public class material_color : MonoBehaviour {

	/// <summary>
	/// Each entry pairs an on/off flag with a color, and its position in ColorAdatok is the
	/// material index it targets.
	/// </summary>
	[System.Serializable]
	public class ColorAdat {
		public bool enabled;
		public Color material_color;
	}
	
	public ColorAdat color0;
	public ColorAdat color1;
	public ColorAdat color2;
	public ColorAdat color3;
	public ColorAdat color4;
	public ColorAdat color5;
	public ColorAdat color6;
	public ColorAdat color7;
	public ColorAdat color8;
	public ColorAdat color9;
	public ColorAdat color10;
	public ColorAdat color11;
	public ColorAdat color12;

	private SkinnedMeshRenderer skinnedMeshRenderer;

	private ColorAdat[] ColorAdatok;

	// Use this for initialization
	void Start () {
		ColorAdatok = new ColorAdat[]{color0,color1,color2,color3,color4,color5,color6,color7,color8,color9,color10,color11,color12 };
		
		skinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>();
		
		// Entry i goes to material i, so every enabled entry needs a material slot at that index.
		// Disabled entries leave their slot unchanged.
		for (int i = 0; i < ColorAdatok.Length; i++)
		{
			if(ColorAdatok[i].enabled)
			{
				skinnedMeshRenderer.GetComponent<Renderer>().materials[i].color = ColorAdatok[i].material_color;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
