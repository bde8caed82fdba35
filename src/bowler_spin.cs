/*
 * Releases a spin delivery without moving the bowler. Start_Bowl sets the bowlstart flag, and when
 * the spinstart state is 98% done, Update adds practiceball with throw speed 700 to the ball and
 * places it 0.3 units above the hidden Fielder_ball. It then tells controller to enable the
 * joystick.
 */
using UnityEngine;

public class bowler_spin : MonoBehaviour {
    Animator anim;
    GameObject fielderball;
    float speed;
    /// <summary>
    /// Nothing here clears this flag, so each component releases the ball once. ResetSceene adds a
    /// new bowler_spin for each spin delivery.
    /// </summary>
    bool onetimethrow=false;
    public GameObject ball;

    void Start()
    {
        ball=GameObject.Find("Spheres(Clone)");
        anim= GetComponent<Animator>();
        Transform[] children = gameObject.GetComponentsInChildren<Transform>();
        for(int i=0;i<children.Length;i++){
            if(children[i].gameObject.name=="Fielder_ball"){
                children[i].gameObject.GetComponent<Renderer>().enabled=false;
                fielderball = children[i].gameObject;
            }
        }
    }
    public void Start_Bowl(){
        gameObject.GetComponent<Animator>().SetBool("bowlstart",true);
    }
    void Update () {
        if(anim.GetCurrentAnimatorStateInfo(0).IsName("spinstart") && !onetimethrow){
            if(anim.GetCurrentAnimatorStateInfo(0).normalizedTime>0.98f){
                onetimethrow=true;
                 ball.AddComponent<practiceball>();
                 ball.GetComponent<practiceball>().throwballspeed=700;
                ball.transform.position=fielderball.transform.position+new Vector3(0,0.3f,0);
                GameObject.Find("controller").SendMessage("Enable_Joystick");
            }
        }
    }
}
