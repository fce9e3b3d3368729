/*
 * Declares a component class that has no members.
 */
using UnityEngine;

public class SwipeController : MonoBehaviour {
}
