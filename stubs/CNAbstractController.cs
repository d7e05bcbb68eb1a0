// Stand-in for the on-screen joystick asset's base class: the host's player sets the stick.
using UnityEngine;

public class CNAbstractController : MonoBehaviour {
	public float horizontal, vertical; // host: the player's thumb

	public float GetAxis(string axisName) {
		return axisName == "Horizontal" ? horizontal : axisName == "Vertical" ? vertical : 0;
	}
}
