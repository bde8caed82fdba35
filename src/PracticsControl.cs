/*
 * Runs a practice batting session one delivery at a time. ResetSceene sets up the batsman, bowler,
 * keeper, ball, camera and UI for the next ball. StartBowl starts the fast or spin bowler, whose
 * script sends Enable_Joystick to the object named controller when it releases the ball; that call
 * counts the ball and turns on the joystick. resetAll removes the per-delivery components and runs
 * ResetSceene again, and isBowl_type_fast switches the bowling type through it. After 12 balls the
 * final panel replaces the gameplay panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PracticsControl : MonoBehaviour
{
    public GameObject batsman;
    public GameObject bowler;
    public GameObject wicketkeeper;
    public GameObject cameramover;
    public GameObject ball;
    public GameObject joystick;

    public RuntimeAnimatorController bat_anim,bat_anim_left, bowl_anim,bowl_anim_spin,keep_anim;
    Vector3 camera_pos,ball_pos;
    public Vector3[] randompos;
    public GameObject ball_pointer_pos;
    public GameObject start_btn;


    /// <summary>
    /// Balls released so far. Only Enable_Joystick raises it, and ResetSceene reads it for the over
    /// display, the type buttons and the end of the session.
    /// </summary>
    private int ballCount;
    public Text overCount;
    public GameObject fast_Obj;
    public GameObject spin_Obj;
    public GameObject gameplay_pannel,finalpannel;
    /// <summary>
    /// Selects the bowler script with the moving run-up when true and bowler_spin when false. Set
    /// through isBowl_type_fast.
    /// </summary>
    bool isFast=true;
    void Start () {
        // The starting camera and ball positions are captured once here, and every ResetSceene
        // puts them back.
        camera_pos = cameramover.transform.position;
        ball_pos=ball.transform.position;
        ResetSceene();
    }
    public void ResetSceene(){
        fast_Obj.SetActive(false);
            spin_Obj.SetActive(false);
            // The bowling-type buttons appear only at the start of an over, when ballCount is 0,
            // 6, 12 and so on.
            if(ballCount%6==0){
                fast_Obj.SetActive(true);
                spin_Obj.SetActive(true);
            }
            // Integer division gives overs.balls; for example, ballCount 8 shows 1.2.
            overCount.text=ballCount/6+"."+ballCount%6;
        // Batting anim
        batsman.GetComponent<Animator>().runtimeAnimatorController =  bowl_anim;
        // The style is read from a key prefixed with the current profile id. Any value other than
        // right, including an empty one, takes the left-handed branch.
        if(PlayerPrefs.GetString(PlayerPrefs.GetString("Profile_id")+"player_batting_style").ToLower()=="right"){
            batsman.GetComponent<Animator>().runtimeAnimatorController = bat_anim;
                batsman.transform.position=new Vector3(16.16f,0,0);
            batsman.transform.LookAt(new Vector3(0,0,0));
        }
        else{
            batsman.GetComponent<Animator>().runtimeAnimatorController = bat_anim_left;
                batsman.transform.position=new Vector3(16.16f,0,0);
             batsman.transform.LookAt(new Vector3(0,0,0));
        }
        // A new practiceBatting is added on every reset. resetAll destroys the previous one first.
        batsman.AddComponent<practiceBatting>();
        // Bowling anim
         bowler.GetComponent<Animator>().runtimeAnimatorController = bat_anim;
         // A trigger collider lets the run-up markers raise OnTriggerEnter in the bowler script
         // instead of blocking the bowler.
         bowler.GetComponent<Rigidbody>().GetComponent<BoxCollider>().isTrigger=true;
         if(bowler.GetComponent<bowler>()){
             Destroy(bowler.GetComponent<bowler>());
         }
        if(isFast){
                bowler.GetComponent<Animator>().runtimeAnimatorController = bowl_anim;
                bowler.AddComponent<bowler>();
                // Clears the bowler's release flag so it can release the ball on this delivery.
                bowler.SendMessage("Reset");
                if(PlayerPrefs.GetString(PlayerPrefs.GetString("Profile_id")+"player_batting_style").ToLower()=="right"){
                    // The fast run-up starts 16 units further back than the spin one (x -28.86
                    // against -12.86). z is 1 for a right-hander and -1 otherwise.
                    bowler.transform.position = new Vector3(-28.86f, 0,1);
                }
                else{

                    bowler.transform.position = new Vector3(-28.86f, 0,-1);
                }
                 batsman.transform.LookAt(new Vector3(0,0,0));
        }
        else{
               
                bowler.GetComponent<Animator>().runtimeAnimatorController = bowl_anim_spin;
                bowler.AddComponent<bowler_spin>();
                if(PlayerPrefs.GetString(PlayerPrefs.GetString("Profile_id")+"player_batting_style").ToLower()=="right"){
                    bowler.transform.position = new Vector3(-12.86f, 0,1);
                }
                else{

                    bowler.transform.position = new Vector3(-12.86f, 0,-1);
                }
                 batsman.transform.LookAt(new Vector3(0,0,0));
        }
        wicketkeeper.GetComponent<Animator>().runtimeAnimatorController = bat_anim;
        wicketkeeper.GetComponent<Animator>().runtimeAnimatorController = keep_anim;
        wicketkeeper.transform.position = new Vector3(19.5f, 0, 1);
        wicketkeeper.transform.LookAt(new Vector3(0,0,0));
        // The keeper starts hidden, and practiceKeeper can still be added to the inactive object.
        wicketkeeper.SetActive(false);
        wicketkeeper.AddComponent<practiceKeeper>();
         cameramover.transform.position = camera_pos;
         // The ball goes back to its start visible and still: kinematic, with no gravity and no
         // velocity.
         ball.GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
        ball.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
        ball.GetComponent<Rigidbody>().isKinematic = true;
        ball.GetComponent<Rigidbody>().useGravity = false;
        ball.GetComponent<Renderer>().enabled=true;
        ball.transform.position=ball_pos;
        //Join Stick
        start_btn.SetActive(true);
        joystick.GetComponent<practiceJoystick>().Enable();
        joystick.GetComponent<practiceJoystick>().batsmantype=PlayerPrefs.GetString(PlayerPrefs.GetString("Profile_id")+"player_batting_style").ToLower();
        joystick.SetActive(false);
        // Integer Random.Range excludes its upper bound, so the index runs from 0 to
        // randompos.Length-2.
        ball_pointer_pos.transform.position = randompos[Random.Range(0,randompos.Length-1)];
        Vector3 ball_pos_ = ball_pointer_pos.transform.position;
         // Only an exact left style mirrors the pointer across z; for example, z 0.4 becomes -0.4.
         if(PlayerPrefs.GetString(PlayerPrefs.GetString("Profile_id")+"player_batting_style").ToLower()=="left"){
            ball_pointer_pos.transform.position = new Vector3(ball_pos_.x,ball_pos_.y,ball_pos_.z*-1);
        }


        // Twelve balls, that is two overs, end the session.
        if(ballCount>=12){
            gameplay_pannel.SetActive(false);
            finalpannel.SetActive(true);
        }
        else{
            gameplay_pannel.SetActive(true);
            finalpannel.SetActive(false);
        }
    }
    /// <summary>
    /// A fast delivery starts when speedval gives the bowler its run speed, and a spin delivery
    /// starts through its animator flag. The batsman and keeper get ready at the same moment.
    /// </summary>
    public void StartBowl(){
        if(isFast){
            bowler.SendMessage("speedval");    
        }
        else{
            bowler.SendMessage("Start_Bowl");
        }
        batsman.GetComponent<practiceBatting>().ReadyToBat();
        wicketkeeper.GetComponent<practiceKeeper>().readyKeeper();

    }
    /// <summary>
    /// Counts the ball at release, not when the delivery ends, so the over display at the next
    /// reset already includes it.
    /// </summary>
    public void Enable_Joystick(){
        ballCount++;
        joystick.SetActive(true);
        wicketkeeper.GetComponent<practiceKeeper>().keeperidle();
    }
    public void changeBatsmanAnim(string anim){
        batsman.GetComponent<practiceBatting>().PlayAnim(anim);
    } 

    /// <summary>
    /// resetbat runs before its component is destroyed. Every per-delivery component is marked for
    /// destruction before ResetSceene adds the new ones.
    /// </summary>
    public void resetAll(){
        batsman.GetComponent<practiceBatting>().resetbat();
        Destroy(batsman.GetComponent<practiceBatting>());
        Destroy(bowler.GetComponent<bowler>());
        Destroy(bowler.GetComponent<bowler_spin>());
        Destroy(wicketkeeper.GetComponent<practiceKeeper>());
        Destroy(ball.GetComponent<practiceball>());
        ResetSceene();
    }

    public void Exit(){
        SceneManager.LoadScene("MyCareer");
    }
    /// <summary>
    /// Stores the chosen type and rebuilds the scene with it at once.
    /// </summary>
    public void isBowl_type_fast(bool val){
        isFast=val;
        resetAll();
    }
    
}
