using UnityEngine;

public class ballcontroller : MonoBehaviour
{
}
