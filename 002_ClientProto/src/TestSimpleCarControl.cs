/*
 * Each physics step passes the Horizontal axis, the Vertical axis and its negation to the assigned
 * SimpleCar's SimpleMove.
 */
using UnityEngine;
using TelriLin.UnityComponents;

public class TestSimpleCarControl : MonoBehaviour {

	public SimpleCar simpleCar;

	void Start()
	{
	}

	void FixedUpdate()
	{
		var vertical = Input.GetAxis("Vertical");
		var horizonal = Input.GetAxis("Horizontal");

		simpleCar.SimpleMove(horizonal, vertical, -vertical);
	}
}
