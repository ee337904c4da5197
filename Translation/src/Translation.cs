/*
 * Keeps one shared table of key/text string pairs, seeded in the constructor, and returns the
 * stored text for a key, or the key itself when no pair has that key. Instance creates the shared
 * object lazily under a lock, and checkIfLanguageIsSet reports whether that has happened yet. The
 * _dict and _dict_temp properties swap whole tables under the same lock. TranslationDictionary
 * stores the pairs in a plain list and finds a key by scanning it from the front.
 */
using System;
using System.Collections.Generic;

namespace Translation
{
    /// <summary>
    /// Members take the default underlying values 0 through 5 in declaration order, so pl is 0 and
    /// de is 5.
    /// </summary>
    public enum LanguageName
    {
        pl,
        en,
        ru,
        tr,
        ro,
        de
    }

    public class dictionary
    {
        private static dictionary singleton;
        /// <summary>
        /// Static, so the lazy creation in Instance and the property accessors of every instance
        /// share this one lock.
        /// </summary>
        private static object obj = new object();
        private TranslationDictionary dict = new TranslationDictionary();
        /// <summary>
        /// Starts null and changes only through the _dict_temp setter.
        /// </summary>
        private TranslationDictionary dict_temp;

        /// <summary>
        /// Becomes true only once Instance has built the shared object; a dictionary created
        /// directly with new does not count.
        /// </summary>
        public static Boolean checkIfLanguageIsSet()
        {
            if (singleton == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public TranslationDictionary _dict
        {
            get
            {
                lock (obj)
                {
                    return this.dict;
                }

            }
            set
            {
                lock (obj)
                {
                    this.dict = value;
                }
            }
        }

        public TranslationDictionary _dict_temp
        {
            get
            {
                lock (obj)
                {
                    return this.dict_temp;
                }

            }
            set
            {
                lock (obj)
                {
                    this.dict_temp = value;
                }

            }
        }

        #region Singleton stuff
        public static dictionary Instance
        {
            get
            {
                // The outer test skips the lock once the object exists. The inner test stops two
                // threads that both saw null from each building an instance.
                if (singleton == null)
                {
                    lock (obj)
                    {
                        if (singleton == null)
                            singleton = new dictionary();
                    }
                }
                return singleton;
            }
        }
        #endregion

        /// <summary>
        /// Reads through TranslationDictionary's indexer, so an unknown key such as "X" comes back
        /// as "X" rather than throwing.
        /// </summary>
        public string this[string key]
        {

            get
            {
                return dict[key];
            }

        }


        /// <summary>
        /// The constructor is public, so extra instances can exist beside Instance, and each one
        /// seeds its own table.
        /// </summary>
        public dictionary()
        {

            dict.Add("Wybierz", "Wybierz");
            dict.Add("KALKULATOR SYSTEMÓW IP", "KALKULATOR SYSTEMÓW IP");
            dict.Add("Tabela kamer", "Tabela kamer");
            // These keys are strings, so a caller must look up "3", not the number 3.
            dict.Add("0", "Lp.");
            dict.Add("1", "Seria");
            dict.Add("2", "Model");
            dict.Add("3", "Liczba kamer");
            dict.Add("4", "kl/s");
            dict.Add("5", "Detekcja (%)");
            dict.Add("6", "Liczba dni");
            dict.Add("7", "Wybor strumienia I");
            dict.Add("8", "Wybór strumienia II");
            dict.Add("9", "Strumień dla jednej kamery [Mb/s]");
            dict.Add("10", "Strumień łączny [Mb/s]");
            dict.Add("11", "Zapotrzebowanie [TB]");
            dict.Add("12", "Usuń wiersz");
            dict.Add("Podsumowanie1", "Całkowita liczba kamer");
            dict.Add("Podsumowanie2", "Całkowity strumień [Mb/s]");
            dict.Add("Podsumowanie3", "Całkowite zapotrzebowanie [TB]");
            dict.Add("Podsumowanie4", "Ilość kart sieciowych na serwer");
            dict.Add("Podsumowanie5", "Potrzebna ilość serwerów");
            dict.Add("Button1", "Dodaj kolejne kamery");
            dict.Add("Button2", "PODSUMOWANIE");
            dict.Add("Stacje", "Stacje klienckie");
            dict.Add("Stacje1", "Ilość klientów");
            dict.Add("Stacje2", "Ilość oglądanych kamer per klient");
            dict.Add("Wybór", "Wybór jednostki serwerowej");
            dict.Add("Wybór1", "Model serwera");
            dict.Add("Wybór2", "Wielkość HDD");
            dict.Add("Wybór3", "RAID");
            dict.Add("Wynik Title", "Podsumowanie systemu IP");
            dict.Add("Kalkulacja", "Parametry systemu");
            dict.Add("Zapisz", "Zapisz");
            dict.Add("Komunikat", "*Została przekroczona standardowa ilość interfejsów sieciowych, w związku z tym prosimy o konsultację tego faktu z działem wsparcia/handlowym celem doposażenia serwera.");
            dict.Add("Podsumowanie6", "Dyski");
            dict.Add("Podsumowanie7", "Ilość klientów");
            dict.Add("Podsumowanie8", "Ilość oglądanych kamer per klient");

        }
    }

    [Serializable]
    public class TranslationDictionary : List<StringValuePair>
    {
        /// <summary>
        /// Appends without checking for an existing key, so duplicate keys can build up, and only
        /// the first one is ever read.
        /// </summary>
        public void Add(string key, string value)
        {
            Add(new StringValuePair(key, value));
        }

        public string this[string key]
        {
            get
            {
                string rval = key;
                // Find walks the list in order and returns the first pair whose key compares equal
                // as text, or null, in which case rval keeps the key.
                StringValuePair pair = Find(nvp => nvp.Key == key);
                if (pair != null)
                {
                    rval = pair.Value;
                }
                return rval;
            }
            set
            {
                // Overwrites the first matching pair in place; if no pair has the key, a new pair
                // goes on the end of the list.
                StringValuePair pair = Find(nvp => nvp.Key == key);
                if (pair != null)
                {
                    pair.Value = value;
                }
                else
                {
                    Add(new StringValuePair(key, value));
                }
            }
        }
    }

    [Serializable]
    public class StringValuePair
    {
        /// <summary>
        /// The empty constructor lets a pair be created first and then filled in through the public
        /// Key and Value setters.
        /// </summary>
        public StringValuePair() { }

        public StringValuePair(
            string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; set; }
        public string Value { get; set; }

    }
}
