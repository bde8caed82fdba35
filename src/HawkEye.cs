/*
 * Records where the ball is during a delivery, then replays the recorded paths as line segments
 * with a marker ball under _parent, seen through dedicated cameras for a few seconds. startHawk
 * samples the ball position into ballPath every 0.05 s, and endHawk stops the sampling and stores
 * that list in store_inn1. showHawkFewSec replays every stored path through ShowHawk and drawHawk.
 * showSingleHawkFewSec replays only the latest path through ShowHawk_single and drawsingle. Every
 * drawn object is named HawkEye_child, and the display coroutines and removeHawkEye use that name
 * to find and destroy the replay afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HawkEye : MonoBehaviour
{
    private int ballCount;

    /// <summary>
    /// One list of sampled positions per recorded delivery, appended by endHawk. Its index j also
    /// picks the line colour in drawHawk.
    /// </summary>
    List<List<Vector3>> store_inn1 = new List<List<Vector3>>();
    /// <summary>
    /// Positions of the delivery being recorded. endHawk stores this very list object, and
    /// startHawk swaps in a fresh one, so samples taken later go to the new list and not to the
    /// stored one.
    /// </summary>
    List<Vector3> ballPath=new List<Vector3>();
    public Material mat_line;
    GameObject ball;
    /// <summary>
    /// True while startTrack should keep sampling. Its loop exits at the first check after this
    /// turns false.
    /// </summary>
    bool isTrackHawk=false;
    public GameObject _parent;
    /// <summary>
    /// Set by endHawk once it has stored ballPath, so a second endHawk for the same delivery adds
    /// no duplicate. startHawk clears it.
    /// </summary>
    bool isDraw=false;
    public GameObject hawkEyeCam;
    public GameObject hawkEyeCam1;
    public GameObject hawkEyeCam_dub;
    public GameObject hawkEyeCam1_dub;
    public GameObject info; 
    /// <summary>
    /// Tells switchCam which camera pair is active so it can switch to the other. The display
    /// coroutines set it to true when they enable hawkEyeCam.
    /// </summary>
    bool isCam1=false;
    public GameObject switch_btn;
    public GameObject ball_show;
    public Color[] hackColors;
    /// <summary>
    /// Guards ShowHawk_single, so a second request while one replay is on screen does nothing.
    /// </summary>
    bool isSingleShown = false;


/// <summary>
/// Drops the stored paths but destroys nothing already drawn. removeHawkEye does both.
/// </summary>
public void resetHawkEye(){
    store_inn1 = new List<List<Vector3>>();
}

    /// <summary>
    /// Hides the replay holder, resets the path and starts sampling. SendMessage reaches startTrack
    /// on this GameObject, and Unity runs it as a coroutine because it returns IEnumerator.
    /// </summary>
    public void startHawk(GameObject ballObj){
        _parent.SetActive(false);
        isTrackHawk=true;
        ball=ballObj;
        ballPath=new List<Vector3>();
        gameObject.SendMessage("startTrack");
        isDraw=false;
    }
    public void endHawk(){
        isTrackHawk=false;
        if(!isDraw){
       store_inn1.Add(ballPath);
       isDraw=true;
        }
    }
    /// <summary>
    /// Adds one position every 0.05 s, so a one-second delivery gives about 20 samples. While the
    /// ball object is missing or destroyed, samples are skipped but the loop keeps going.
    /// </summary>
    IEnumerator startTrack(){
        while(isTrackHawk){
            if(ball){
                 ballPath.Add(ball.transform.position);
            }
            yield return new WaitForSeconds(0.05f);
        }
    }
    /// <summary>
    /// Needs at least three samples: it reads ballPath[Count-2] and ballPath[2], and throws on shorter
    /// lists.
    /// </summary>
    IEnumerator drawsingle(){
        // If endHawk has stored this list, the changes below also alter the last entry of
        // store_inn1, which drawHawk replays.
        Vector3 prev_val=ballPath[ballPath.Count-2];
        Vector3 curr_val=ballPath[ballPath.Count-1];

        // Overwrites the first sample with ballPath[1] + (ballPath[2] - ballPath[1]), which equals
        // ballPath[2].
        ballPath[0] = ballPath[1] + (ballPath[2] - ballPath[1]);

                Vector3 newVal = new Vector3(0, 0, 0);

                // Extends the path by repeating the last step until x reaches 11.1. A last step
                // with no positive x part never gets there, so the path is then left as it is.
                while(curr_val.x < 11.1f && curr_val.x > prev_val.x) {

                    // Worked case: prev x 9.0 and curr x 10.0 add a point at 11.0, then one at
                    // 12.0, and there the loop ends. The other axes grow by the same step each
                    // time, so the ball keeps its last direction.
                    newVal = curr_val + (curr_val - prev_val);

                    prev_val = curr_val;

                    curr_val = newVal;

                    ballPath.Add(curr_val);

                }

                if (ballPath.Count >= 2) {

                    // One marker ball serves the whole replay. It moves to the end of each new
                    // segment, so it appears to travel along the path.
                    GameObject newHawkBall = Instantiate(ball_show);
                    newHawkBall.name = "HawkEye_child";
                    newHawkBall.transform.parent = _parent.transform;

                    // Draws one two-point line for each pair of neighbouring samples and pauses
                    // 0.02 s after each. For example, 30 samples give 29 segments and about 0.58 s
                    // of drawing.
                    for (int i = 1; i < ballPath.Count; i++) {

                         // The check and the move repeat on every segment, so the striker is sent
                         // far off screen whenever it exists during the drawing.
                         if(GameObject.Find("striker"))
            GameObject.Find("striker").transform.position = new Vector3(1000, 1000, 1000);


                        GameObject lineObj = new GameObject();

                        lineObj.transform.position = new Vector3(0, 0, 0);

                         // removeHawkEye and the display coroutines search for this name when they
                         // delete the replay.
                         lineObj.name = "HawkEye_child";

                        newHawkBall.transform.position = ballPath[i];

                        lineObj.AddComponent<LineRenderer>();

                        LineRenderer lineObjRend = lineObj.GetComponent<LineRenderer>();
                        lineObjRend.SetWidth(0.15f, 0.15f);
                        lineObjRend.material = mat_line;
                      
                        lineObjRend.SetPosition(0, ballPath[i-1]);

                        lineObjRend.SetPosition(1, ballPath[i]);

                        lineObj.transform.parent = _parent.transform;

                        prev_val = ballPath[i-1];

                        curr_val = ballPath[i];

                        // The check comes after the drawing, so the segment that crosses x 11.1 is
                        // still drawn before the loop stops.
                        if (curr_val.x > 11.1f) {

                            break;

                        }

                        yield return new WaitForSeconds(0.02f);

                    }

                }

    }
    /// <summary>
    /// Replays every stored path in turn, each with its own marker ball, extending each path the
    /// way drawsingle does. The paths are drawn one after another, not together. The reads of
    /// Count-2 and index 2 sit outside the try, so a stored path with fewer than three samples
    /// throws and ends the whole coroutine.
    /// </summary>
    IEnumerator drawHawk(){
        for(int j=0;j<store_inn1.Count;j++){
        Vector3 prev_val=store_inn1[j][store_inn1[j].Count-2];
        Vector3 curr_val=store_inn1[j][store_inn1[j].Count-1];

        store_inn1[j][0] = store_inn1[j][1] + (store_inn1[j][2] - store_inn1[j][1]);

                Vector3 newVal = new Vector3(0, 0, 0);

                while(curr_val.x < 11.1f && curr_val.x > prev_val.x) {

                    newVal = curr_val + (curr_val - prev_val);

                    prev_val = curr_val;

                    curr_val = newVal;

                    store_inn1[j].Add(curr_val);

                }

                if (store_inn1[j].Count >= 2) {

                    GameObject newHawkBall = Instantiate(ball_show);
                    newHawkBall.name = "HawkEye_child";
                    newHawkBall.transform.parent = _parent.transform;

                    if(GameObject.Find("striker"))
            GameObject.Find("striker").transform.position = new Vector3(1000, 1000, 1000);

                    for (int i = 1; i < store_inn1[j].Count; i++) {
                        // C# does not allow yield return inside a try block that has a catch
                        // clause, so the wait sits after the block. If drawing a segment throws,
                        // the exception is logged and the loop moves to the next segment without
                        // waiting.
                        try {
                        GameObject lineObj = new GameObject();

                        lineObj.transform.position = new Vector3(0, 0, 0);

                        newHawkBall.transform.position = store_inn1[j][i];
                        lineObj.name = "HawkEye_child";
                        lineObj.transform.parent=_parent.transform;

                        lineObj.AddComponent<LineRenderer>();

                        LineRenderer lineObjRend = lineObj.GetComponent<LineRenderer>();
                         lineObjRend.SetWidth(0.15f, 0.15f);
                         lineObjRend.material = mat_line;
                        // Only the first eight paths take a colour from hackColors, and later ones
                        // keep mat_line's colour. Reading material gives each line its own copy,
                        // so mat_line itself is not recoloured.
                        if(j<8)
                        lineObjRend.material.color = hackColors[j];

                        lineObjRend.SetPosition(0, store_inn1[j][i-1]);

                        lineObjRend.SetPosition(1, store_inn1[j][i]);

                        prev_val = store_inn1[j][i-1];

                        curr_val = store_inn1[j][i];

                        if (curr_val.x > 11.1f) {

                            break;

                        }
                        }
                        catch(System.Exception e){
                            Debug.Log(e);
                            continue;
                        }

                        yield return new WaitForSeconds(0.02f);

                    }

                }
        }

    }

    /// <summary>
    /// Passing true also returns inactive children, so lines under a hidden _parent are found too.
    /// Destroy takes effect at the end of the frame.
    /// </summary>
    public void removeHawkEye(){
        Transform[] children = _parent.GetComponentsInChildren<Transform>(true);
                             
        for(int i=0;i<children.Length;i++){
                             if(children[i].name=="HawkEye_child"){
                                 Destroy(children[i].gameObject);
                             }
        }
                             _parent.SetActive(false);
                             store_inn1 = new List<List<Vector3>>();

    }
    /// <summary>
    /// Clears the field for the full replay by sending hideAllFielders to this GameObject's
    /// components and moving both batsmen far away. It then starts ShowHawk as a coroutine.
    /// </summary>
    public void showHawkFewSec(){
         gameObject.SendMessage("hideAllFielders");

            GameObject.Find("striker").transform.position = new Vector3(1000, 1000, 1000);

            GameObject.Find("nonstriker").transform.position = new Vector3(1000, 1000, 1000);
        gameObject.SendMessage("ShowHawk");
    }
    public void showSingleHawkFewSec(){
         gameObject.SendMessage("hideAllFielders");
         GameObject.Find("striker").transform.position = new Vector3(1000, 1000, 1000);

            GameObject.Find("nonstriker").transform.position = new Vector3(1000, 1000, 1000);
        gameObject.SendMessage("ShowHawk_single");
    }
    /// <summary>
    /// drawHawk runs as its own coroutine, so the 5 s timer runs alongside the drawing rather than
    /// after it.
    /// </summary>
    IEnumerator ShowHawk(){
                             _parent.SetActive(true);
                             hawkEyeCam.SetActive(true);
                             hawkEyeCam1.SetActive(false);
                             hawkEyeCam_dub.SetActive(true);
                             hawkEyeCam1_dub.SetActive(false);
                             info.SetActive(false);
                             switch_btn.SetActive(true);
                             isCam1=true;
                             gameObject.SendMessage("drawHawk");
                             
                             yield return new WaitForSeconds(5);
                            _parent.SetActive(false);
                             hawkEyeCam.SetActive(false);
                             hawkEyeCam1.SetActive(false);
                             info.SetActive(true);
                             switch_btn.SetActive(false);
                             // The replay objects are destroyed, but store_inn1 is kept, so a
                             // later replay draws the same paths again.
                             Transform[] children = _parent.GetComponentsInChildren<Transform>(true);
                             
                             for(int i=0;i<children.Length;i++){
                                 if(children[i].name=="HawkEye_child"){
                                     Destroy(children[i].gameObject);
                                 }
                             }
                             // If an overend(Clone) object exists, its normalplay component resets
                             // the over-end animation before the players are reloaded.
                             if(GameObject.Find("overend(Clone)")){
        GameObject.Find("overend(Clone)").GetComponent<normalplay>().resetoverendanim();
        }
                             gameObject.SendMessage("reloadplayers_overEnd");
                             // The _dub cameras stay on for one more short wait after
                             // reloadplayers_overEnd has been sent, and only then turn off.
                             yield return new WaitForSeconds(0.03f);
                             hawkEyeCam_dub.SetActive(false);
                             hawkEyeCam1_dub.SetActive(false);
    }

    /// <summary>
    /// Differs from ShowHawk in four ways: it draws only the latest path, stays on screen 8 s and
    /// leaves the _dub cameras alone. It also ends by telling BatsmanCreation on this GameObject
    /// and hardreset_play to restart play, instead of reloading players.
    /// </summary>
    IEnumerator ShowHawk_single(){
        if (!isSingleShown) {
            isSingleShown = true;
                             _parent.SetActive(true);
                             hawkEyeCam.SetActive(true);
                             hawkEyeCam1.SetActive(false);
                             info.SetActive(false);
                             switch_btn.SetActive(true);
                             isCam1=true;

                             gameObject.SendMessage("drawsingle");
                             
                             yield return new WaitForSeconds(8);
                             _parent.SetActive(false);
                             hawkEyeCam.SetActive(false);
                             hawkEyeCam1.SetActive(false);
                             info.SetActive(true);
                             switch_btn.SetActive(false);
                             Transform[] children = _parent.GetComponentsInChildren<Transform>(true);
                             
                             for(int i=0;i<children.Length;i++){
                                 if(children[i].name=="HawkEye_child"){
                                     Destroy(children[i].gameObject);
                                 }
                             }
                             gameObject.GetComponent<BatsmanCreation>().singleHawkShow(false);
                                gameObject.SendMessage("hardreset_play");
                                isSingleShown = false;
        }
    }

    /// <summary>
    /// Toggles between the hawkEyeCam pair and the hawkEyeCam1 pair, keeping each main camera and
    /// its _dub partner in the same state.
    /// </summary>
    public void switchCam(){
        if(isCam1){
            isCam1=false;
            hawkEyeCam.SetActive(false);
                             hawkEyeCam1.SetActive(true);
                             hawkEyeCam_dub.SetActive(false);
                             hawkEyeCam1_dub.SetActive(true);
        }
        else{
             isCam1=true;
                             hawkEyeCam.SetActive(true);
                             hawkEyeCam1.SetActive(false);
                             hawkEyeCam_dub.SetActive(true);
                             hawkEyeCam1_dub.SetActive(false);
        }
    }
}
