/*
 * Recolours the materials of the SkinnedMeshRenderer on this object once, at Start. Each of the
 * thirteen ColorAdat fields matches the material with the same index. When an entry is enabled,
 * its material can take the drawn skin colour, the drawn hair colour, or one of two colours from a
 * randomly picked accessory pair. Skin, hair and pair are drawn once per object and shared by
 * every enabled slot, while the choice within the pair is redrawn for each slot.
 */
using UnityEngine;

public class random_material_color : MonoBehaviour {

    [System.Serializable]
    public class ColorAdat
    {
        public bool enabled;
        public bool skincolor;
        public bool haircolor;
        public bool kiegcolor;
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

    /// <summary>
    /// Public, but replaced in Start, so any inspector values are overwritten.
    /// </summary>
    public Color[] skinColors;

    public Color[] hairColors;
    public Color[] kiegColors;

    private Color[] szinpar1;
    private Color[] szinpar2;
    private Color[] szinpar3;
    private Color[] szinpar4;
    private Color[] szinpar5;
    private Color[] szinpar6;
    private Color[] szinpar7;
    private Color[] szinpar8;
    private Color[] szinpar9;

    /// <summary>
    /// Seven two-colour pairs built from kiegColors; for example, szinpar3 holds kiegColors[4] and
    /// kiegColors[7].
    /// </summary>
    private Color[][] szinparok;

    // Use this for initialization
    SkinnedMeshRenderer skinnedMeshRenderer;
    ColorAdat[] ColorAdatok;

    void Start () {
        skinColors = new Color[] { new Color(
        224/255f,
        161/255f,
        128/255f,
        255
        /255f),


         new Color(
        146/255f,
        115/255f,
        80/255f,
        255
        /255f),



          new Color(
       118/255f, 
       92/255f, 
       64/255f,
        255
        /255f),


          new Color(
        73/255f,
       47/255f,
      17/255f,
        255
        /255f)};

        hairColors = new Color[] {
        Color.gray,
        new Color(243/255f, 200 / 255f, 95 / 255f, 255/255f),
            new Color(183/255f, 141/255f, 93/255f, 255/255f),
            new Color(127/255f, 77/255f, 44/255f, 255/255f),
            new Color(106/255f, 60/255f, 37/255f, 255/255f),
            new Color(244/255f, 81/255f, 16/255f, 255/255f),
            new Color(31/255f, 31/255f, 31/255f, 255/255f)

    };
        kiegColors = new Color[] { Color.gray, new Color(0 / 255f, 0 / 255f, 0 / 255f, 255 / 255f), new Color(255 / 255f, 255 / 255f, 255 / 255f, 255 / 255f), new Color(255 / 255f, 0 / 255f, 0 / 255f, 255 / 255f), new Color(0 / 255f, 0 / 255f, 255 / 255f, 255 / 255f), new Color(0 / 255f, 255 / 255f, 0 / 255f, 255 / 255f), new Color(255 / 255f, 255 / 255f, 0 / 255f, 255 / 255f), new Color(0 / 255f, 234 / 255f, 255 / 255f, 255 / 255f), new Color(255 / 255f, 0 / 255f, 255 / 255f, 255 / 255f) };


        szinpar1 = new Color[] { kiegColors[0], kiegColors[1] }; //0
        szinpar2 = new Color[] { kiegColors[3], kiegColors[1] };
        szinpar3 = new Color[] { kiegColors[4], kiegColors[7] };
        szinpar4 = new Color[] { kiegColors[6], kiegColors[7] }; //3
        szinpar5 = new Color[] { kiegColors[5], kiegColors[6] }; //4
        szinpar6 = new Color[] { kiegColors[1], kiegColors[1] };
        szinpar7 = new Color[] { kiegColors[1], kiegColors[8] };  //6

        szinparok = new Color[][] { szinpar1, szinpar2, szinpar3, szinpar4, szinpar5, szinpar6, szinpar7 };



        int skinColor = Random.Range(0, skinColors.Length);
        
        
        // Draws from all seven entries, gray at index 0 included.
        int hairColor = Random.Range(0, hairColors.Length);
        // Skin indices 2 and 3 force hair index 6, the darkest entry in hairColors.
        if (skinColor > 1)
        {
            hairColor = 6;
        }
        



        // One pair for the whole character, shared by every accessory slot.
        int colorPairs = Random.Range(0, szinparok.Length);

        ColorAdatok = new ColorAdat[] { color0, color1, color2, color3, color4, color5, color6, color7, color8, color9, color10, color11, color12 };
        skinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>();

        // Material index i must exist for every enabled entry, up to index 12; an enabled entry
        // past the renderer's material count throws.
        for (int i = 0; i < ColorAdatok.Length; i++)
        {
            if (ColorAdatok[i].enabled)
            {
                if (ColorAdatok[i].skincolor)
                {
                    skinnedMeshRenderer.GetComponent<Renderer>().materials[i].color = skinColors[skinColor];
                }

                if (ColorAdatok[i].haircolor)
                {
                    skinnedMeshRenderer.GetComponent<Renderer>().materials[i].color = hairColors[hairColor];
                }

                if (ColorAdatok[i].kiegcolor)
                {
                    Debug.Log("RANDOMSZIN");
                    // Per-slot coin flip that picks the first or second colour of the shared pair.
                    int rnd_szin = Random.Range(0, 2);
                    Debug.Log("RANDOMSZIN: " + rnd_szin);
                    if (rnd_szin == 0)
                    {
                        skinnedMeshRenderer.GetComponent<Renderer>().materials[i].color = szinparok[colorPairs][0];
                    } else
                    {
                        skinnedMeshRenderer.GetComponent<Renderer>().materials[i].color = szinparok[colorPairs][1];
                    }
                    
                }
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
