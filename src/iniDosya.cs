/*
 * Reads settings from an INI-style text file. Each lookup rereads the whole file line by line. It
 * tracks the current [section] header and compares section and key names without regard to case.
 */
using System;
using System.IO;

namespace SelveVia
{
    class iniDosya
    {
        private string dosyaYolu;

        public iniDosya(string dosyaYolu)
        {
            this.dosyaYolu = dosyaYolu;
        }

        // [bolum] içindeki anahtarın değerini döndürür, yoksa boş metin
        public string oku(string bolum, string anahtar)
        {
            string aktifBolum = "";
            // There is no caching, so edits to the file show up on the next call. A missing file
            // makes File.ReadAllLines throw.
            foreach (string satir in File.ReadAllLines(dosyaYolu))
            {
                string s = satir.Trim();
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    // "[ database ]" becomes "database" once the brackets are cut and the text is
                    // trimmed.
                    aktifBolum = s.Substring(1, s.Length - 2).Trim();
                }
                else if (s.Contains("=") && String.Equals(aktifBolum, bolum, StringComparison.OrdinalIgnoreCase))
                {
                    int esit = s.IndexOf('=');
                    // The key is the text before the first '=', so "a=b=c" gives "b=c" for key
                    // "a". The first matching line in the section wins.
                    if (String.Equals(s.Substring(0, esit).Trim(), anahtar, StringComparison.OrdinalIgnoreCase))
                        return s.Substring(esit + 1).Trim();
                }
            }
            return "";
        }
    }
}
