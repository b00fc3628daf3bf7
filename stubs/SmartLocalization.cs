// Stand-in for the Smart Localization plug-in, not the plug-in: texts from Resources/Localization/Language.resx beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace SmartLocalization {
	public class LanguageManager {
		public static readonly LanguageManager Instance = new LanguageManager ();
		private readonly Dictionary<string, string> texts = new Dictionary<string, string> ();

		private LanguageManager () {
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", "Localization", "Language.resx");
			foreach (XElement data in XDocument.Load (file).Root.Elements ("data"))
				texts [(string)data.Attribute ("name")] = (string)data.Element ("value");
		}

		// Null for a key that the file doesn't hold.
		public string GetTextValue (string key) {
			string text;
			return texts.TryGetValue (key, out text) ? text : null;
		}
	}
}
