using System.Collections;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace TelriLin.UnityComponents
{
	/// <summary>
	/// Fetches a web image into the RawImage on the same object.
	/// </summary>
	[RequireComponent(typeof(RawImage))]
	public class RawImageGetter : MonoBehaviour
	{
		/// <summary>
		/// When set, the RawImage takes the fetched image's own size.
		/// </summary>
		public bool autoImgSize;

		/// <summary>
		/// Shows defaultImgName (a texture under Resources; empty for none) until the image at url
		/// arrives, then shows that one under the name imgName. A failed fetch, or a body that is
		/// not a picture, is logged and keeps the default.
		/// </summary>
		public void LoadImage(string url, string imgName, string defaultImgName)
		{
			if(!string.IsNullOrEmpty(defaultImgName)) {
				_SetTexture(Resources.Load<Texture2D>(defaultImgName));
			}
			StartCoroutine(_Fetch(url, imgName));
		}

		private IEnumerator _Fetch(string url, string imgName)
		{
			UnityWebRequest request = UnityWebRequestTexture.GetTexture(url);
			yield return request.SendWebRequest();
			Texture2D tex = string.IsNullOrEmpty(request.error) ? DownloadHandlerTexture.GetContent(request) : null;
			if(tex == null) {
				Debug.LogWarning("RawImageGetter: no image from " + url + " " + request.error);
				yield break;
			}
			tex.name = imgName;
			_SetTexture(tex);
		}

		private void _SetTexture(Texture2D tex)
		{
			RawImage img = GetComponent<RawImage>();
			img.texture = tex;
			if(autoImgSize) {
				img.SetNativeSize();
			}
		}
	}
}
