/*
 * Splits a text into tokens at the given delimiter characters and exposes them through an indexer
 * and an enumerator. Each constructor splits first, then cleans every piece in place with
 * RemoveExtraDelimiters. Empty pieces from adjacent delimiters are kept, so token positions line
 * up with the split. The indexer returns an empty string past the end, which lets callers look one
 * or two tokens ahead without bounds checks.
 */
using System;
using System.Collections;
namespace HQKeywordsGrabber {
   public class TokensCollection : IEnumerable {
      private string[] elements;
      private readonly char[] default_delimiters ={ ' ', '.', ')', '(', '?', '!', '\n', '\r', '"', '/', '\\', 
						  ',', '*', '|' };
      public TokensCollection(string source, char[] delimiters) {
         int i = 0;
         elements = source.Split(delimiters);
         foreach(string s in elements) {
            elements[i++] = RemoveExtraDelimiters(s, delimiters);
         }
      }
      public TokensCollection(string source) {
         int i = 0;
         elements = source.Split(default_delimiters);
         foreach(string s in elements) {
            elements[i++] = RemoveExtraDelimiters(s, default_delimiters);
         }
      }
      public string this[int index] {
         get {
            if(index < elements.Length) {
               return elements[index];
            } else {
               return string.Empty;
            }
         }
         set {
            elements[index] = value;
         }
      }
      // IEnumerable Interface Implementation:
      //   Declaration of the GetEnumerator() method 
      //   required by IEnumerable
      public IEnumerator GetEnumerator() {
         return new TokenEnumerator(this);
      }
      /// <summary>
      /// Removes only the first occurrence of each delimiter character, then trims, so "x..y" with
      /// '.' as a delimiter becomes "x.y".
      /// </summary>
      private string RemoveExtraDelimiters(string word, char[] delimiters) {
         string retStr = word;
         foreach(char c in delimiters) {
            if(retStr.IndexOf(c) != -1) {
               retStr = retStr.Remove(retStr.IndexOf(c), 1);
            }
         }
         return retStr.Trim();
      }
      // Inner class implements IEnumerator interface:
      private class TokenEnumerator : IEnumerator {
         private int position = -1;
         private TokensCollection t;

         public TokenEnumerator(TokensCollection t) {
            this.t = t;
         }


         // Declare the MoveNext method required by IEnumerator:
         public bool MoveNext() {
            // At the last index this returns false and leaves position unchanged, so Current still
            // yields the last element.
            if(position < t.elements.Length - 1) {
               position++;
               return true;
            } else {
               return false;
            }
         }

         // Declare the Reset method required by IEnumerator:
         public void Reset() {
            position = -1;
         }

         // Declare the Current property required by IEnumerator:
         public object Current {
            // Reads the collection's elements array directly, so values written through the
            // indexer's setter show up during enumeration.
            get {
               return t.elements[position];
            }
         }
      }
   }
}
