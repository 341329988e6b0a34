/*
 * Runs the rep counter for a training set on a shared edzes object. In clears the per-set
 * milestone flags, zeroes the shown counts and plays the entry animation. Each Rep call then adds
 * one rep, shakes the camera, plays sounds and spawns particle effects as reps pass fractions of
 * maxRep and its last two reps, then calls endEdzes(true) at maxRep. The flags are fields, so In
 * must run before each set, or milestones already reached stay spent.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;
using System.Collections.Generic;
using UnityEngine.UI;


public class bars : MonoBehaviour {

    public edzes EdzesObject;



    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        
    }

    bool good = false;
    bool nice = false;
    bool halfWay = false;

    bool more2 = false;
    bool more1 = false;

    public void In()
    {

        good = false;
        nice = false;
        halfWay = false;

        more2 = false;
        more1 = false;

        // Only the displayed texts go back to 0 here, and In leaves EdzesObject.reps unchanged.
        EdzesObject.txt_reps.text = (0).ToString();
        EdzesObject.txt_reps_nagy.text = (0).ToString();
        EdzesObject.txt_reps_nagy.gameObject.SetActive(false);

        Debug.Log("takaroActive");
        EdzesObject.go_TAKARO.SetActive(true);
        EdzesObject.go_REPS.SetActive(true);
        EdzesObject.go_COUNTER.SetActive(true);


        EdzesObject.anim_takaro.Play("anim_takaro_be", 0, 0);
        EdzesObject.anim_takaro.speed = 1;
    }

    public void Out()
    {
      
    }
      /// <summary>
      /// Plays a sound after waitTime seconds. Unity stops coroutines when this object is
      /// deactivated, so a sound still waiting can be lost.
      /// </summary>
      IEnumerator WaitForIt(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        EdzesObject.PlayerObject.GameLogic.SFX.EdzesFelugroNagy();
    }

    IEnumerator WaitForItNyog(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        EdzesObject.PlayerObject.GameLogic.SFX.EdzesNyoges();
    }

    public void Rep()
    {
        StartCoroutine(WaitForItNyog(Random.Range(0.2f,1f)));

        EdzesObject.Camera_Shake.enabled = true;
        EdzesObject.Camera_Shaking(0.15f, 0.7f);

        EdzesObject.PlayerObject.GameLogic.SFX.EdzesBoom1();

        EdzesObject.reps += 1;
        EdzesObject.txt_reps_nagy.text = EdzesObject.reps.ToString();
        EdzesObject.txt_reps_nagy.gameObject.SetActive(true);

        EdzesObject.anim_reps.speed = 1;
        EdzesObject.anim_reps.Play("anim_reps", 0, 0);

        // The else-if chain lets at most one of these three effects fire per rep. With maxRep 12
        // they fire at reps 4, 6 and 8. With maxRep 3, rep 2 passes both the half and the
        // two-thirds marks, so the two-thirds effect waits until rep 3.
        if (EdzesObject.reps >= (EdzesObject.maxRep / 3f) && !nice)
        {


            nice = true;
            StartCoroutine(WaitForIt(1));
            // Parenting to the shaking camera makes the particles move with it, and foo holds only
            // the latest instance.
            EdzesObject.foo = Instantiate(Resources.Load("particles/particle_NICE"), EdzesObject.Camera_Shake.gameObject.transform) as GameObject;
  


        }
        else if (EdzesObject.reps >= (EdzesObject.maxRep / 2f) && !halfWay)
        {
            halfWay = true;


            StartCoroutine(WaitForIt(1));
            EdzesObject.foo = Instantiate(Resources.Load("particles/particle_GOOD"), EdzesObject.Camera_Shake.gameObject.transform) as GameObject;
   
        }
        else
            if (EdzesObject.reps >= (EdzesObject.maxRep / 1.5f) && !good)
        {
            good = true;

            StartCoroutine(WaitForIt(1));
            EdzesObject.foo = Instantiate(Resources.Load("particles/particle_WOOOW"), EdzesObject.Camera_Shake.gameObject.transform) as GameObject;
   
        }

        // These checks sit outside the chain, so they can fire on the same rep as a fraction
        // effect.
        if (EdzesObject.reps >= (EdzesObject.maxRep - 2) && !more2)
        {
            more2 = true;

            EdzesObject.PlayerObject.GameLogic.SFX.EdzesYouGood();
            EdzesObject.foo = Instantiate(Resources.Load("particles/particle_2MORE"), EdzesObject.Camera_Shake.gameObject.transform) as GameObject;
        }

        if (EdzesObject.reps >= (EdzesObject.maxRep - 1) && !more1)
        {
            more1 = true;

            StartCoroutine(WaitForIt(1));
            EdzesObject.foo = Instantiate(Resources.Load("particles/particle_1MORE"), EdzesObject.Camera_Shake.gameObject.transform) as GameObject;
        }

        // Exact equality means endEdzes runs only on the rep where reps equals maxRep.
        if (EdzesObject.reps == EdzesObject.maxRep)
        {

            Debug.Log("ENDEDZES_BARS");
            EdzesObject.endEdzes(true);
        }
    }
}
