/*
 * Empty behaviour; the select level scene puts it on the confirm pop-up.
 */
using UnityEngine;

public class confirmPopUpController : MonoBehaviour {
}
