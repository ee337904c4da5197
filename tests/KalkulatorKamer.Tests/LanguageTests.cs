/*
 * Checks that each translation file holds every Polish key with a non-empty text, and that loading
 * it into the shared dictionary gives the expected translation.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Translation;
using Xunit;

namespace KalkulatorKamer.Tests
{
    public class LanguageTests
    {
        [Theory]
        [InlineData("en", "Button1", "Add more cameras")]
        [InlineData("ru", "Zapisz", "Сохранить")]
        public void TranslationFileHoldsEveryPolishKey(string language, string key, string text)
        {
            // Confirms that the shared dictionary starts in Polish, so no earlier test left
            // another language behind.
            Assert.Equal("Lp.", dictionary.Instance["0"]);
            TranslationDictionary loaded;
            using (FileStream file = File.OpenRead(Path.Combine(AppContext.BaseDirectory, language + ".xml")))
                loaded = (TranslationDictionary)new XmlSerializer(typeof(TranslationDictionary)).Deserialize(file);
            foreach (StringValuePair pair in new dictionary()._dict)
                Assert.Contains(loaded, p => p.Key == pair.Key && p.Value != "");

            try
            {
                // The finally block puts the Polish table back even when the assertion fails.
                dictionary.Instance._dict = loaded;
                Assert.Equal(text, dictionary.Instance[key]);
            }
            finally
            {
                dictionary.Instance._dict = new dictionary()._dict;
            }
        }
    }
}
