/*
 * Spawns nine randomized workout characters under this object's transform when the scene starts.
 * Each block loads the same prefab from Resources, takes its random_character component, sets
 * animNum to a distinct value from 1 to 9, turns csak_setal off and calls createRandomCharacter.
 * The nine copies therefore differ in exercise, and each draws its own random look. The fields are
 * set right after Instantiate, before Unity runs the new component's Start, which comes later in
 * the frame cycle.
 */
using UnityEngine;

public class random_characters : MonoBehaviour {

    /// <summary>
    /// Reused for each spawn; once Start finishes, it refers only to the last (calf) instance.
    /// </summary>
    private GameObject rnd_char;
    

	// Use this for initialization
	void Start () {

        // Passing the transform parents each copy under this object. The cast requires the
        // resource path to load a GameObject prefab.
        rnd_char = (GameObject)Instantiate(Resources.Load("prefab_random_character/random_character"), transform);
        random_character rnd_fekvo = rnd_char.GetComponent<random_character>();
        rnd_fekvo.animNum = 1;
        rnd_fekvo.csak_setal = false;
        rnd_fekvo.createRandomCharacter();

        rnd_char = (GameObject)Instantiate(Resources.Load("prefab_random_character/random_character"), transform);
        random_character rnd_huzo = rnd_char.GetComponent<random_character>();
        rnd_huzo.animNum = 2;
        rnd_huzo.csak_setal = false;
        rnd_huzo.createRandomCharacter();


        rnd_char = (GameObject)Instantiate(Resources.Load("prefab_random_character/random_character"), transform);
        random_character rnd_biceps = rnd_char.GetComponent<random_character>();
        rnd_biceps.animNum = 3;
        rnd_biceps.csak_setal = false;
        rnd_biceps.createRandomCharacter();

        rnd_char = (GameObject)Instantiate(Resources.Load("prefab_random_character/random_character"), transform);
        random_character rnd_abs = rnd_char.GetComponent<random_character>();
        rnd_abs.animNum = 4;
        rnd_abs.csak_setal = false;
        rnd_abs.createRandomCharacter();

        rnd_char = (GameObject)Instantiate(Resources.Load("prefab_random_character/random_character"), transform);
        random_character rnd_mell = rnd_char.GetComponent<random_character>();
        rnd_mell.animNum = 5;
        rnd_mell.csak_setal = false;
        rnd_mell.createRandomCharacter();

        rnd_char = (GameObject)Instantiate(Resources.Load("prefab_random_character/random_character"), transform);
        random_character rnd_vall = rnd_char.GetComponent<random_character>();
        rnd_vall.animNum = 6;
        rnd_vall.csak_setal = false;
        rnd_vall.createRandomCharacter();

        rnd_char = (GameObject)Instantiate(Resources.Load("prefab_random_character/random_character"), transform);
        random_character rnd_triceps = rnd_char.GetComponent<random_character>();
        rnd_triceps.animNum = 7;
        rnd_triceps.csak_setal = false;
        rnd_triceps.createRandomCharacter();

        rnd_char = (GameObject)Instantiate(Resources.Load("prefab_random_character/random_character"), transform);
        random_character rnd_comb = rnd_char.GetComponent<random_character>();
        rnd_comb.animNum = 8;
        rnd_comb.csak_setal = false;
        rnd_comb.createRandomCharacter();

        rnd_char = (GameObject)Instantiate(Resources.Load("prefab_random_character/random_character"), transform);
        random_character rnd_calf = rnd_char.GetComponent<random_character>();
        rnd_calf.animNum = 9;
        rnd_calf.csak_setal = false;
        rnd_calf.createRandomCharacter();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
