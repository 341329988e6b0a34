using UnityEngine;

public class random_characters : MonoBehaviour {

    private GameObject rnd_char;
    

	// Use this for initialization
	void Start () {

        rnd_char = (GameObject)Instantiate(Resources.Load("prefab_random_character/random_character"), transform);
        random_character rnd_seemedik = rnd_char.GetComponent<random_character>();
        rnd_seemedik.animNum = 1;
        rnd_seemedik.csak_setal = false;
        rnd_seemedik.createRandomCharacter();

        rnd_char = (GameObject)Instantiate(Resources.Load("prefab_random_character/random_character"), transform);
        random_character rnd_isemedik = rnd_char.GetComponent<random_character>();
        rnd_isemedik.animNum = 2;
        rnd_isemedik.csak_setal = false;
        rnd_isemedik.createRandomCharacter();


        rnd_char = (GameObject)Instantiate(Resources.Load("prefab_random_character/random_character"), transform);
        random_character rnd_egybicepsz = rnd_char.GetComponent<random_character>();
        rnd_egybicepsz.animNum = 3;
        rnd_egybicepsz.csak_setal = false;
        rnd_egybicepsz.createRandomCharacter();

        rnd_char = (GameObject)Instantiate(Resources.Load("prefab_random_character/random_character"), transform);
        random_character rnd_egyhasgyakn = rnd_char.GetComponent<random_character>();
        rnd_egyhasgyakn.animNum = 4;
        rnd_egyhasgyakn.csak_setal = false;
        rnd_egyhasgyakn.createRandomCharacter();

        rnd_char = (GameObject)Instantiate(Resources.Load("prefab_random_character/random_character"), transform);
        random_character rnd_egymellkaskn = rnd_char.GetComponent<random_character>();
        rnd_egymellkaskn.animNum = 5;
        rnd_egymellkaskn.csak_setal = false;
        rnd_egymellkaskn.createRandomCharacter();

        rnd_char = (GameObject)Instantiate(Resources.Load("prefab_random_character/random_character"), transform);
        random_character rnd_egyvallgyakn = rnd_char.GetComponent<random_character>();
        rnd_egyvallgyakn.animNum = 6;
        rnd_egyvallgyakn.csak_setal = false;
        rnd_egyvallgyakn.createRandomCharacter();

        rnd_char = (GameObject)Instantiate(Resources.Load("prefab_random_character/random_character"), transform);
        random_character rnd_egytricepszy = rnd_char.GetComponent<random_character>();
        rnd_egytricepszy.animNum = 7;
        rnd_egytricepszy.csak_setal = false;
        rnd_egytricepszy.createRandomCharacter();

        rnd_char = (GameObject)Instantiate(Resources.Load("prefab_random_character/random_character"), transform);
        random_character rnd_kombajn = rnd_char.GetComponent<random_character>();
        rnd_kombajn.animNum = 8;
        rnd_kombajn.csak_setal = false;
        rnd_kombajn.createRandomCharacter();

        rnd_char = (GameObject)Instantiate(Resources.Load("prefab_random_character/random_character"), transform);
        random_character rnd_lábszárnövelő = rnd_char.GetComponent<random_character>();
        rnd_lábszárnövelő.animNum = 9;
        rnd_lábszárnövelő.csak_setal = false;
        rnd_lábszárnövelő.createRandomCharacter();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
