using System.Collections.Generic;
using System.Text;

namespace TelriLin.UnityComponents
{
	/// <summary>
	/// Splits one line of rich text into the pieces RichText lays out. Plain text is a text run;
	/// [Img]name[/Img] is a sprite by name, [RawImg=url]name[/RawImg] a web image, and every piece
	/// inside [Link=target]...[/Link] carries that link, e.g.
	/// "Buy [Link=shop][Img]coin[/Img] now[/Link]" gives a text, a linked sprite and a linked text.
	/// </summary>
	public class RichTextManager
	{
		public static string StartSignImg = "[Img]";
		public static string EndSignImg = "[/Img]";

		public static string StartSignRawImg = "[RawImg=";
		public static string EndSignRawImg = "[/RawImg]";

		public static string StartSignLink = "[Link=";
		public static string EndSignLink = "[/Link]";

		public class RichTextData
		{
			/// <summary>图片名,为空时为文本</summary>
			public string imgName;
			/// <summary>网络图片地址,为空时图片为本地图片</summary>
			public string rawImgUrl;
			/// <summary>文本内容</summary>
			public string txtStr;
			/// <summary>超链接,为空时不可点击</summary>
			public string hyperlink;
		}

		/// <summary>
		/// Pieces come in the order they appear; empty text runs are dropped. A tag without its
		/// closing mark is kept as plain text.
		/// </summary>
		public static List<RichTextData> SplitText(string str)
		{
			List<RichTextData> list = new List<RichTextData>();
			StringBuilder run = new StringBuilder();
			string link = null;
			int index = 0;
			while(index < str.Length) {
				int close;
				if(_StartsAt(str, index, StartSignImg) && (close = str.IndexOf(EndSignImg, index)) > 0) {
					_AddText(list, run, link);
					RichTextData data = new RichTextData();
					data.imgName = str.Substring(index + StartSignImg.Length, close - index - StartSignImg.Length);
					data.hyperlink = link;
					list.Add(data);
					index = close + EndSignImg.Length;
				} else if(_StartsAt(str, index, StartSignRawImg) && (close = str.IndexOf(EndSignRawImg, index)) > 0) {
					_AddText(list, run, link);
					int urlEnd = str.IndexOf(']', index);
					RichTextData data = new RichTextData();
					data.rawImgUrl = str.Substring(index + StartSignRawImg.Length, urlEnd - index - StartSignRawImg.Length);
					data.imgName = str.Substring(urlEnd + 1, close - urlEnd - 1);
					data.hyperlink = link;
					list.Add(data);
					index = close + EndSignRawImg.Length;
				} else if(_StartsAt(str, index, StartSignLink) && (close = str.IndexOf(']', index)) > 0) {
					_AddText(list, run, link);
					link = str.Substring(index + StartSignLink.Length, close - index - StartSignLink.Length);
					index = close + 1;
				} else if(_StartsAt(str, index, EndSignLink)) {
					_AddText(list, run, link);
					link = null;
					index += EndSignLink.Length;
				} else {
					run.Append(str[index]);
					index++;
				}
			}
			_AddText(list, run, link);
			return list;
		}

		private static bool _StartsAt(string str, int index, string sign)
		{
			return string.CompareOrdinal(str, index, sign, 0, sign.Length) == 0;
		}

		private static void _AddText(List<RichTextData> list, StringBuilder run, string link)
		{
			if(run.Length > 0) {
				RichTextData data = new RichTextData();
				data.txtStr = run.ToString();
				data.hyperlink = link;
				list.Add(data);
				run.Length = 0;
			}
		}
	}
}
