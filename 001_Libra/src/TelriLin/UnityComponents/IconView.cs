/*
 * Base for an object bound to a ComIcon and some attached data; SetupComIcon stores the icon and
 * then calls the OnView and OnViewFinish hooks in that order.
 */
using Libra.Util;
using UnityEngine;
using UnityEngine.UI;

namespace TelriLin.UnityComponents
{
	public class IconView
	{
		private ComIcon m_ComIcon = null;
		/// <summary>关联的数据</summary>
		public object obj { get; set; }
		public ComIcon comIcon { get { return m_ComIcon; } }

		public void SetupComIcon(ComIcon comIcon)
		{
			m_ComIcon = comIcon;
			OnView();
			OnViewFinish();
		}

		public virtual void OnView()
		{

		}

		public virtual void OnViewFinish()
		{

		}

		public virtual void OnDestroy()
		{

		}

		public virtual void OnUpdate()
		{

		}
	}
}
