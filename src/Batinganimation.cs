using UnityEngine;

public class Batinganimation : MonoBehaviour
{

}
