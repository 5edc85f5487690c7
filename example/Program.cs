/*
 * Reads the file named by the first argument, parses the next three as integers, and prints what
 * LookupKeywords returns.
 */
using System;
using System.IO;
namespace HQKeywordsGrabber {
   // Usage: FILE LIMIT SUMMARY_KEYWORDS PART_KEYWORDS
   class Program {
      static void Main(string[] args) {
         string text = File.ReadAllText(args[0]);
         Console.WriteLine(new KeyGrab().LookupKeywords(text, int.Parse(args[1]), int.Parse(args[2]),
            int.Parse(args[3])));
      }
   }
}
