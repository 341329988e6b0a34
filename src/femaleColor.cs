/*
 * Paints fixed inspector colors onto a character model once, at Start. Slots 0 to 12 of this
 * object's renderer take material_0 to material_12, and slot 13 takes the hair color. The hair,
 * hat, shoes and sunglasses objects get their own colors when assigned and are skipped when
 * unassigned. Changes to the color fields after Start are not applied.
 */
using UnityEngine;

public class femaleColor : MonoBehaviour {

	public GameObject go_hair;
	public GameObject go_shoe_left;
	public GameObject go_shoe_right;

	public GameObject go_sunglass;
	public GameObject go_hat;

	public Color material_0_color;
	public Color material_1_color;
	public Color material_2_color;
	public Color material_3_color;
	public Color material_4_color;
	public Color material_5_color;
	public Color material_6_color;
	public Color material_7_color;
	public Color material_8_color;
	public Color material_9_color;
	public Color material_10_color;
	public Color material_11_color;
	public Color material_12_color;
	public Color material_hair_color;
	public Color material_shoe_color_1;
	public Color material_shoe_color_2;
	public Color material_sunglass_color_1;
	public Color material_sunglass_color_2;
	public Color material_hat_color_1;
	public Color material_hat_color_2;

	void Start()
	{
		// The renderer needs at least 14 materials. Reading Renderer.materials gives it its own
		// material instances, so these colors leave the shared material assets untouched.
		GetComponent<Renderer>().materials[0].color = material_0_color;
		GetComponent<Renderer>().materials[1].color = material_1_color;
		GetComponent<Renderer>().materials[2].color = material_2_color;
		GetComponent<Renderer>().materials[3].color = material_3_color;
		GetComponent<Renderer>().materials[4].color = material_4_color;
		GetComponent<Renderer>().materials[5].color = material_5_color;
		GetComponent<Renderer>().materials[6].color = material_6_color;
		GetComponent<Renderer>().materials[7].color = material_7_color;
		GetComponent<Renderer>().materials[8].color = material_8_color;
		GetComponent<Renderer>().materials[9].color = material_9_color;
		GetComponent<Renderer>().materials[10].color = material_10_color;
		GetComponent<Renderer>().materials[11].color = material_11_color;
		GetComponent<Renderer>().materials[12].color = material_12_color;
		// Slot 13 and the separate hair object both receive material_hair_color.
		GetComponent<Renderer>().materials[13].color = material_hair_color;

		if (go_hair != null) {
			go_hair.GetComponent<Renderer> ().materials [0].color = material_hair_color;
		}
		if(go_hat!=null)
		{
			// The hat, shoe and sunglasses renderers each need two material slots, while the hair
			// object needs one.
			go_hat.GetComponent<Renderer> ().materials [0].color = material_hat_color_1;
			go_hat.GetComponent<Renderer> ().materials [1].color = material_hat_color_2;
		}

		if(go_shoe_left!=null)
		{
			go_shoe_left.GetComponent<Renderer> ().materials [0].color = material_shoe_color_1;
			go_shoe_left.GetComponent<Renderer> ().materials [1].color = material_shoe_color_2;
		}

		if(go_shoe_right!=null)
		{
			go_shoe_right.GetComponent<Renderer> ().materials [0].color = material_shoe_color_1;
			go_shoe_right.GetComponent<Renderer> ().materials [1].color = material_shoe_color_2;
		}

		if(go_sunglass!=null)
		{
			go_sunglass.GetComponent<Renderer> ().materials [0].color = material_sunglass_color_1;
			go_sunglass.GetComponent<Renderer> ().materials [1].color = material_sunglass_color_2;
		}
	}

	void Update () 
	{
		
	}

	/// <summary>
	/// Parses the first six characters as RR, GG and BB hex pairs with full alpha, so "FF8000"
	/// gives (255, 128, 0, 255). A leading '#' or fewer than six characters makes Substring or
	/// byte.Parse throw.
	/// </summary>
	private Color32 HexToColor(string hex)
	{
		byte r = byte.Parse(hex.Substring(0,2), System.Globalization.NumberStyles.HexNumber);
		byte g = byte.Parse(hex.Substring(2,2), System.Globalization.NumberStyles.HexNumber);
		byte b = byte.Parse(hex.Substring(4,2), System.Globalization.NumberStyles.HexNumber);
		return new Color32(r,g,b, 255);
	}
}
