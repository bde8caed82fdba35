/*
 * A component that only holds the public bool insider, false by default.
 */
using UnityEngine;

public class directionui : MonoBehaviour
{
	public bool insider;
}
