using UnityEngine;

public class MovementControl : MonoBehaviour
{

}
