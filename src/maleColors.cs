/*
 * Tints this character's renderer materials once at startup from colors set in the Inspector. It
 * then tints each optional accessory object (hair, facial hair, hat, both shoes, sunglasses,
 * go_gatya) that is assigned. The left and right shoes share one pair of colors. HexToColor turns
 * a six-digit hex string into an opaque Color32.
 */
using UnityEngine;

public class maleColors : MonoBehaviour {
	public GameObject go_hair;
	public GameObject go_facial_hair;
	public GameObject go_shoe_left;
	public GameObject go_shoe_right;
	public GameObject go_sunglass;
	public GameObject go_hat;
	public GameObject go_gatya;

	public Color material_0_color;
	public Color material_1_color;
	public Color material_3_color;
	public Color material_4_color;
	public Color material_5_color;
	public Color material_hair_color;
	public Color material_facialhair_color;
	public Color material_shoe_color_1;
	public Color material_shoe_color_2;
	public Color material_sunglass_color_1;
	public Color material_sunglass_color_2;
	public Color material_hat_color_1;
	public Color material_hat_color_2;
	public Color material_gatya_color_1;
	public Color material_gatya_color_2;

	
	void Start() {
		// Reading Renderer.materials gives this renderer its own material instances, so other
		// objects that share the material are not recolored. The body renderer needs at least six
		// material slots. Slot 1 gets material_hair_color, the same color go_hair receives, and
		// slot 2 keeps its existing color.
		GetComponent<Renderer>().materials[0].color = material_0_color;
		GetComponent<Renderer>().materials[1].color = material_hair_color;
		GetComponent<Renderer>().materials[3].color = material_3_color;
		GetComponent<Renderer>().materials[4].color = material_4_color;
		GetComponent<Renderer>().materials[5].color = material_5_color;

		// Each accessory is optional, and a null reference skips it. Accessories tinted with two
		// colors need at least two material slots.
		if(go_hair != null)
		{
				go_hair.GetComponent<Renderer>().materials[0].color = material_hair_color;
		}
		if(go_facial_hair != null)
		{
				go_facial_hair.GetComponent<Renderer>().materials[0].color = material_facialhair_color;
		}
		if(go_hat != null)
		{
				go_hat.GetComponent<Renderer>().materials[0].color = material_hat_color_1;
				go_hat.GetComponent<Renderer>().materials[1].color = material_hat_color_2;
		}
		if(go_shoe_left != null)
		{
			go_shoe_left.GetComponent<Renderer>().materials[0].color = material_shoe_color_1;
			go_shoe_left.GetComponent<Renderer>().materials[1].color = material_shoe_color_2;
		}
		if(go_shoe_right != null)
		{
			go_shoe_right.GetComponent<Renderer>().materials[0].color = material_shoe_color_1;
			go_shoe_right.GetComponent<Renderer>().materials[1].color = material_shoe_color_2;
		}
		if(go_sunglass != null)
		{
				go_sunglass.GetComponent<Renderer>().materials[0].color = material_sunglass_color_1;
				go_sunglass.GetComponent<Renderer>().materials[1].color = material_sunglass_color_2;
		}
		if(go_gatya != null)
		{
				go_gatya.GetComponent<Renderer>().materials[0].color = material_gatya_color_1;
				go_gatya.GetComponent<Renderer>().materials[1].color = material_gatya_color_2;
		}
	}
	void Update() {
	
	}
	/// <summary>
	/// Reads the string two characters at a time as red, green and blue, so "FF8000" gives (255,
	/// 128, 0, 255). Alpha is always 255. A leading '#' or a string shorter than six characters
	/// makes Parse or Substring throw.
	/// </summary>
	Color32 HexToColor(string hex)
	{
		byte r = byte.Parse(hex.Substring(0,2), System.Globalization.NumberStyles.HexNumber);
		byte g = byte.Parse(hex.Substring(2,2), System.Globalization.NumberStyles.HexNumber);
		byte b = byte.Parse(hex.Substring(4,2), System.Globalization.NumberStyles.HexNumber);
		return new Color32(r,g,b, 255);
	}
	
}
