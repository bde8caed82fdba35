using UnityEngine;

public class fiftyandhundredscroll : MonoBehaviour
{
	public GameObject skip_Btn;
}
