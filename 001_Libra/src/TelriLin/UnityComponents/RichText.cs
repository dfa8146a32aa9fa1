/*
 * Lays out one row of text and image pieces split from a markup string by RichTextManager.
 * SetRichText destroys the old children and creates one child per piece with a Text, Image or
 * RawImage. It then measures each piece's scaled width and places the pieces left to right by
 * their centers according to the alignment. Pieces with a hyperlink get a Button whose click
 * passes the link string to onTapHyperlink.
 */
using Libra.Util;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TelriLin.UnityComponents
{
	public class RichText : MonoBehaviour
	{
		public enum HorizontalAlignment
		{
			Left,
			Center,
			Right,
		}
		
		/// <summary>
		/// Defaults to an empty handler so a click can invoke it without a null check.
		/// </summary>
		public UnityAction<string> onTapHyperlink = (a) => { };

		[SerializeField]private Font m_Font;						//文本字体
		[SerializeField]private Material m_MatText;					//文本材料
		[SerializeField]private Material m_MatImg;					//图片材料
		[SerializeField]private bool m_EnableOutline;				//是否开启显示文本描边
		[SerializeField]private bool m_EnableShadow;				//是否开启显示文本阴影

		[SerializeField]private int m_FontSize = 20;				//文本大小
		[SerializeField]private Color m_FontColor = Color.black;	//文本颜色
		[SerializeField]private float m_LineSpacing = 1;			//行间间隔
		[Range(0f, 1f)]
		[SerializeField]private float m_ImgScale = 1;				//表情图片缩放大小
		[SerializeField]private HorizontalAlignment m_Horizontal = HorizontalAlignment.Center;

		private RectTransform m_RectT;
		/// <summary>
		/// Looked up by the clicked button's object when a link is tapped.
		/// </summary>
		private Dictionary<GameObject, string> m_LinkDic = new Dictionary<GameObject, string>();

		protected RectTransform rectTransform
		{
			get
			{
				if(m_RectT == null) { m_RectT = transform as RectTransform; }
				return m_RectT;
			}
		}

		/// <summary>
		/// 设置富文本格式
		/// </summary>
		/// <param name="str">String.</param>
		public void SetRichText(string str)
		{
			ClearText();

			// An empty list leaves the component with no children.
			List<RichTextManager.RichTextData> dataList = RichTextManager.SplitText(str);

			if(dataList.Count > 0) {
				List<RectTransform> rectList = _BuildComponents(dataList);

				List<float> widthList = new List<float>();
				List<float> heightList = new List<float>();
				float lenAdd = 0f;
				float maxHeight = 0f;
				foreach(RectTransform rectT in rectList) {
					float width = 0.0f;
					float height = 0.0f;
					// Text pieces are measured by their preferred size, and image pieces by the
					// size set on their rect.
					Text t = rectT.gameObject.GetComponent<Text>();
					if(t == null) {
						width = rectT.sizeDelta.x;
						height = rectT.sizeDelta.y;
					} else {
						width = t.preferredWidth;
						height = t.preferredHeight;
					}
					// Local scale is applied, so an Image piece at m_ImgScale 0.5 takes half its
					// native width.
					width *= rectT.transform.localScale.x;
					height *= rectT.transform.localScale.y;

					widthList.Add(width);
					heightList.Add(height);
					lenAdd += width;
					maxHeight += height;
				}

				float posX = 0;
				// Every piece is placed at y 0, so all pieces sit on one line.
				float posY = 0;
				
				// posX is the center of the first piece: Left puts it at the rect's left edge,
				// Center centers the total width on 0, and Right ends the total width at the right
				// edge. For example, with widths 40 and 60 and Center alignment, the first center
				// is -50 + 20 = -30.
				switch(m_Horizontal) {
					case HorizontalAlignment.Left:
						posX = -rectTransform.sizeDelta.x / 2 + widthList[0] / 2;
						break;
					case HorizontalAlignment.Center:
						posX = -lenAdd / 2 + widthList[0] / 2;
						break;
					case HorizontalAlignment.Right:
						posX = rectTransform.sizeDelta.x / 2 - lenAdd + widthList[0] / 2;
						break;
				}

				int count = rectList.Count;
				for(int i = 0; i < count; i++) {
					rectList[i].anchoredPosition = new Vector2(posX, posY);
					if(i < count - 1) {
						// The next center is half this width plus half the next: from -30 that
						// gives -30 + 20 + 30 = 20, so the pieces span -50 to 50.
						posX += widthList[i] / 2 + widthList[i + 1] / 2;
					}
				}
			}
		}

		/// <summary>
		/// 清除富文本
		/// </summary>
		public void ClearText()
		{
			int count = transform.childCount;
			for(int i = count - 1; i >= 0; i--) {
				// Children are destroyed from the last index down, so the remaining indexes stay
				// valid as each one is removed.
				DestroyImmediate(transform.GetChild(i).gameObject);
			}
		}

		//	================================================================================	//

		/// <summary>
		/// 根据RichTextInfo数据创建对象
		/// </summary>
		/// <returns>The components.</returns>
		/// <param name="list">List.</param>
		private List<RectTransform> _BuildComponents(List<RichTextManager.RichTextData> list)
		{
			List<RectTransform> returnList = new List<RectTransform>();
			foreach(RichTextManager.RichTextData richInfo in list) {
				GameObject obj = new GameObject();
				obj.transform.SetParent(transform);
				//图片处理
				if(!string.IsNullOrEmpty(richInfo.imgName)) {
					if(string.IsNullOrEmpty(richInfo.rawImgUrl)) {
						obj.name = "Image";
						// Only Image pieces take m_ImgScale.
						obj.transform.localScale = new Vector3(m_ImgScale, m_ImgScale, m_ImgScale);
						Image img = obj.AddComponent<Image>();
						PNGs.SetImage(img, richInfo.imgName, false);
						img.material = m_MatImg;
						img.SetNativeSize();
					} else {
						obj.name = "RawImage";
						obj.transform.localScale = Vector3.one;
						RawImage img = obj.AddComponent<RawImage>();
						img.material = m_MatImg;
						RawImageGetter rig = obj.AddComponent<RawImageGetter>();
						rig.autoImgSize = true;
						// The RawImage content is loaded through RawImageGetter with auto sizing
						// turned on.
						rig.LoadImage(richInfo.rawImgUrl, richInfo.imgName,string.Empty);
					}
				} else {
					//文字处理
					obj.name = "Text";
					obj.transform.localScale = Vector3.one;
					Text text = obj.AddComponent<Text>();
					if(m_Font != null) {
						text.font = m_Font;
					} else {
						// With no font set, a dynamic OS font is created for each text piece.
						text.font = Font.CreateDynamicFontFromOSFont("Arial", 1);
					}
					text.text = richInfo.txtStr;
					text.fontSize = m_FontSize;
					text.material = m_MatText;
					text.color = m_FontColor;
					text.lineSpacing = m_LineSpacing;
					ContentSizeFitter fitter = text.gameObject.GetComponent<ContentSizeFitter>();
					if(fitter == null) {
						fitter = text.gameObject.AddComponent<ContentSizeFitter>();
					}
					// Preferred-size fitting makes the rect follow the text, in line with the
					// preferred width used for layout.
					fitter.horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
					fitter.verticalFit = ContentSizeFitter.FitMode.PreferredSize;

					//描边处理
					if(m_EnableOutline) {
						obj.AddComponent<Outline>();
					}
					//阴影处理
					if(m_EnableShadow) {
						obj.AddComponent<Shadow>();
					}
				}

				// Any piece, text or image, can carry a link.
				if(!string.IsNullOrEmpty(richInfo.hyperlink)) {
					_SetupLinkBtn(obj, richInfo);
				}

				returnList.Add(obj.transform as RectTransform);
			}
			return returnList;
		}

		private void _SetupLinkBtn(GameObject obj, RichTextManager.RichTextData data)
		{
			Button btn = obj.AddComponent<Button>();
			// No visual transition, so the piece looks the same when pressed.
			btn.transition = Selectable.Transition.None;
			m_LinkDic.Add(obj, data.hyperlink);
			btn.onClick.AddListener(() =>
			{
				// The link is looked up by the button's object at click time.
				onTapHyperlink(m_LinkDic[btn.gameObject]);
			});
		}
	}
}
