using System;
using System.Collections.Generic;
using App.Flyouts;
using IxreVik.Game.Chess;

namespace Pages
{
    /// <summary>
    /// A book whose path starts with ResourceKeys.Ej() (OpenbookLoader.LoadBookItems). Nothing in
    /// the program defines how such a book is laid out, so it yields no moves: LoadZipObk stops
    /// with NotSupportedException, which ends the lookup in the caller's error path.
    /// </summary>
    class OpenbookReader
    {
        readonly string path;

        public OpenbookReader(string path)
        {
            this.path = path;
        }

        public List<BookItem> LoadZipObk(Board situation, bool getCnMove, int limitBalance)
        {
            throw new NotSupportedException("The layout of the book " + path + " is not defined; it cannot be read.");
        }
    }

    /// <summary>
    /// The type of a local that OpenbookLoader.LoadOpenbooks declares and leaves null; nothing
    /// else uses it.
    /// </summary>
    class SecurityBook
    {
    }
}
