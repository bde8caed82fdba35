/*
 * Places and reads a pitch marker for a cricket delivery. randomPos picks a shot label and an X/Z
 * box from the bowler type, draws a point inside it, mirrors Z for non-right batsmen, then reports
 * it to the batsman, a RunController on Stick and, through GetBatsmenType, the ball. In bowling
 * mode the sequence is Resetall, then SecondTap to show the marker and allow dragging within fixed
 * bounds, then DisableCollider, which stops dragging and has Generatebattingai choose the
 * striker's animation from where the marker sits. RandX, RandZ, batsmentype, bowler_type and
 * Bowlingmodechk are shared across these calls.
 */
using UnityEngine;

public class ChangePos : MonoBehaviour {
	
	/// <summary>
	/// Last drawn pitch point, sent to the batsman as ballpichpossition/batsmanmovePoint and to the
	/// ball as bounce and swing.
	/// </summary>
	private float RandZ;
	private float RandX;
	/// <summary>
	/// Bounds for the next draw; every randomPos case overwrites all four before the draw.
	/// </summary>
	private float maxZ = 0.6f;
	private float minZ = 0.1f;
	private float maxX = 6.5f;
	private float minX = 2.5f;
	private GameObject batsman;
	/// <summary>
	/// Previous switch choice, used to re-roll once so the same case is less likely twice in a row;
	/// a second repeat is still accepted.
	/// </summary>
	private int last_rand_val;
	public GameObject Stick;
	private Animator anim;
	private string batsmentype = string.Empty;
	public Vector3 currpos;
	public Vector3 GetStartingPos;
	Vector3 delposition = new Vector3(0, 0, 0);
	/// <summary>
	/// Set only in Resetall from PlayerPrefs "IsBowlingmode"; before that call every check against
	/// "yes" or "no" fails.
	/// </summary>
	string Bowlingmodechk;
	bool enabledrag;
	private string bowler_type = string.Empty;
	
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		GetStartingPos = transform.position;
	}
	
	void OnMouseDrag(){		
		if(enabledrag){
			// Projects the mouse at the marker's own screen depth so the world point lands on the
			// marker's plane, and only X and Z are then taken.
			float distance_to_screen = Camera.main.WorldToScreenPoint(gameObject.transform.position).z;
			delposition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, 
			                                                         Input.mousePosition.y, distance_to_screen));
			transform.position = new Vector3(delposition.x, transform.position.y, delposition.z);
			// Clamps the dragged marker to Z in [-1.6, 1.6] and X in [1, 9.12], keeping
			// delposition in step with the clamped values.
			if(transform.position.z > 1.6f){
				transform.position = new Vector3(delposition.x, transform.position.y, 1.6f);
				delposition.z = 1.6f;
			}
			if(transform.position.z < -1.6f){
				transform.position = new Vector3(delposition.x, transform.position.y, -1.6f);
				delposition.z = -1.6f;
			}
			if(transform.position.x > 9.12f){
				transform.position = new Vector3(9.12f, transform.position.y, delposition.z);
				delposition.x = 9.12f;
			}
			if(transform.position.x < 1f){
				transform.position = new Vector3(1f, transform.position.y, delposition.z);
				delposition.x = 1f;
			}
		}
	}
	/// <summary>
	/// Draws a fresh pitch point and notifies listeners; called once per delivery.
	/// </summary>
	public void randomPos(){
		if(Bowlingmodechk =="no"){
			GameObject.Find("Position").GetComponent<Renderer>().enabled = false;
		}else{
			GameObject.Find("Position").GetComponent<Renderer>().enabled = true;
		}
		string pitch_pos = string.Empty;
		if(bowler_type == "fast" || bowler_type == "medium"){
			// Unity's integer Random.Range excludes the upper bound, so this yields 1 to 11.
			int rand_val = Random.Range(1, 12);
			if(last_rand_val == rand_val){
				rand_val = Random.Range(1, 12);
			}
			last_rand_val = rand_val;
			switch(rand_val){
			case 0:
				pitch_pos = "cover";
				minX = 6;
				maxX = 9;
				minZ = 0.3f;
				maxZ = 0.63f;
				break;
			case 1:
				pitch_pos = "cover";
				minX = 3;
				maxX = 5;
				minZ = 0.36f;
				maxZ = 0.5f;
				break;
			case 2:
				pitch_pos = "cut";
				minX = 5.62f;
				maxX = 7.54f;
				minZ = 0.65f;
				maxZ = 0.74f;
				break;
			case 3:
				pitch_pos = "ondrive";
				minX = 6.68f;
				maxX = 7.54f;
				minZ = 0.01242256f;
				maxZ = 0.01242256f;
				break;
			case 4:
				pitch_pos = "flick";
				// Flick picks one of seven fixed points; min equals max, so the later draw returns
				// that point exactly.
				float[] xValues = new float[]{7.993f, 6.29f, 5.23f, 9.06f, 9.1f, 5.9f, 7.91f};
				float[] zValues = new float[]{0.03f, 0.08f, 0.08f, 0f, 0.06f, 0.17f, -0.02f};
				int rval = Random.Range(0, xValues.Length);
				minX = xValues[rval];
				maxX = xValues[rval];
				minZ = zValues[rval];
				maxZ = zValues[rval];
				
				break;
			case 5:
				pitch_pos = "flick";
				minX = 4;
				maxX = 4.9f;
				minZ = -1f;
				maxZ = 1f;
				break;
			case 6:
				pitch_pos = "pull";
				minX = 1.795119f;
				maxX = 2.894636f;
				minZ = 0.095f;
				maxZ = 0.15f;
				break;
			case 7:
				pitch_pos = "hook";
				xValues = new float[]{2.09f, 2.96f, 0.92f, 2.2f, 1.9f, 1.8f};
				zValues = new float[]{0.32f, 0.31f, 0.16f, 0.16f, 0.16f, 0.16f};
				rval = Random.Range(0, xValues.Length);
				minX = xValues[rval];
				maxX = xValues[rval];
				minZ = zValues[rval];
				maxZ = zValues[rval];
				break;
				
			case 8:
				pitch_pos = "stright";
				minX = 6.795119f;
				maxX = 8.894636f;
			 	minZ = -0.01f;
			 	maxZ = 0.01f;
				break;
				
			case 9:
				pitch_pos = "square";
				minX = 7.795119f;
				maxX = 8.1f;
				minZ = 0.72f;
				maxZ = 0.68f;
				break;
				
			case 10:
				pitch_pos = "square";
				minX = 6.065883f;
				maxX = 6.673432f;
				minZ = 0.5826379f;
				maxZ = 0.5826379f;
				break;
				
			case 11:
				pitch_pos = "square";
				minX = 3.2f;
				maxX = 3.1f;
				minZ = 0.5826379f;
				maxZ = 0.5826379f;
				break;
				
			case 12:
				pitch_pos = "stright";
				minX = 3.2f;
				maxX = 5.1f;
				minZ = 0.0f;
				maxZ = 0.3f;
				break;
			default:
				pitch_pos = "cover";
				minX = 6;
				maxX = 9;
				minZ = 0.3f;
				maxZ = 0.63f;
				break;
			}
		}else{
			// Spin and other non-pace types draw from 1 to 8, giving a different table of boxes.
			int rand_val = Random.Range(1, 9);
			if(rand_val == 9)
				rand_val = Random.Range(1, 9);
			if(last_rand_val == rand_val){
				rand_val = Random.Range(1, 9);
			}
			last_rand_val = rand_val;
			switch(rand_val){
			case 0:
				pitch_pos = "cover";
				minX = 6;
				maxX = 9;
				minZ = 0.3f;
				maxZ = 0.63f;
				break;
			case 1:
				pitch_pos = "cover";
				minX = 3;
				maxX = 5;
				minZ = 0.36f;
				maxZ = 0.5f;
				break;
			case 2:
				pitch_pos = "cut";
				minX = 5.907091f;
				maxX = 8.405609f;
				minZ = 0.3593063f;
				maxZ = 0.3693063f;
				break;
			case 3:
				pitch_pos = "ondrive";
				minX = 6.68f;
				maxX = 7.54f;
				minZ = 0.01242256f;
				maxZ = 0.01242256f;
				break;
			case 4:
				pitch_pos = "hook";
				minX = 5.256996f;
				maxX = 8.061387f;
				minZ = -0.05f;
				maxZ = -0.05f;
				break;
			case 5:
				pitch_pos = "pull";
				minX = 4.852321f;
				maxX = 4.321911f;
				minZ = 0.3186046f;
				maxZ = 0.3186046f;
				break;
			case 6:
				pitch_pos = "hook";
				minX = 4.852321f;
				maxX = 4.321911f;
				minZ = 0.3186046f;
				maxZ = 0.3186046f;
				break;
			case 7:
				pitch_pos = "square";
				minX = 7.865883f;
				maxX = 8.173432f;
				minZ = 0.7826379f;
				maxZ = 0.7526379f;
				break;
			case 8:
				pitch_pos = "square";
				minX = 3.2f;
				maxX = 3.1f;
				minZ = 0.5826379f;
				maxZ = 0.5826379f;
				break;
			case 9:
				pitch_pos = "square";
				minX = 6.065883f;
				maxX = 6.673432f;
				minZ = 0.87f;
				maxZ = -0.87f;
				break;
			default:
				pitch_pos = "cover";
				minX = 6.439286f;
				maxX = 9.600291f;
				minZ = -0.12f;
				maxZ = 0.12f;
				break;
			}
		}
		// The float Random.Range is used with the bounds passed high then low; the result still
		// lies between them.
		RandX=Random.Range(maxX, minX);
		RandZ=Random.Range(maxZ, minZ);
		// Values stored under PlayerPrefs "unlockShort" that match a case pin the point to a fixed
		// spot; any other value re-draws inside the same box.
		string chosenShot = PlayerPrefs.GetString("unlockShort");
		if(chosenShot != null){
			switch(chosenShot){
			case "hcptr":
				RandX = 7.55f;
				RandZ = 0.22f;
				break;
			case "padleswpair":
				RandX = 6.06f;
				RandZ = -0.3f;
				break;
			case "padleswpgrnd":
				RandX = 7.215f;
				RandZ = -0.63f;
				break;
			case "dllscop":
				RandX = 5.741f;
				RandZ = 0.1f;
				break;
			case "Uppercut":
				RandX = -1.4f;
				RandZ = 0.42f;
				break;
			case "switchit":
				RandX = 6.11f;
				RandZ = -0.54f;
				break;
			case "rvswp":
				RandX = 6.6f;
				RandZ = 0.3f;
				break;
			default:
				RandX= Random.Range(maxX, minX);
				RandZ= Random.Range(maxZ, minZ);
				break;
			}
		}
		// Z is mirrored for every batsman type other than "right" (case-insensitive), e.g. a drawn
		// 0.4 becomes -0.4.
		if(batsmentype.ToLower() != "right"){
			RandZ = RandZ*(-1);
		}
		if(Bowlingmodechk =="no"){
			transform.localPosition = new Vector3(RandX, transform.position.y, RandZ);
		}
		// Batsman messages are sent only when a batsman is set and carries both Batinganimation
		// and MovementControl.
		if((batsman!=null) && batsman.GetComponent<Batinganimation>() && batsman.GetComponent<MovementControl>())
		{
			batsman.SendMessage("ballpichpossition",RandX);
			batsman.SendMessage("batsmanmovePoint",RandZ);
		}
		// The shot label and lower-cased batsman type go to Stick's RunController, which needs
		// Stick assigned.
		Stick.GetComponent<RunController>().getBowlDirection(pitch_pos, batsmentype.ToLower());
	}
		
		/// <summary>
		/// Despite setting cover-drive bounds, the values reported are the marker's current X and
		/// Z, which are then sent to the batsman.
		/// </summary>
		public void movetoCoverDrive(){
			minX = 5.83f;
			maxX = 7.18f;
			minZ = 0.432f;
			maxZ = 0.444f;
		RandX=Random.Range(maxX, minX);
		RandZ=Random.Range(maxZ, minZ);
			if(batsmentype.ToLower() != "right"){
				RandZ = RandZ*(-1);
			}
		RandX= transform.position.x;
		RandZ= transform.position.z;
		if(Bowlingmodechk =="no"){
			transform.localPosition = new Vector3(RandX, transform.position.y, RandZ);
		}
		if(batsman!=null)
		{
			batsman.SendMessage("ballpichpossition",RandX);
			batsman.SendMessage("batsmanmovePoint",RandZ);
		}
		}

	/// <summary>
	/// Same flow as movetoCoverDrive: the batsman receives the marker's current position.
	/// </summary>
	public void movetoPull(){
		minX = 4.852321f;
		maxX = 4.321911f;
		minZ = 0.3186046f;
		maxZ = 0.3186046f;
		RandX=Random.Range(maxX, minX);
		RandZ=Random.Range(maxZ, minZ);
		if(batsmentype.ToLower() != "right"){
			RandZ = RandZ*(-1);
		}
		RandX= transform.position.x;
		RandZ= transform.position.z;
		if(Bowlingmodechk =="no"){
			transform.localPosition = new Vector3(RandX, transform.position.y, RandZ);
		}
		if(batsman!=null)
		{
			batsman.SendMessage("ballpichpossition",RandX);
			batsman.SendMessage("batsmanmovePoint",RandZ);
		}
	}
	/// <summary>
	/// Stores the batsman for later randomPos calls and immediately sends the last RandX.
	/// </summary>
	public void setbatsmantopichpos(GameObject obj)
	{
		batsman = obj;
		batsman.SendMessage("ballpichpossition",RandX);
	}
	void SetBatsmenType(string value)
	{
		batsmentype = value;
	}
	/// <summary>
	/// Replies to a ball's request with batsman type, RandX as bounce and RandZ as swing, so
	/// randomPos should run first.
	/// </summary>
	void GetBatsmenType(GameObject ball)
	{
		ball.SendMessage("Batsmentype", batsmentype);
		ball.SendMessage("SetBounce", RandX);
		ball.SendMessage("SetSwing", RandZ);
	}
	void RendEnable()
	{
		if(Bowlingmodechk =="no"){
			GetComponent<Renderer>().enabled =true;
		}
	}
	void RendDisable()
	{
		if(Bowlingmodechk =="no"){
		
		GetComponent<Renderer>().enabled =false;
		}
	}
	/// <summary>
	/// Bowling mode resets the marker to its start and enables collider and animator; non-bowling
	/// mode disables both. The renderer is hidden either way until SecondTap or RendEnable.
	/// </summary>
	public void Resetall(){
		
		Bowlingmodechk = PlayerPrefs.GetString("IsBowlingmode");
		if(Bowlingmodechk =="yes"){
			transform.position = GetStartingPos;
		}
		if(Bowlingmodechk =="yes"){
			GetComponent<BoxCollider>().enabled =true;
			GetComponent<Animator>().enabled = true;
			GetComponent<Renderer>().enabled =false;
		}
		if(Bowlingmodechk =="no"){
			GetComponent<BoxCollider>().enabled =false;
			GetComponent<Animator>().enabled = false;
			GetComponent<Renderer>().enabled =false;
		}
		
	}
	/// <summary>
	/// Ends the bowling-mode drag: freezes the marker, then chooses the striker's response from its
	/// final position.
	/// </summary>
	public void DisableCollider(){
		GetComponent<BoxCollider>().enabled =false;
		GetComponent<Animator>().enabled = false;
		Generatebattingai();
		enabledrag = false;

	}
	public void setBowlertype(string val){
		bowler_type = val;
	}
	/// <summary>
	/// Matches the marker position against regions in order; the first match wins, so overlapping
	/// boxes go to the earlier one. Z is mirrored for non-right batsmen to test against
	/// right-handed regions.
	/// </summary>
	public void Generatebattingai(){
		string randomanim = string.Empty;
		bool outsideRegions = false;
		double posX= transform.position.x;
		double posZ = transform.position.z;
		if(batsmentype.ToLower() != "right"){
			posZ = posZ*(-1);
		}
		// Example: X 7.5, Z 0 falls here; since X exceeds 7 a pace bowler gives "Filck_n_f" and
		// any other type "Sweep_n_f".
		if(posX>=6 && posX<=10 && posZ<=0.058f && posZ>=-0.541f){
			if(posX>7){
				randomanim="Filck_n_f";
				if(bowler_type !="fast" && bowler_type != "medium"){
					randomanim="Sweep_n_f";
				}
			}else{
				randomanim="Filck_n_b";
			}
		}else if(posX>=3.643f && posX <= 8.831f && posZ >= -0.99f && posZ<=-0.41f){
			randomanim="Pull_n_b";
		}else if(posX>=3.512f && posX <= 7.04f && posZ >= -0.46f && posZ<=0.145f){
			randomanim="Pull_n_b";
		}else if(posX>=1 && posX<=3.76f && posZ>=-0.931f && posZ<=0.693f){
			randomanim="Hook_n_b";
			if(bowler_type !="fast" && bowler_type != "medium"){
				randomanim = "Pull_n_b";
			}
		}else if(posX>= 3.75 && posX <= 7.651f && posZ >=-0.0931f && posZ <= 0.452f){
			randomanim = "Ondrive_n_b";
		}else if(posX<=9.602f && posX>=7.525f && posZ>=-0.0931f && posZ<=0.491f){
			randomanim = "striaghtdrive_n_f";
			if(posX<8.5){
				randomanim="striaghtdrive_n_b";
			}
		}else if(posX <= 10.2f && posX >= 8.52f && posZ >= 0.321f && posZ <= 1.153f){
			randomanim = "forntfotsqd_n";
		}else if(posX >= 4.01f && posX <=8.574f && posZ >= 0.28f && posZ <= 1.153f){
			randomanim = "coverdrive_n_f";
			if(posX<4.5){
				randomanim = "coverdrive_n_b";
			}
		}else if(posX >= 1 && posX <= 4.01f && posZ >= 0.28f && posZ <=1.153f){
			randomanim = "forntfotsqd_n";
				// Random.Range(0,10) returns 0 to 9, so values 6 to 9 switch to a hook, 4 times in
				// 10.
				if(Random.Range(0,10)>5){
					randomanim = "Hook_n_b";
				}
		}else{
			// No batting animation is played here; a leave animation is sent only when the
			// mirrored Z lies beyond ±0.99.
			outsideRegions=true;
			if(posZ>0.99f){
				GameObject.Find("striker").SendMessage("AnimType","frontfotwloff");
			}
			if(posZ < -0.99f){
				GameObject.Find("striker").SendMessage("AnimType","frontfotwlleg");
			}
		}
		if(!outsideRegions){
			// Values 9 to 19 of 0 to 19 turn the "_n" variant into "_a", an 11-in-20 chance; e.g.
			// "Sweep_n_f" becomes "Sweep_a_f", then "SlogSweep_a_f" below.
			if(Random.Range(0, 20)>8){
				randomanim = randomanim.Replace("_n", "_a");
			}
			if(randomanim == "Ondrive_a_b"){
				randomanim = "Slogmidwicket_a_f";
			}
			if(randomanim == "Sweep_a_f"){
				randomanim = "SlogSweep_a_f";
			}
			GameObject.Find("striker").SendMessage("PlayBattingAnim", randomanim);
		}
	}
	/// <summary>
	/// Only in bowling mode does a second tap reveal the marker and allow OnMouseDrag to move it.
	/// </summary>
	public void SecondTap(){
		if(Bowlingmodechk =="yes"){
			GetComponent<Renderer>().enabled =true;
			enabledrag = true;
		}
	}
}
