/*
 * Every call re-reads the whole file, and a write saves the whole file again. Section and key
 * names match case-insensitively, and lines are trimmed before matching.
 */
using System.Collections.Generic;
using System.IO;

namespace Ixtario.Controls
{
	/// <summary>
	/// INI файл: [секция] и строки ключ=значение
	/// </summary>
	public class IniFile
	{
		private string path;

		public IniFile(string path)
		{
			this.path = path;
		}

		/// <summary>
		/// Значение ключа, "" если его нет
		/// </summary>
		public string IniReadValue(string section, string key)
		{
			if (!File.Exists(path))
				return "";
			string current = null;
			foreach (string raw in File.ReadAllLines(path))
			{
				string line = raw.Trim();
				// A header line switches the current section. Key lines before any header belong
				// to no section and never match.
				if (line.StartsWith("[") && line.EndsWith("]"))
					current = line.Substring(1, line.Length - 2).Trim();
				else if (current != null && string.Compare(current, section, true) == 0)
				{
					int eq = line.IndexOf('=');
					// eq > 0 skips lines with no '=' or starting with '=', so "=x" has no key. The
					// first matching key wins.
					if (eq > 0 && string.Compare(line.Substring(0, eq).Trim(), key, true) == 0)
						return line.Substring(eq + 1).Trim();
				}
			}
			return "";
		}

		/// <summary>
		/// Записать значение ключа, создав секцию и файл при необходимости
		/// </summary>
		public void IniWriteValue(string section, string key, string value)
		{
			List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
			string current = null;
			// Where a new key is inserted: after the section's last non-blank line, so it lands
			// before any blank lines that separate sections.
			int sectionEnd = -1;
			for (int i = 0; i < lines.Count; i++)
			{
				string line = lines[i].Trim();
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					current = line.Substring(1, line.Length - 2).Trim();
					if (string.Compare(current, section, true) == 0)
						sectionEnd = i + 1;
				}
				else if (current != null && string.Compare(current, section, true) == 0)
				{
					int eq = line.IndexOf('=');
					if (eq > 0 && string.Compare(line.Substring(0, eq).Trim(), key, true) == 0)
					{
						// An existing key is replaced in place under the caller's spelling, and
						// the file is saved at once.
						lines[i] = key + "=" + value;
						File.WriteAllLines(path, lines.ToArray());
						return;
					}
					if (line != "")
						sectionEnd = i + 1;
				}
			}
			// With no such section, a header is appended at the end and the key goes right after
			// it.
			if (sectionEnd < 0)
			{
				lines.Add("[" + section + "]");
				sectionEnd = lines.Count;
			}
			lines.Insert(sectionEnd, key + "=" + value);
			File.WriteAllLines(path, lines.ToArray());
		}
	}
}
