/*
 * Records a shot's path, draws it as a wagon-wheel line coloured by runs, and shows the drawn
 * lines through a wagon camera for 4 s. startWagonWheel samples the ball position every 0.5 s.
 * Tracking ends when the ball is hidden, when Spheres(Clone) is gone or when endWagonWheel is
 * called, and each end allows one DrawWagon call. ShowWheel only hides _parent and never removes
 * the lines DrawWagon puts under it, so every drawn shot builds up on the wheel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class wagonwheelStorage : MonoBehaviour
{
    private int inn_1_count;
    bool isTrackWagon=false;
    GameObject ball;
    public GameObject _parent;
    public Material mat_4;
    public Material mat_6;
    public Material mat_1;
    public Material mat_2;
    public Material mat_3;

    public GameObject wagonCam;
    public GameObject wagonCam_dub;
    public GameObject info;
    public GameObject Wagon_detail_Obj;
    public Text Wagon_Desc;
    public Text total_run;
    /// <summary>
    /// Set when tracking ends and cleared by the next DrawWagon, so a path is drawn at most once.
    /// </summary>
    bool isReadytoDraw;

    List<Vector3> ballPath=new List<Vector3>();

    private int current_Inns = 1;

    public void startWagonWheel(GameObject ballObj){
        _parent.SetActive(false);
        isTrackWagon=true;
        ball=ballObj;
        ballPath=new List<Vector3>();
        gameObject.SendMessage("startTrack");
    }
    /// <summary>
    /// Also adds the ball's current position as the last point. startWagonWheel must already have
    /// set ball.
    /// </summary>
    public void endWagonWheel(){
        inn_1_count++;
        isTrackWagon=false;

        isReadytoDraw=true;
        ballPath.Add(ball.transform.position);
    }

    public void DrawWagon(int runs){
        if(!isReadytoDraw)
        return;

        isReadytoDraw=false;

         // A shot with no runs draws nothing but still uses up the ready flag.
         if(runs>0){
            if(ballPath.Count<=0){
                return;
            }
             

            // Every line starts from the fixed point (10, 0, 0) instead of from the first sample.
            ballPath[0] = new Vector3(10.0f, 0.0f, 0.0f);

                // One line per pair of neighbouring points; for example, four points give three
                // segments.
                for (int i = 1; i < ballPath.Count; i++) {

                    GameObject lineObj = new GameObject();

                    lineObj.transform.position = new Vector3(0, 0, 0);
                    lineObj.name = "DebugLineRender";

                    lineObj.AddComponent<LineRenderer>();

                    LineRenderer lineObjRend = lineObj.GetComponent<LineRenderer>();

                    lineObjRend.SetWidth(0.25f, 0.25f);
                    // Runs of 6, 4, 3 and 2 each have their own material. Any other positive
                    // value, such as 1 or 5, uses mat_1.
                    if (runs == 6) {

                        lineObjRend.material = mat_6;

                    } else if (runs == 4) {

                        lineObjRend.material = mat_4;

                    } else if (runs == 3) {

                        lineObjRend.material = mat_3;

                    } else if (runs == 2) {

                        lineObjRend.material = mat_2;

                    } else {

                         lineObjRend.material = mat_1;

                    }

                    lineObjRend.SetPosition(0, ballPath[i-1]);
                    lineObjRend.SetPosition(1, ballPath[i]);
                    lineObj.transform.parent=_parent.transform;

                }

         }
    }
    IEnumerator startTrack(){
        
        while(isTrackWagon){
            // The ball's existence is checked by name, but the position comes from the stored
            // ball. Once its renderer is off, endWagonWheel ends the loop after this wait.
            if(GameObject.Find("Spheres(Clone)")){ 
                 ballPath.Add(ball.transform.position);
                 if(!ball.GetComponent<Renderer>().enabled){
                     endWagonWheel();
                 }
            }
            else{
                // With no ball object, tracking ends without a final point but still counts and
                // allows drawing.
                inn_1_count++;
                isTrackWagon=false;
                isReadytoDraw=true;
            }
            yield return new WaitForSeconds(0.5f);
        }
    }
    public void showWagonFewSec(){
         gameObject.SendMessage("ShowWheel");
    }
    IEnumerator ShowWheel(){
         gameObject.SendMessage("hideAllFielders");

            GameObject.Find("striker").transform.position = new Vector3(1000, 1000, 1000);

            GameObject.Find("nonstriker").transform.position = new Vector3(1000, 1000, 1000);
         
         // In the sample match the caption is the team name plus total_run's text. Otherwise it is
         // the player's name with runs and balls faced, such as 34(20), all read under the current
         // profile id.
         if(PlayerPrefs.GetString(PlayerPrefs.GetString("Profile_id")+"currentresultsetprefab")=="samplematch"){

              Wagon_Desc.text=PlayerPrefs.GetString("myTeam")+"                                            "+total_run.text;

         }
         else{
              Wagon_Desc.text =PlayerPrefs.GetString(PlayerPrefs.GetString("Profile_id")+"player_Name")+"                               "+ PlayerPrefs.GetInt(PlayerPrefs.GetString("Profile_id")+"playercurrentrun")+"("+ PlayerPrefs.GetInt(PlayerPrefs.GetString("Profile_id")+"playercurrentballfaced") +")";
         }

                             _parent.SetActive(true);
                             wagonCam.SetActive(true);
                             wagonCam_dub.SetActive(true);
                             info.SetActive(false);
                             Wagon_detail_Obj.SetActive(true);
                             
                             // After 4 s the wheel and camera are hidden. wagonCam_dub stays on
                             // for one more short wait after reloadplayers_overEnd is sent.
                             yield return new WaitForSeconds(4);
                             _parent.SetActive(false);
                             wagonCam.SetActive(false);
                             info.SetActive(true);
                             Wagon_detail_Obj.SetActive(false);

                             if(GameObject.Find("overend(Clone)")){
        GameObject.Find("overend(Clone)").GetComponent<normalplay>().resetoverendanim();
        }
                             gameObject.SendMessage("reloadplayers_overEnd");
                             yield return new WaitForSeconds(0.03f);
                             wagonCam_dub.SetActive(false);
    }
    
}
