/*
 * Shows the success or failed dialog on request; nothing here hides either one again.
 */
using UnityEngine;

public class GameDialogs : MonoBehaviour {

	public GameObject successDialog;
	public GameObject failedDialog;

	public void Dia_Success () {
		successDialog.SetActive (true);
	}

	public void Dia_Failed () {
		failedDialog.SetActive (true);
	}
}
