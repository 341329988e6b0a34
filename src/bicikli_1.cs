/*
 * Counts full clockwise turns of the mouse around go_porgeto and keeps a speed value that fast
 * turning raises and every frame lowers. Update points the object at the cursor, advances the
 * quarter-turn flags, then updates percent. Every rep turns complete a set. The bicycle is hidden,
 * with Rewards.stars set to sets minus one, either when the last set finishes or when percent
 * falls to about zero.
 */
using UnityEngine;
public class bicikli_1 : MonoBehaviour
{
    int kor = 0;
    bool forgas1 = true;
    bool forgas2 = false;
    bool forgas3 = false;
    bool forgas4 = false;
    public GameObject go_player;
    public GameObject go_bicycle;
    public GameObject go_porgeto;
    public GameObject btn_bicycle;
    public edzes go_edzes;
    private Vector3 go_ora_mutato_rotation;
    private float AngleRad;
    private float AngleDeg;
    int elozorot;
    int rot;
    public int healthplus = -10;
    int moneyplus = 25;
    int set = 4;
    int rep = 3;
    int set_change = 1;
    float percent = 0.5f;
    float percentplus = 0.02f;
    float percentminus = 0.008f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        RotateObject();
        forgas();
        PercentPlus();
    }

    //forgástkövjük az egeret
    void RotateObject()
    {
        // Atan2 gives an angle from -180 to 180 degrees, and rot shifts it into 0 to 360 as an
        // int.
        AngleRad = Mathf.Atan2(Input.mousePosition.y - go_porgeto.transform.position.y, Input.mousePosition.x - go_porgeto.transform.position.x);
        AngleDeg = (180 / Mathf.PI) * AngleRad;
        go_porgeto.transform.rotation = Quaternion.Euler(0, 0, AngleDeg);
        rot = (int)(AngleDeg + 180);
    }

    
    void resetForgas()
    {
        forgas2 = false; forgas3 = false; forgas4 = false;
    }
    //minden egyes alkalommal loopkol körbe kör jár
    void forgas()
    {
        // A turn counts only after the angle passes the quadrants 90..180, 0..90, -90..0 and
        // -180..-90 in order and then returns to 90..180, which is a clockwise circle; forgas1 is
        // never cleared, so only the other three flags need re-earning.
        if (AngleDeg > 90 && AngleDeg < 180)
        {
            forgas1 = true;
            if (forgas1 && forgas2 && forgas3 && forgas4)
            {
                kor++;
                resetForgas();
            }
               
        }
        if (AngleDeg > 0 && AngleDeg < 90 && forgas1 == true){ forgas2 = true; } 
        if (AngleDeg > -90 && AngleDeg < 0 && forgas1 == true && forgas2 == true) { forgas3 = true; }
        if (AngleDeg > -180 && AngleDeg < -90 && forgas1 == true && forgas2 == true && forgas3 == true) { forgas4 = true; }
        // For example, with rep 3 and set 4, the third turn of set 4 calls hideBicikli(4), and any
        // earlier set just moves on to the next.
        if (kor == rep)
        {
            kor = 0;
            
            if (set_change == set)
            {
                hideBicikli(set_change);
                
            }
            else
            set_change++;
        }
    }

    //a bringák gyorsaságát méri növeli
    void PercentPlus()
    {
        // percent rises by 0.02, up to about 0.92, only when rot jumps more than 10 above the
        // previous reading; for example, 100 to 115 counts, while 100 to 105 only updates
        // elozorot.
        if (elozorot + 10 < rot)
        {
            elozorot = rot;
            if (percent < 0.9f) {
                percent += percentplus;
            }
        }
        else if (elozorot != rot)
        {
            elozorot = rot;
        }
        bar();
    }

    //amikor elkupja a smart felbukkan
    public void showBicikli()
    {
        go_bicycle.SetActive(true);
        resetForgas();
        kor = 0;
        percent = 0.5f;
    }
    
    void bar()
    {
        if (percent > 0)
        {
            // The decay grows with percent; at 0.5 each frame removes 0.008 × 0.7 = 0.0056.
            percent -= percentminus * (percent + 0.2f);
        }
        if (percent <= 0.00001f) {
            // In the last set, set_change is lowered before hiding, so stalling in set 4 of 4
            // gives stars 2, the same as stalling in set 3.
            if (set == set_change)
            {
                set_change--;
            }
            hideBicikli(set_change);
        }
    }
    public void showInstructions()
    {
        btn_bicycle.SetActive(false);
    }
    //besz.gép eltűnése
    public void hideBicikli(float sets)
    {
        go_bicycle.SetActive(false);
        // For example, sets 3 gives 2 stars; the float argument is truncated to an int.
        go_edzes.Rewards.stars = (int)(sets - 1);
        set_change = 1;
        kor = 0;
    }

}
