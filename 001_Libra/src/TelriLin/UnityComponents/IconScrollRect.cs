/*
 * Scrolls a grid of icons by dragging, but moves the content only about one icon step. When an
 * edge of the content crosses the matching viewport edge, the start index shifts by a row or
 * column and the content jumps back by one icon size. Drag events clamp each pointer delta, move
 * the content, and keep the last few deltas so that OnEndDrag can turn them into a release
 * velocity. Update then slows that velocity with friction and springs the content back when a gap
 * opens. SetIconTotal must run first, because it performs the one-time layout; Update does nothing
 * before then.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace TelriLin.UnityComponents
{
	public class IconScrollRect : UIBehaviour, IBeginDragHandler, IEndDragHandler,IDragHandler
	{
		public enum LayoutType
		{
			/// <summary>
			/// Rows scroll along y, and one row step moves the start index by m_XMaxCount.
			/// </summary>
			Vetical,		//		y		↓index
			/// <summary>
			/// Columns scroll along x, and one column step moves the start index by m_YMaxCount.
			/// </summary>
			Horizontal,		//		x		index→	
		}

		public interface IIconScrollRectListener
		{
			/// <summary>
			/// Raised only from _SetContentAnchoredPosition, once per row or column step;
			/// SetIconTotal and TurnToTop change the index without calling it.
			/// </summary>
			void OnStartIconIndexChange();
		}
		
		[SerializeField]private LayoutType m_LayoutType;

		/// <summary>
		/// Per-axis cap, by magnitude only, on each drag delta and on the release velocity, applied
		/// through _GetSmoothVelocity.
		/// </summary>
		[SerializeField]private Vector2 m_LimitVelocity = new Vector2(60, 60);
		[SerializeField]private GridLayoutGroup m_ContentLayout;
		[SerializeField]private RectTransform m_Viewport;

		/// <summary>
		/// Fraction of the fling velocity removed each frame; 0.059 keeps 94.1% of it, so a
		/// velocity of 60 falls to about 56.5 on the next frame.
		/// </summary>
		[Range(0, 1)]
		[SerializeField] private float m_Friction = 0.059f;		//摩擦
		/// <summary>
		/// Fraction of the remaining edge gap closed per frame when springing back; a 100-unit gap
		/// with 0.164 moves 16.4 units on the first frame.
		/// </summary>
		[Range(0, 1)]
		[SerializeField] private float m_Spring = 0.164f;		//弹簧

		/// <summary>
		/// Assigned in _SetLayout, and until then GetBounds returns an empty Bounds.
		/// </summary>
		private RectTransform m_Content;

		/// <summary>
		/// Icons shown at once per row and per column, set in _SetLayout; the count along the
		/// scroll axis includes one extra row or column.
		/// </summary>
		private int m_XMaxCount = 0;
		private int m_YMaxCount = 0;
		/// <summary>
		/// Cell size plus spacing, scaled by the content's local scale, and this is the distance
		/// the content jumps back when the index shifts.
		/// </summary>
		private float m_IconWidth;
		private float m_IconHeight;
		/// <summary>
		/// During scrolling this changes only in steps of one whole row or column.
		/// </summary>
		private int m_StartIconIndex = 0;

		private int m_IconTotal = 0;

		private Vector2 m_Velocity = Vector3.zero;
		/// <summary>
		/// The most recent clamped drag deltas, at most four, which are averaged on release into
		/// the fling velocity.
		/// </summary>
		private List<Vector3> m_LastDeltaList = new List<Vector3>();

		// Contents for the viewport bounds.
		private Bounds m_ContentBounds;
		/// <summary>
		/// Both bounds are in the viewport's local space, so their edges compare directly.
		/// </summary>
		private Bounds m_ViewportBounds;
		private Rect m_LastViewportRect = new Rect();
		private readonly Vector3[] m_Corners = new Vector3[4];

		/// <summary>
		/// Set between OnBeginDrag and OnEndDrag, and while it is set Update skips both the inertia
		/// and the spring.
		/// </summary>
		private bool m_Draging = false;
		private IIconScrollRectListener m_Lisener = null;

		/// <summary>
		/// Guards the one-time _SetLayout in SetIconTotal, and Update waits for it.
		/// </summary>
		private bool m_SetLayoutFinish = false;

		public Vector3 iconGroupPos
		{
			get
			{
				return m_ContentLayout.transform.localPosition;
			}
			set
			{
				m_ContentLayout.transform.localPosition = value;
			}
		}
		public int startIconIndex
		{
			get
			{
				return m_StartIconIndex;
			}
			set
			{
				m_StartIconIndex = value;
			}
		}
		/// <summary>
		/// Content and viewport edges in viewport local space, used by every overflow and gap test.
		/// </summary>
		private float m_ContentTop { get { return m_ContentBounds.center.y + m_ContentBounds.extents.y; } }
		private float m_ContentBottom { get { return m_ContentBounds.center.y - m_ContentBounds.extents.y; } }
		private float m_ContentLeft { get { return m_ContentBounds.center.x - m_ContentBounds.extents.x; } }
		private float m_ContentRight { get { return m_ContentBounds.center.x + m_ContentBounds.extents.x; } }

		private float m_ViewportTop { get { return m_ViewportBounds.center.y + m_ViewportBounds.extents.y; } }
		private float m_ViewportBottom { get { return m_ViewportBounds.center.y - m_ViewportBounds.extents.y; } }
		private float m_ViewportLeft { get { return m_ViewportBounds.center.x - m_ViewportBounds.extents.x; } }
		private float m_ViewportRight { get { return m_ViewportBounds.center.x + m_ViewportBounds.extents.x; } }

		/// <summary>
		/// 设置图标总数
		/// </summary>
		/// <param name="total">Total.</param>
		public void SetIconTotal(int total)
		{
			// The first call runs the layout, so the counts and icon sizes are valid only after
			// it.
			if(!m_SetLayoutFinish) {
				m_SetLayoutFinish = true;
				_SetLayout();
			}

			this.m_IconTotal = total;

			//page out of range
			while (startIconIndex >= m_IconTotal && m_IconTotal > 0)
			{
				// Steps back one row or column until the index lies inside the new total; for
				// example, with 3 per row, start 9 and total 7, the index goes from 9 to 6 and
				// stops. A total of 0 or less leaves the index unchanged.
				_GotoPreviousIconIndex();
			}
		}

		/// <summary>
		/// 设置监听
		/// </summary>
		/// <param name="listener">Listener.</param>
		public void SetRectListener(IIconScrollRectListener listener)
		{
			m_Lisener = listener;
		}

		/// <summary>
		/// 获取一屏显示图标数量
		/// </summary>
		/// <returns>The icon in screen.</returns>
		public int GetMaxIconInScreen()
		{
			// This count includes the extra row or column added in _SetLayout.
			return m_XMaxCount * m_YMaxCount;
		}
		/// <summary>
		/// 获取X轴显示图标数量
		/// </summary>
		/// <returns>The icon in screen.</returns>
		public int GetMaxIconInX()
		{
			return m_XMaxCount;
		}
		/// <summary>
		/// 获取Y轴显示图标数量
		/// </summary>
		/// <returns>The max icon in y.</returns>
		public int GetMaxIconInY()
		{
			return m_YMaxCount;
		}

		/// <summary>
		/// 翻到最顶部
		/// </summary>
		public void TurnToTop()
		{
			// Resets only the index and the content's y offset; x is kept and the listener is not
			// notified.
			this.startIconIndex = 0;
			Vector2 pos = m_ContentLayout.transform.GetComponent<RectTransform>().anchoredPosition;
			pos.y = 0;
			m_ContentLayout.transform.GetComponent<RectTransform>().anchoredPosition = pos;
		}


		public virtual void OnBeginDrag(PointerEventData eventData)
		{
			// Stops any running fling and drops the earlier deltas, so the release velocity comes
			// only from this drag.
			m_Draging = true;
			m_Velocity = Vector3.zero;
			m_LastDeltaList.Clear();
		}

		public virtual void OnEndDrag(PointerEventData eventData)
		{
			m_Draging = false;
			// A release velocity is set only when the content overflows the viewport on this axis;
			// otherwise the zero set in OnBeginDrag stays.
			if(m_LayoutType == LayoutType.Vetical) {
				if(this.m_ContentTop > this.m_ViewportTop || this.m_ContentBottom < this.m_ViewportBottom) {
					// Falls back to the release event's own delta when no drag delta was recorded.
					m_Velocity = eventData.delta;
					if(m_LastDeltaList.Count > 0)
						m_Velocity = m_LastDeltaList[0];
					// A running pairwise average that weights later deltas more: for deltas a, b
					// and c the result is ((a+b)/2+c)/2, so c counts half and a a quarter.
					for(int i = 1; i < m_LastDeltaList.Count; i++) {
						float velocityX = (m_Velocity.x + m_LastDeltaList[i].x) / 2;
						float veocityY = (m_Velocity.y + m_LastDeltaList[i].y) / 2;
						m_Velocity = new Vector2(velocityX, veocityY);
					}
				}
			}else if(m_LayoutType == LayoutType.Horizontal) {
				if(this.m_ContentRight > this.m_ViewportRight || this.m_ContentLeft < this.m_ViewportLeft) {
					m_Velocity = eventData.delta;

					if(m_LastDeltaList.Count > 0)
						m_Velocity = m_LastDeltaList[0];
					
					for(int i = 1; i < m_LastDeltaList.Count; i++) {
						float velocityX = (m_Velocity.x + m_LastDeltaList[i].x) / 2;
						float veocityY = (m_Velocity.y + m_LastDeltaList[i].y) / 2;
						m_Velocity = new Vector2(velocityX, veocityY);
					}
				}
			}

			// Clamped again here because the release event's delta was never clamped.
			m_Velocity = _GetSmoothVelocity(m_Velocity);
		}

		public virtual void OnDrag(PointerEventData eventData)
		{
			// Bounds are refreshed first so the overflow test sees the current position.
			UpdateBounds();
			if(m_LayoutType == LayoutType.Vetical) {
				// Dragging is ignored while the content fits inside the viewport on this axis.
				if(this.m_ContentTop > this.m_ViewportTop || this.m_ContentBottom < this.m_ViewportBottom) {
					// Each delta is clamped before the move, and the clamped value is the one
					// stored for the release velocity.
					Vector2 delta = _GetSmoothVelocity(eventData.delta);
					_SetContentAnchoredPosition(delta);
					_AddMouseDelta(delta);
				}
			}else if(m_LayoutType == LayoutType.Horizontal) {
				if(this.m_ContentRight > this.m_ViewportRight || this.m_ContentLeft < this.m_ViewportLeft) {
					Vector2 delta = _GetSmoothVelocity(eventData.delta);
					_SetContentAnchoredPosition(delta);
					_AddMouseDelta(delta);
				}
			}
		}

		protected override void Start()
		{
			base.Start();
			// Until _SetLayout assigns m_Content, the content bounds stay empty.
			m_ViewportBounds = new Bounds(m_Viewport.rect.center, m_Viewport.rect.size);
			UpdateBounds();
		}

		void Update()
		{
			if(!m_SetLayoutFinish) {
				return;
			}

			var lossyScale = m_Viewport.transform.lossyScale;
			// A zero scale would make the viewport's world-to-local matrix degenerate, so nothing
			// moves that frame.
			if(lossyScale.x == 0 || lossyScale.y == 0 || lossyScale.z == 0) return;
			if(!m_Draging) {
				if(m_Velocity != Vector2.zero) {
					for(int axis = 0; axis < 2; axis++) {
						// Each axis decays by friction and snaps to zero inside ±0.1, so the fling
						// ends instead of creeping forever.
						m_Velocity[axis] *= (1f - m_Friction);
						if(m_Velocity[axis] < 0.1f && m_Velocity[axis] > -0.1f) {
							m_Velocity[axis] = 0f;
						}
					}
					// Runs even when both axes have just reached zero, and a zero delta still
					// triggers the edge checks in _SetContentAnchoredPosition.
					_SetContentAnchoredPosition(m_Velocity);
				}
				UpdateBounds();
				var delta = Vector2.zero;
				if(m_LayoutType == LayoutType.Vetical) {
					// The edges are rounded to whole units before the gap tests.
					int _contentTop = Mathf.RoundToInt(m_ContentTop);
					int _viewportTop = Mathf.RoundToInt(m_ViewportTop);
					int _contentBottom = Mathf.RoundToInt(m_ContentBottom);
					int _viewportBottom = Mathf.RoundToInt(m_ViewportBottom);

					//顶部有空隙
					if(_contentTop < _viewportTop && _contentBottom < _viewportBottom) {
						// The content sits too low, leaving a gap at the top, so the fling is
						// cancelled and the content is pulled up by a spring fraction of the gap.
						m_Velocity = Vector2.zero;
						delta = new Vector2(0, (m_ViewportTop - m_ContentTop) * m_Spring);
					}//底部空隙
					else if(_contentBottom > _viewportBottom && _contentTop > _viewportTop) {
						m_Velocity = Vector2.zero;
						// The content sits too high, leaving a gap at the bottom, so a negative
						// delta pulls it down.
						delta = new Vector2(0, (m_ViewportBottom - m_ContentBottom) * m_Spring);
					}//既有顶部有空隙，也有底部有空隙
					else if(_contentBottom > _viewportBottom && _contentTop < _viewportTop) {
						// The content is shorter than the viewport and is aligned to the top edge.
						m_Velocity = Vector2.zero;
						delta = new Vector2(0, (m_ViewportTop - m_ContentTop) * m_Spring);
					}
				}else if(m_LayoutType == LayoutType.Horizontal) {
					int _contentRight = Mathf.RoundToInt(m_ContentRight);
					int _viewportRight = Mathf.RoundToInt(m_ViewportRight);
					int _contentLeft = Mathf.RoundToInt(m_ContentLeft);
					int _viewportLeft = Mathf.RoundToInt(m_ViewportLeft);

					//右侧有空隙
					if(_contentRight < _viewportRight && _contentLeft < _viewportLeft) {
						m_Velocity = Vector2.zero;
						// The content is shifted left, leaving a gap on the right, so it is pushed
						// right by a fraction of the gap.
						delta = new Vector2((_viewportRight - _contentRight) * m_Spring, 0);
					}//左侧空隙
					else if(_contentLeft > _viewportLeft && _contentRight > _viewportRight) {
						m_Velocity = Vector2.zero;
						// The content is shifted right, leaving a gap on the left, so a negative
						// delta pushes it left.
						delta = new Vector2((_viewportLeft - _contentLeft) * m_Spring, 0);
					}//既有左侧有空隙，也有右侧有空隙
					else if(_contentLeft > _viewportLeft && _contentRight < _viewportRight) {
						m_Velocity = Vector2.zero;
						// The content is narrower than the viewport and is aligned to the right
						// edge.
						delta = new Vector2((_viewportRight - _contentRight) * m_Spring, 0);
					}
				}

				// The spring step also goes through _SetContentAnchoredPosition, so it can shift
				// the start index as well.
				if(delta != Vector2.zero) {
					_SetContentAnchoredPosition(delta);
				}
			}
		}

		private Vector2 _GetSmoothVelocity(Vector2 velocity)
		{
			// Clamps the magnitude per axis but keeps the sign: with a limit of 60, a delta of -85
			// becomes -60.
			if(Mathf.Abs(velocity.x) > Mathf.Abs(m_LimitVelocity.x)) {
				velocity.x = Mathf.Abs(m_LimitVelocity.x) * Mathf.Sign(velocity.x);
			}
			if(Mathf.Abs(velocity.y) > Mathf.Abs(m_LimitVelocity.y)) {
				velocity.y = Mathf.Abs(m_LimitVelocity.y) * Mathf.Sign(velocity.y);
			}
			return velocity;
		}

		private void _SetContentAnchoredPosition(Vector2 delta)
		{
			if(m_LayoutType == LayoutType.Vetical) {
				// Movement across the scroll axis is discarded.
				delta.x = 0;
				m_Content.anchoredPosition += delta ;
				UpdateBounds();
				//向上滑
				if(this.m_ContentTop < this.m_ViewportTop) {
					//如果当前没有显示，就显示上一个
					if(startIconIndex > 0) {
						// The top edge dropped inside the viewport, so the index steps back a row
						// and the content rises one row height, which keeps the same icons under
						// the new index.
						_GotoPreviousIconIndex();
						m_Content.anchoredPosition += new Vector2(0, m_IconHeight);
						if(m_Lisener != null)
							m_Lisener.OnStartIconIndexChange();
					}
				}//向下滑
				else if(this.m_ContentBottom > this.m_ViewportBottom) {
					//如果当前有没有显示到最后一条
					if((startIconIndex + this.GetMaxIconInScreen()) < m_IconTotal) {
						// Steps forward only while icons remain beyond the screen; with 3 per row,
						// 15 on screen and a total of 20, the index goes from 0 to 3 and then to
						// 6, where 6+15 is no longer below 20.
						_GotoNextIconIndex();
						m_Content.anchoredPosition -= new Vector2(0, m_IconHeight);
						if(m_Lisener != null)
							m_Lisener.OnStartIconIndexChange();
					}
				}
			}else if(m_LayoutType == LayoutType.Horizontal) {
				delta.y = 0;
				m_Content.anchoredPosition += delta;
				UpdateBounds();
				//向左移
				if(this.m_ContentRight < this.m_ViewportRight) {
					//如果当前有没有显示到最后一条
					if((startIconIndex + this.GetMaxIconInScreen()) < m_IconTotal) {
						// The right edge moved inside the viewport, so the index steps forward a
						// column and the content shifts right by one column width.
						_GotoNextIconIndex();
						m_Content.anchoredPosition += new Vector2(m_IconWidth, 0);
						if(m_Lisener != null)
							m_Lisener.OnStartIconIndexChange();
					}
				}//向右移
				else if(this.m_ContentLeft > this.m_ViewportLeft) {
					//如果当前没有显示，就显示上一个
					if(startIconIndex > 0) {
						// The left edge moved inside the viewport, so the index steps back a
						// column and the content shifts left by one column width.
						_GotoPreviousIconIndex();
						m_Content.anchoredPosition -= new Vector2(m_IconWidth, 0);
						if(m_Lisener != null)
							m_Lisener.OnStartIconIndexChange();
					}
				}
			}
		}

		private void _AddMouseDelta(Vector3 delta)
		{
			// Keeps at most four deltas, dropping the oldest first.
			if(m_LastDeltaList.Count >= 4) {
				m_LastDeltaList.RemoveAt(0);
			}
			m_LastDeltaList.Add(delta);
		}

		private void _GotoNextIconIndex()
		{
			if(m_LayoutType == LayoutType.Vetical) {
				// There is no bounds check here, because the callers test the index against 0 and
				// the total first.
				this.startIconIndex += m_XMaxCount;
			}else if(m_LayoutType == LayoutType.Horizontal) {
				this.startIconIndex += m_YMaxCount;
			}
		}

		private void _GotoPreviousIconIndex()
		{
			if(m_LayoutType == LayoutType.Vetical) {
				this.startIconIndex -= m_XMaxCount;
			} else if(m_LayoutType == LayoutType.Horizontal) {
				this.startIconIndex -= m_YMaxCount;
			}
		}


		/// <summary>
		/// 设置布局
		/// </summary>
		private void _SetLayout()
		{
			// The viewport is stretched to fill its parent before its bounds are read.
			m_Viewport.anchorMin = Vector2.zero;
			m_Viewport.anchorMax = Vector2.one;
			m_Viewport.sizeDelta = Vector2.zero;
			m_Viewport.anchoredPosition = Vector2.zero;

			m_Content = m_ContentLayout.transform as RectTransform;
			UpdateBounds();

			// For example, a cell of 100 with spacing 10 at scale 1 gives a step of 110.
			m_IconWidth = (m_ContentLayout.cellSize.x + m_ContentLayout.spacing.x) * this.m_ContentLayout.transform.localScale.x;
			m_IconHeight = (m_ContentLayout.cellSize.y + m_ContentLayout.spacing.y) * this.m_ContentLayout.transform.localScale.y;

			if(m_LayoutType == LayoutType.Vetical) {
				// A fixed column count takes priority; otherwise the count is the number of whole
				// cells that fit, so a width of 500 over 110 gives 4. The row count is the height
				// over the row size rounded up plus one, so 300 over 110 gives 4.
				if(m_ContentLayout.constraint == GridLayoutGroup.Constraint.FixedColumnCount) {
					m_XMaxCount = m_ContentLayout.constraintCount;
				} else {
					m_XMaxCount = Mathf.FloorToInt(m_ViewportBounds.size[0] / m_IconWidth);
				}

				//是否需要多显示一行，由于滑动时，会先显示mIconHeight的距离的高度，因此这里默认多显示一行
				m_YMaxCount = Mathf.CeilToInt(m_ViewportBounds.size[1] / m_IconHeight) + 1;

			} else if(m_LayoutType == LayoutType.Horizontal) {
				// This mirrors the vertical case: a fixed row count takes priority, and the column
				// count is the width over the column size rounded up plus one.
				if(m_ContentLayout.constraint == GridLayoutGroup.Constraint.FixedRowCount) {
					m_YMaxCount = m_ContentLayout.constraintCount;
				} else {
					m_YMaxCount = Mathf.FloorToInt(m_ViewportBounds.size[1] / m_IconHeight);
				}

				//是否需要多显示一行，由于滑动时，会先显示mIconHeight的距离的高度，因此这里默认多显示一行
				m_XMaxCount = Mathf.CeilToInt(m_ViewportBounds.size[0] / m_IconWidth) + 1;
			}
		}


		private void UpdateBounds()
		{
			// Taken from the viewport's own rect, which is the same local space GetBounds maps the
			// content into.
			m_LastViewportRect = m_Viewport.rect;
			m_ViewportBounds.center = m_LastViewportRect.center;
			m_ViewportBounds.size = m_LastViewportRect.size;
			m_ContentBounds = GetBounds();
		}

		private Bounds GetBounds()
		{
			// With no content yet, an empty Bounds at the origin is used.
			if(m_Content == null)
				return new Bounds();

			var vMin = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
			var vMax = new Vector3(float.MinValue, float.MinValue, float.MinValue);
			// The content's four world corners are mapped into viewport space and boxed by min and
			// max, so a rotated or scaled content still gives an axis-aligned box.
			var matrix = m_Viewport.worldToLocalMatrix;
			m_Content.GetWorldCorners(m_Corners);
			for(int j = 0; j < 4; j++) {
				Vector3 v = matrix.MultiplyPoint3x4(m_Corners[j]);
				vMin = Vector3.Min(v, vMin);
				vMax = Vector3.Max(v, vMax);
			}

			// Starting from a zero-size box at vMin and encapsulating vMax gives exactly the
			// min-max box.
			var bounds = new Bounds(vMin, Vector3.zero);
			bounds.Encapsulate(vMax);
			return bounds;
		}
	}
}
