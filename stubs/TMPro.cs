// Stand-in for TextMesh Pro (TMPro), Unity's text package: the text that kontrolaEfekata writes.
using UnityEngine;

namespace TMPro
{
	public class TextMeshPro : Component
	{
		public string text { get; set; } = "";
	}
}
