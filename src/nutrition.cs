/*
 * Shows one of five icons with an "X" count: showNutrition hides every icon and the text, then,
 * for a positive value, shows the icon matching the number and the count, e.g. (3, 4) shows the
 * third icon and "X4".
 */
using UnityEngine;
using UnityEngine.UI;

public class nutrition : MonoBehaviour {
    public Image img_nutrition_1;
    public Image img_nutrition_2;
    public Image img_nutrition_3;
    public Image img_nutrition_4;
    public Image img_nutrition_5;
    public Text txt_nutrition;
    
    void Start()
    {

    }

    void Update()
    {

    }

    public void showNutrition(int nutrition_number, int nutrition_value)
    {
        img_nutrition_1.gameObject.SetActive(false);
        img_nutrition_2.gameObject.SetActive(false);
        img_nutrition_3.gameObject.SetActive(false);
        img_nutrition_4.gameObject.SetActive(false);
        img_nutrition_5.gameObject.SetActive(false);
        txt_nutrition.gameObject.SetActive(false);

        // A value of zero or below leaves everything hidden; a number outside 1 to 5 with a
        // positive value shows only the text.
        if (nutrition_value > 0)
        {
            switch (nutrition_number)
            {
                case 1: img_nutrition_1.gameObject.SetActive(true); break;
                case 2: img_nutrition_2.gameObject.SetActive(true); break;
                case 3: img_nutrition_3.gameObject.SetActive(true); break;
                case 4: img_nutrition_4.gameObject.SetActive(true); break;
                case 5: img_nutrition_5.gameObject.SetActive(true); break;
            }
            txt_nutrition.text = "X" + nutrition_value.ToString();
            txt_nutrition.gameObject.SetActive(true);
        }

    }
}
