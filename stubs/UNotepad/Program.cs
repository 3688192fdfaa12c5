// Stand-in for the UNotepad editor, which is not part of this code: it only says that it started, and from where.
using System;
using System.Reflection;

namespace UNotepad
{
    class Program
    {
        static void Main()
        {
            Console.WriteLine("UNotepad started from " + Assembly.GetExecutingAssembly().Location);
        }
    }
}
