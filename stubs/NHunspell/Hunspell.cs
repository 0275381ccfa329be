// Stands in for NHunspell (class NHunspell.Hunspell), which NuGet does not serve. Only the
// members that src/Utilities/ValidControlsUtility.cs calls are here: the constructor with the
// .aff and .dic paths, Spell, Suggest and Dispose. The work is handed to the managed
// WeCantSpell.Hunspell library, which reads the same Hunspell dictionary files.
using System;
using System.Collections.Generic;
using System.Linq;
using WeCantSpell.Hunspell;

namespace NHunspell
{
    public class Hunspell : IDisposable
    {
        private readonly WordList wordList;

        /// <summary>
        /// Loads the dictionary; the argument order is NHunspell's (affix file first).
        /// </summary>
        public Hunspell(string affFile, string dictFile)
        {
            wordList = WordList.CreateFromFiles(dictFile, affFile);
        }

        public bool Spell(string word)
        {
            return wordList.Check(word);
        }

        public List<string> Suggest(string word)
        {
            return wordList.Suggest(word).ToList();
        }

        public void Dispose()
        {
        }
    }
}
