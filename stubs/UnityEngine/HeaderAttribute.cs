// Stand-in for Unity's HeaderAttribute: a heading for fields in the editor.
using System;

namespace UnityEngine {

	public class HeaderAttribute : Attribute {

		/// <summary>
		/// The heading is dropped here, while Unity keeps it in the attribute's header field.
		/// </summary>
		public HeaderAttribute (string header) {
		}
	}
}
