/*
 * Gives this character a random muscular build at Start. One integer is drawn from min inclusive
 * to max exclusive and written as the weight of blend shapes 0 to 20 on the SkinnedMeshRenderer of
 * the same object. With the defaults the weight ranges from 15 to 84, and every shape in that
 * range, including 10, gets the same value.
 */
using UnityEngine;

public class random_muscle : MonoBehaviour {

    private int random_muszkli;
    private SkinnedMeshRenderer skinnedMeshRenderer;

    /// <summary>
    /// Editable in the inspector; max is exclusive, so 15 and 85 give weights from 15 to 84.
    /// </summary>
    public int min = 15;
    public int max = 85;

	// Use this for initialization
	void Start () {
        // Requires a SkinnedMeshRenderer on this same GameObject; without one, the blend-shape
        // calls below fail.
        skinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>();
        random_muszkli = Random.Range(min, max);
        skinnedMeshRenderer.SetBlendShapeWeight(0, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(1, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(2, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(3, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(4, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(5, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(6, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(7, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(8, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(9, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(10, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(11, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(12, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(13, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(14, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(15, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(16, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(17, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(17, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(18, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(19, random_muszkli);
        skinnedMeshRenderer.SetBlendShapeWeight(20, random_muszkli);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
