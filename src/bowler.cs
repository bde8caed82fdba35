/*
 * Moves the fast bowler through the run-up and releases the ball. After speedval sets speed 3,
 * Update moves the bowler along its local right each frame, and the named trigger markers set
 * animator flags until bowlend stops it. When the jump state is 94% done, the ball gets
 * practiceball with throw speed 900 and is placed at the hidden Fielder_ball, and controller is
 * told to enable the joystick.
 */
using UnityEngine;

public class bowler : MonoBehaviour {
    Animator anim;
    GameObject fielderball;
    float speed;
    /// <summary>
    /// Limits the release to once per delivery. Reset clears it.
    /// </summary>
    bool onetimethrow=false;
    public GameObject ball;

    void Start()
    {
        ball=GameObject.Find("Spheres(Clone)");
        anim= GetComponent<Animator>();
        Transform[] children = gameObject.GetComponentsInChildren<Transform>();
        for(int i=0;i<children.Length;i++){
            // Hides the Fielder_ball child and keeps it as the release point. If several children
            // match, the last one found is used.
            if(children[i].gameObject.name=="Fielder_ball"){
                children[i].gameObject.GetComponent<Renderer>().enabled=false;
                fielderball = children[i].gameObject;
            }
        }
    }
    void Update () {
        transform.Translate(Vector3.right*Time.deltaTime*speed);
        if(anim.GetCurrentAnimatorStateInfo(0).IsName("jump")){
            if(anim.GetCurrentAnimatorStateInfo(0).normalizedTime>0.94f && !onetimethrow){

                 ball.AddComponent<practiceball>();
                 ball.GetComponent<practiceball>().throwballspeed=900;
             
                ball.transform.position=fielderball.transform.position;
                GameObject.Find("controller").SendMessage("Enable_Joystick");
                onetimethrow=true;
            }
        }  
          if(anim.GetCurrentAnimatorStateInfo(0).IsName("run2")){
            if(anim.GetCurrentAnimatorStateInfo(0).normalizedTime>0.95f){
                // Near the end of run2, the run speed rises to 7.
                speed=7;
            }
        }  
    }
    void speedval(){
        speed=3;
    }

    void OnTriggerEnter(Collider other){

        // Markers are ignored until speedval sets a speed, and again once bowlend sets it to 0.
        if(speed>1){

            if(other.gameObject.name=="run1"){
            anim.SetBool("ready",true);
            }
            if(other.gameObject.name=="jump"){
            anim.SetBool("jump",true);
        }
            if(other.gameObject.name=="bowl start"){
            anim.SetBool("bowlend",true);
        }
            if(other.gameObject.name=="bowlend"){
            speed=0;
        }
        }
        
    }
    void Reset(){
        onetimethrow=false;
    }
}
