using System.Collections.Generic;
using UnityEngine;

namespace TelriLin.UnityComponents
{
	/// <summary>
	/// Put on an object with a Collider or Collider2D; when a tap (mouse button up) lands on it
	/// through the main camera, every listener is told.
	/// </summary>
	public class TapObjectScript : MonoBehaviour
	{
		private List<ITapObjectListener> m_ListenerList = new List<ITapObjectListener>();

		public void AddListener(ITapObjectListener listener)
		{
			if(!m_ListenerList.Contains(listener)) {
				m_ListenerList.Add(listener);
			}
		}

		void Update()
		{
			if(Input.GetMouseButtonUp(0) && _IsTapped()) {
				// A copy, so a listener may add another while being told.
				foreach(ITapObjectListener listener in new List<ITapObjectListener>(m_ListenerList)) {
					listener.OnTapObject(this);
				}
			}
		}

		/// <summary>
		/// The same 3D ray and 2D point tests that TriggerSystem uses for its Touch type.
		/// </summary>
		private bool _IsTapped()
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit) && ReferenceEquals(hit.transform.gameObject, gameObject)) {
				return true;
			}
			Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition + new Vector3(0, 0, Camera.main.farClipPlane));
			RaycastHit2D hit2D = Physics2D.Raycast(pos, Vector2.zero);
			return hit2D.transform != null && ReferenceEquals(hit2D.transform.gameObject, gameObject);
		}
	}
}
