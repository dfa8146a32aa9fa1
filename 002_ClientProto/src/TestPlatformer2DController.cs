/*
 * Each frame passes the Horizontal and Vertical input axes, as one vector, to the
 * PlatformerCharacter2D on the same GameObject, which Start looks up once.
 */
using UnityEngine;
using TelriLin.UnityComponents;

public class TestPlatformer2DController : MonoBehaviour {

	PlatformerCharacter2D m_PlatformerCharacter2D;

	void Start()
	{
		m_PlatformerCharacter2D = GetComponent<PlatformerCharacter2D>();
	}

	void Update()
	{
		var x = Input.GetAxis("Horizontal");
		var y = Input.GetAxis("Vertical");
		m_PlatformerCharacter2D.Move(new Vector2(x, y));
	}
}
