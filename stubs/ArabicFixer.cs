// Small working replacement for ArabicSupport (Arabic text for Unity's TextMesh): Arabic letters are put into their
// joined presentation forms (isolated, final, initial, medial, from their neighbours; lam-alef as one ligature)
// and into display order, as TextMesh shows text left to right. Text without Arabic letters comes back unchanged.
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
	public static class ArabicFixer
	{
		// letter -> (isolated form, number of forms: 1 hamza, 2 joins only to the right, 4 joins both ways)
		private static readonly Dictionary<char, (int isolated, int forms)> letters = new Dictionary<char, (int, int)>();
		private static readonly Dictionary<char, int> lamAlef = new Dictionary<char, int> { ['\u0622'] = 0xFEF5, ['\u0623'] = 0xFEF7, ['\u0625'] = 0xFEF9, ['\u0627'] = 0xFEFB };

		static ArabicFixer()
		{
			string rightJoining = "\u0622\u0623\u0624\u0625\u0627\u0629\u062F\u0630\u0631\u0632\u0648\u0649";
			int form = 0xFE80;
			for (char c = '\u0621'; c <= '\u064A'; c++)
			{
				if (c > '\u063A' && c < '\u0641')
					continue;
				int forms = c == '\u0621' ? 1 : rightJoining.IndexOf(c) >= 0 ? 2 : 4;
				letters[c] = (form, forms);
				form += forms;
			}
		}

		private static bool IsMark(char c) => c >= '\u064B' && c <= '\u065F';

		private static bool IsArabic(char c) => letters.ContainsKey(c) || c == '\u0640' || IsMark(c);

		private static char Neighbour(string text, int i, int step)
		{
			for (i += step; i >= 0 && i < text.Length; i += step)
				if (!IsMark(text[i]))
					return text[i];
			return ' ';
		}

		private static bool JoinsForward(char c) => c == '\u0640' || (letters.TryGetValue(c, out var l) && l.forms == 4);

		public static string Fix(string text)
		{
			var shaped = new StringBuilder();
			bool arabic = false;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (!letters.TryGetValue(c, out var l))
				{
					shaped.Append(c);
					continue;
				}
				arabic = true;
				bool joinsBefore = JoinsForward(Neighbour(text, i, -1));
				char next = Neighbour(text, i, 1);
				if (c == '\u0644' && lamAlef.TryGetValue(next, out int ligature))
				{
					shaped.Append((char)(ligature + (joinsBefore ? 1 : 0)));
					i = text.IndexOf(next, i + 1);
					continue;
				}
				bool joinsAfter = l.forms == 4 && (letters.ContainsKey(next) || next == '\u0640');
				int offset = joinsBefore && l.forms > 1 ? (joinsAfter ? 3 : 1) : (joinsAfter ? 2 : 0);
				shaped.Append((char)(l.isolated + offset));
			}
			if (!arabic)
				return text;
			var display = new StringBuilder();
			var run = new StringBuilder();
			for (int i = shaped.Length - 1; i >= -1; i--)
			{
				char c = i >= 0 ? shaped[i] : ' ';
				if (i >= 0 && char.IsLetterOrDigit(c) && !IsArabic(c) && c < '\uFE70')
				{
					run.Insert(0, c);
					continue;
				}
				display.Append(run);
				run.Clear();
				if (i >= 0)
					display.Append(c);
			}
			return display.ToString();
		}
	}
}
