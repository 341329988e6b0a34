/*
 * Reacts to collisions by the other object's name. Touching an object named EN registers this ball
 * once with gameLogic and refreshes the balls counter, while touching MEDENCE_COLLIDE only sets
 * labda_medencenel.
 */
using UnityEngine;
using System.Collections;

public class ball : MonoBehaviour {

    public int ballNum;
    public gameLogic GameLogic;

    public bool labda_medencenel = false;

    void Start()
    {


    }

    void Update()
    {
           


    }

    void OnCollisionEnter(Collision col)
    {
        Debug.Log("COLLIDE");
  
        if (col.gameObject.name == "EN")
        {
    
            Debug.Log("COLLIDE EN");
            labdaErint();
        }


        if (col.gameObject.name == "MEDENCE_COLLIDE")
        {
            
            Debug.Log("COLLIDE MEDENCE");
            labda_medencenel = true;
      
        }
    }

    IEnumerator coroutine;


    void labdaErint()
    {

        // Balls_Enabled keeps the same ballNum from being counted twice. The text is built after
        // ball_erint, so it shows ball_count as that call leaves it.
        if (!GameLogic.Balls_Enabled[ballNum])
        {


            GameLogic.ball_erint(ballNum);

            GameLogic.txt_Balls.text = "BALLS " + GameLogic.ball_count + " OF 5";
            GameLogic.txt_Balls.gameObject.GetComponent<Animator>().Play("anim_balls", 0, 0);
            GameLogic.txt_Balls.gameObject.SetActive(true);
        
      }

    }
}
