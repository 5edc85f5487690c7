using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.Xml;
using System.Globalization;
using System.IO;
namespace HQKeywordsGrabber {
   /// <summary>
   /// Counts single words, bigrams and trigrams in a text, returns the most frequent ones as XML,
   /// and picks up to maxSentences keyword-rich sentences as a summary. The excludedTokens list
   /// is instance state refilled on every call, so one instance must not serve concurrent calls.
   /// </summary>
   public class KeyGrab {
      // Minimum and maximum parameters for determining which keywords and sentences to use
      // in a summary.
      private int _minKeywordMatches = 2;
      /// <summary>
      /// Floor for the partial-match requirement when the retry loop in GrabKeywords relaxes
      /// it; it is not lowered below 4.
      /// </summary>
      private int _minPartialMatches = 4;
      /// <summary>
      /// Minimum number of summary sentences wanted before GrabKeywords retries with lower keyword
      /// requirements.
      /// </summary>
      private int _minSentences = 1;
      /// <summary>
      /// Upper bound on the number of sentences placed in the summary.
      /// </summary>
      private int _maxSentences = 3;
      private int minKeywordMatches {
         get {
            return this._minKeywordMatches;
         }
         set {
            this._minKeywordMatches = value;
         }
      }
      private int minPartialMatches {
         get {
            return this._minPartialMatches;
         }
         set {
            this._minPartialMatches = value;
         }
      }
      private int minSentences {
         get {
            return this._minSentences;
         }
         set {
            this._minSentences = value;
         }
      }
      private int maxSentences {
         get {
            return this._maxSentences;
         }
         set {
            this._maxSentences = value;
         }
      }
      // Arraylist that contains urls and other tokens (array of excluded tokens) that should
      // be written to the summary as is.
      ArrayList excludedTokens = new ArrayList();
      /// <summary>
      /// Placeholder prefix for excluded tokens; the index is appended, so the first three become
      /// "tmpword0", "tmpword1" and "tmpword2". Input that already contains this text would be
      /// restored wrongly.
      /// </summary>
      private const string exclusionPrefix = "tmpword";
      // Array of characters that will be used to split the input string into words
      private char[] wordSeparators ={ ' ', '.', ')', '(', '?', '!', '\n', '\r', '"', '/', '\\', 
						  ',', '*', '|' };
      // Array of characters that will be used to split the input string before 
      // keywords are extracted. 
      private char[] exclusionSeparators ={ ' ', ')', '(', '?', '!', '\n', '\r', '"' };
      // Array of characters that will be used to split the input string into sentences
      private char[] sentSep ={ '.', '?', '!', '\n', '|' };

      public KeyGrab() {
      }
      public string LookupKeywords(string input, int limit, int summaryKeywordsRequired, 
         int partKeywordsRequired) {
         return GrabKeywords(input, limit, summaryKeywordsRequired, partKeywordsRequired);
      }
      /// <summary>
      /// Builds the n-gram tables, picks up to five top entries per table as summary keywords,
      /// builds a summary and falls back to lower requirements when too few sentences qualify.
      /// </summary>
      private string GrabKeywords(string input, int limit, int summaryKeywordsRequired, int
         partKeywordsRequired) {
         excludedTokens.Clear();
         DataTable[] results ={ new DataTable("words"), new DataTable("bigrams"), new DataTable
            ("trigrams") };
         results[0].Locale = CultureInfo.CurrentCulture;
         results[1].Locale = CultureInfo.CurrentCulture;
         results[2].Locale = CultureInfo.CurrentCulture;
         foreach(DataTable t in results) {
            t.Columns.Add("Word", typeof(String));
            t.Columns.Add("Count", typeof(int));
         }
         // Build a collection of words, with extra spaces and punctuation removed.
         // This collection is used for lookup purposes. 
         // ?!.|() is parsed out so that it does not matter whether a word is at the
         // beginning or end of the sentence.
         TokensCollection tokens = new TokensCollection(input.ToLower(), wordSeparators);
         // Split on the original casing and without '.', '/' or ',' so that URLs stay whole for
         // the exclusion list.
         TokensCollection urlExclusions = new TokensCollection(input, exclusionSeparators);

         // Identify urls and other strings that should be removed 
         // from the input string. 
         // A dataseries with stuff we do not want to match.
         // This is used when looking for sentences that contain n-grams.
         foreach(string str in urlExclusions) {
            // A token such as "example.com." passes this check, and its trailing period is
            // stripped below.
            if(isurl(str)) {
               if(str[str.Length - 1] == '.') {
                  // urls end with ".", which messes up keyword extraction,
                  // because they will trigger the end of a sentence. To solve this, 
                  // we lookup url with the period stripped off. 
                  excludedTokens.Add(str.Remove(str.Length - 1, 1));
               } else {
                  excludedTokens.Add(str);
               }
            }
         }
         // Stopwords are compared case-sensitively against lowercased tokens, so the capitalised
         // entries "I" and "Ms" never match.
         ArrayList stopWords = LoadStopWords();
         int mainCnt = -1;
         string bigword = string.Empty;
         string trigword = string.Empty;
         string nextWord = string.Empty;
         string wordAfterNext = string.Empty;

         // Look at each word and group them into n-grams    
         foreach(string word in tokens) {
            mainCnt++;
            // if the word is at least three characters long and not a stopword, add it to the
            // unigram store
            if(isword(word, stopWords)) {
               // The word itself also counts even when no bigram follows.
               IncrementCount(results[0], word);
               // Combine the word with next two words to see if we have a bigram
               // and a trigram. Then look the -gram up in the ngram storage.
               // This allows us to look at all the pieces of a gram separately, as 
               // well as in whole.  A keyword with more n-grams tends to get selected.
               bigword = word;
               // The indexer returns an empty string past the end, so reading ahead at the last
               // two tokens does not throw. The empty string then fails isword.
               nextWord = tokens[mainCnt + 1];
               trigword = word;
               // Split tokens can be empty, for example between ". " in the source, so an n-gram
               // is only counted when the adjacent tokens are themselves accepted words.
               if(isword(nextWord, stopWords)) {
                  bigword += " " + nextWord;
                  IncrementCount(results[1], bigword.Trim());
                  bigword = string.Empty;
                  trigword += " " + nextWord;
                  wordAfterNext = tokens[mainCnt + 2];
                  if(isword(wordAfterNext, stopWords)) {
                     trigword += " " + wordAfterNext;
                     IncrementCount(results[2], trigword.Trim());
                     trigword = string.Empty;
                  }
               } else {
                  bigword = string.Empty;
               }
            }
         }


         // limit the top data to five items per table, since saving can take a while
         // with large amounts of data.
         ArrayList summarywords = new ArrayList();
         // The unigrams, bigrams and trigrams each contribute up to five keywords, for at most 15
         // in all.
         foreach(DataTable t in results) {
            mainCnt = 0;
            // When counts are tied, the order returned by Select decides which entries make the
            // top five.
            foreach(DataRow rw in t.Select("", "Count desc")) {
               mainCnt++;
               summarywords.Add(rw[0].ToString());
               if(mainCnt >= 5) {
                  break;
               }
            }
         }


         // totalSentences is the total number of sentences identified in an input string. 
         int totalSentences = 0;
         // returnedSentences is the number of sentences returned in the summary
         int returnedSentences = 0;
         // Do the keyword lookup. If the level of abstraction produces less than the 
         // expected number of sentences in the summary (set in minSentences),
         // the algorithm is re-run with lower keyword requirements.
         string snippet = ExtractSummary(input, summarywords, summaryKeywordsRequired, 
            partKeywordsRequired, out totalSentences, out returnedSentences);
         // The retry only happens when the text has more than minSentences sentences, since
         // otherwise relaxing the requirements cannot help.
         if(returnedSentences < minSentences) {
            if(totalSentences > minSentences) {
               int keywordsRequired = summaryKeywordsRequired;
               int partsRequired = partKeywordsRequired;
               // Try most keywords matches and relax on partial matches. If that does not
               // do it, relax on both. 
               while(returnedSentences < minSentences && (keywordsRequired > minKeywordMatches ||
                  partsRequired > minPartialMatches)) {
                  if(partsRequired > minPartialMatches) {
                     partsRequired--;
                  }
                  snippet = ExtractSummary(input, summarywords, keywordsRequired, partsRequired,
                     out totalSentences, out returnedSentences);
                  // The loop stops early only when the count strictly exceeds minSentences; when it
                  // merely equals minSentences, the keyword requirement is still lowered once more
                  // before the loop condition ends it.
                  if(returnedSentences > minSentences) {
                     break;
                  }
                  if(keywordsRequired > minKeywordMatches) {
                     keywordsRequired--;
                  }
                  snippet = ExtractSummary(input, summarywords, keywordsRequired, partsRequired,
                     out totalSentences, out returnedSentences);
               }
            }
         }
         return CreateXmlOutput(results, limit, snippet);
      }

      private bool isurl(string url) {
         // Any token with a dotted word pair, such as "e.g" or "1.5", also matches, so decimals
         // and abbreviations end up in the exclusion list.
         Regex r = new Regex("([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?");
         if(r.IsMatch(url) || url.IndexOf("http://") != -1 || url.IndexOf("www.") != -1) {
            return true;
         }
         return false;
      }
      /// <summary>
      /// Processes an input string, returning a summary of the string based on keywords
      /// present in it.
      /// </summary>
      /// <param name="input">An input string (looks at the body of an article only).</param>
      /// <param name="kwords">List of keywords within the inpur string.</param>
      /// <param name="keywordsRequired">Number of keywords required in a sentence for it
      /// to be considered to be returned in the summary</param>
      /// <param name="partKeywordsRequired">Number of parts of compund keywords required in 
      /// a sentence for it to be considered to be returned in the summary</param>
      /// <param name="totalSentenceCount">Total sentences parset out from the input string</param>
      /// <param name="returnedSentenceCount">Sentences returned in the summary</param>
      private string ExtractSummary(string input, ArrayList kwords, int keywordsRequired, int 
         partKeywordsRequired, out int totalSentenceCount, out int returnedSentenceCount) {
         // Decimal separators between digits are swapped for "~" so that "3.5" does not end a
         // sentence. With a culture whose separator is ",", periods are left as they are.
         string decimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
         string standIn = "~";
         // Eliminate the dot, when it marks the decimal point in a number.
         // otherwise the sentence splitting will not work as expected.
         string tmpinput = ReplaceBetweenDigits(input, decimalSeparator, standIn);
         tmpinput = tmpinput.Replace('\r', ' ');


         // remove stuff that should not be parsed for sentences, but returned
         // as is. For example, urls.
         int i = 0;
         foreach(string s in excludedTokens) {
            // Replace substitutes every occurrence, and a short excluded token can also match
            // inside a longer one that appears later in the list.
            tmpinput = tmpinput.Replace(s, exclusionPrefix + i.ToString());
            i++;
         }



         // Split into sentences
         string[] sentences = tmpinput.Split(sentSep);
         ArrayList foundsentences = new ArrayList();
         ArrayList intermsentences = new ArrayList();
         ArrayList intermSentenceWeights = new ArrayList();
         string result = string.Empty;
         int matchCount = 0;
         int partialMatchCount = 0;
         int sentenceCount = 0;
         // Loop over sentences. If a sentence matches minimum number of keyords, then move
         // it to the new arraylist
         foreach(string sentence in sentences) {
            // Fragments of five characters or fewer are neither counted nor considered.
            if(sentence.Length > 5) {
               sentenceCount++;
               // Only look at sentences that contain more than three delimiters.
               if(CountDelimiters(sentence) > 3) {
                  String fullSentence = sentence;
                  // Convert source string back to original text.
                  // The index-to-text mapping depends on excludedTokens keeping the same order as
                  // the replacement loop above. Highest index first, so that restoring "tmpword1"
                  // does not cut into "tmpword10".
                  for(i = excludedTokens.Count - 1; i >= 0; i--) {
                     if(sentence.IndexOf(exclusionPrefix + i.ToString()) != -1) {
                        fullSentence = fullSentence.Replace(exclusionPrefix + i.ToString(),
                           excludedTokens[i].ToString());
                     }
                  }
                  fullSentence = fullSentence.Trim();
                  matchCount = countmatches(fullSentence, kwords, out partialMatchCount);
                  // Strictly greater: with keywordsRequired 2, a sentence needs at least 3
                  // whole-word keyword hits.
                  if(matchCount > keywordsRequired) {
                     // A middle slice of the sentence is used to drop near duplicates already
                     // taken. For a 20-character sentence this is characters 2 through 11. The
                     // slice is taken before the check, so fullSentence must be at least 2
                     // characters after trimming.
                     String slice = fullSentence.Substring(2, fullSentence.Length / 2);
                     if(!HasPartialMatch(foundsentences, slice)) {
                        // Add to the two arraylists, and also store rank in an array with the same 
                        // number of indexes.
                        foundsentences.Add(fullSentence);
                        intermsentences.Add(fullSentence);
                        intermSentenceWeights.Add(matchCount);
                     }
                  } else if(partialMatchCount > partKeywordsRequired) {
                     String slice = fullSentence.Substring(2, fullSentence.Length / 2);
                     if(!HasPartialMatch(foundsentences, slice)) {
                        // Add to the two arraylists and also store rank.
                        foundsentences.Add(fullSentence);
                        intermsentences.Add(fullSentence);
                        // Sentences admitted only on partial hits rank at half weight: 7 partial
                        // hits give a weight of 3.
                        intermSentenceWeights.Add(partialMatchCount / 2);
                     }
                  }
               }
            }
         }
         // This counts every qualifying sentence, not only the up to maxSentences that are
         // returned. GrabKeywords compares this value against minSentences.
         returnedSentenceCount = foundsentences.Count;
         totalSentenceCount = sentenceCount;
         // Go through sentences that matched and sort out the 
         // best ones.
         string chosensent = string.Empty;
         ArrayList intermIndexes = new ArrayList();
         ArrayList chosenIndexes = new ArrayList();
         ArrayList chosenSentences = new ArrayList();
         for(i = 1; i <= maxSentences; i++) {
            // TakeBestSentence removes the chosen sentence from foundsentences and its weight from
            // intermSentenceWeights, so each pass picks the next best. Ties go to the earliest
            // sentence.
            chosensent = TakeBestSentence(foundsentences, intermSentenceWeights);
            if(chosensent.Length > 0) {
               chosenSentences.Add(chosensent);
               // Positions in intermsentences reflect input order, because intermsentences itself
               // is never shrunk.
               intermIndexes.Add(intermsentences.IndexOf(chosensent));
               chosenIndexes.Add(intermsentences.IndexOf(chosensent));
            }

            if(foundsentences.Count == 0) {
               break;
            }
         }


         // Sort by preserving input order, otherwise summary is rather difficult to read
         int lowestIndex = 0;
         int chosenPosition = -1;
         int intermPosition = -1;
         StringBuilder sb = new StringBuilder();
         // Repeatedly take the smallest remaining index so that the chosen sentences are emitted
         // in their original order. Each sentence is followed by a "." whatever its original
         // terminator was.
         while(intermIndexes.Count > 0) {
            lowestIndex = (int)intermIndexes[0];
            foreach(int j in intermIndexes) {
               if(lowestIndex > j) {
                  lowestIndex = j;
               }
            }
            chosenPosition = chosenIndexes.IndexOf(lowestIndex);
            intermPosition = intermIndexes.IndexOf(lowestIndex);
            intermIndexes.RemoveAt(intermPosition);
            sb.Append(chosenSentences[chosenPosition].ToString());
            sb.Append(".");
         }
         result = sb.ToString();
         // Restore dots in numbers to their original form. Similar to what is done at the
         // beginning of this function, but in reverse order.
         result = ReplaceBetweenDigits(result, standIn, decimalSeparator);
         return result;
      }
      /// <summary>
      /// Change a string's content to a new character. 
      /// </summary>
      /// <param name="text">Input string.</param>
      /// <param name="from">Character to be replaced.</param>
      /// <param name="to">Character in the destination.</param>
      private string ReplaceBetweenDigits(string text, string from, string to) {
         int i = 0;
         int k = 0;
         i = text.IndexOf(from);
         while(i != -1) {
            k = i + 1;
            // Make sure that the period is inbetween two numbers.
            if((i > 0 && i < (text.Length - 1)) && (Char.IsDigit(text[i - 1]) && Char.IsDigit(text[i + 1]))) {
               text = text.Remove(i, from.Length);
               text = text.Insert(i, to);
            }
            // The search resumes after the match, so an inserted "to" that itself contains "from"
            // is not scanned again.
            i = text.IndexOf(from, k);
         }
         return text;
      }

      /// <summary>
      /// Returns and removes the entry with the strictly highest rank. sts and ranks must be
      /// parallel lists. Returns an empty string when they are empty.
      /// </summary>
      private string TakeBestSentence(ArrayList sts, ArrayList ranks) {
         // Return a sentence that matched more keywords than all the others.
         string output = string.Empty;
         int chosenrank = -1;
         int chosenindex = -1;
         int j = 0;
         // Find maximum rank. There may be multiple ranks with the same maximum value.
         foreach(int checkrank in ranks) {
            if(checkrank > chosenrank) {
               chosenrank = checkrank;
               chosenindex = j;
            }
            j++;
         }
         if(chosenindex > -1) {
            output = sts[chosenindex].ToString();
            // Remove string from both arraylists so that it is not looked at again.
            sts.RemoveAt(chosenindex);
            ranks.RemoveAt(chosenindex);
            return output;
         } else {
            return string.Empty;
         }
      }
      /// <summary>
      /// Case-insensitive substring check of the slice against sentences already chosen.
      /// </summary>
      private bool HasPartialMatch(ArrayList list, string sentence) {
         // Check for partial matches of the head of a sentence. 
         // This is done because we want to eliminate sentences that contain a cut-off
         // sentence.
         bool retval = false;
         string temp = sentence.ToLower();
         foreach(string s in list) {
            if(s.ToLower().IndexOf(temp) != -1) {
               retval = true;
               break;
            }
         }
         return retval;
      }

      private int CountDelimiters(string sentence) {
         // Counts the number of delimiter characters in a sentence, so as 
         // to provide a way to select sentences by it.
         int delimcnt = 0;
         char chk;
         string temp = sentence.Trim();
         for(int i = 0; i < temp.Length; i++) {
            chk = temp[i];
            if(IsInArray(chk, wordSeparators)) {
               delimcnt++;
            }
         }
         return delimcnt;
      }

      /// <summary>
      /// Returns whole-word keyword hits. partialMatchCount receives every substring hit, so it is
      /// always at least the return value. Only the first occurrence of each keyword is examined.
      /// </summary>
      private int countmatches(string sentence, ArrayList kwords, out int partialMatchCount) {
         // Count keywords that match the sentence. 
         int retval = 0;
         int matchPos = -1;
         partialMatchCount = 0;
         foreach(string s in kwords) {
            matchPos = sentence.ToLower().IndexOf(s.ToLower());
            // To ensure perfect match, check to see if the characters to the 
            // left or right of the word are a delimiter.
            // What if we are looking at two words in one: servicestate?
            // In that case we will see "service" and "state" as keywords, and "servicestate"
            // in the input string, however -- "service" will match two out of three letters in the 
            // word, since it sits at the value of its index for up to 7 characters.
            // "State" does not match at all, because our position established by matching 
            // "service" was at zero. So we have to make sure that what precedes or trails
            // must be a delimiter. Our array of valid delimiters is stored in array wordSeparators
            if(matchPos != -1) {
               // matchPos is an index into the lowercased text while it is used on the original
               // sentence. This relies on ToLower keeping the length unchanged.
               if(matchPos == 0 && (matchPos + s.Length) < sentence.Length) {
                  if(IsInArray(sentence[matchPos + s.Length], wordSeparators)) {
                     retval++;
                  }
               } else if(matchPos == 0 && (matchPos + s.Length) == sentence.Length) {
                  retval++;
               } else if((matchPos + s.Length) == sentence.Length) {
                  if(IsInArray(sentence[matchPos - 1], wordSeparators)) {
                     retval++;
                  }
               } else {
                  if(IsInArray(sentence[matchPos + s.Length], wordSeparators) &&
                     IsInArray(sentence[matchPos - 1], wordSeparators)) {
                     retval++;
                  }
               }
               partialMatchCount = partialMatchCount + 1;
            }
         }
         return retval;
      }

      private bool IsInArray(char c, char[] array) {
         bool found = false;
         foreach(char c1 in array) {
            if(c == c1) {
               found = true;
               break;
            }
         }
         return found;
      }
      /// <summary>
      /// Writes the results root element: a count of all distinct n-grams, up to limit rows per
      /// table ordered by frequency, and the summary text.
      /// </summary>
      private string CreateXmlOutput(DataTable[] results, int limit, string summary) {
         string out_str = string.Empty;
         // create XML document
         int len = 0;
         foreach(DataTable dt in results) {
            len += dt.Rows.Count;
         }
         MemoryStream mem = new MemoryStream();
         // XmlTextWriter is a very basic way to go about writing XML. It is avoided
         // in .NET 2.0 because better ways became available. It would be better to 
         // use XmlWriter on 2.0 platform.
         XmlTextWriter writer = new XmlTextWriter(mem, Encoding.UTF8);
         StreamReader reader = new StreamReader(mem);
         // An invariant NumberFormatInfo keeps the count free of culture-specific formatting.
         NumberFormatInfo nfi = new NumberFormatInfo();
         try {
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            writer.WriteStartElement("results");
            writer.WriteElementString("count", len.ToString(nfi));


            int k = 0;
            int cnt = 0;
            foreach(DataTable dt in results) {
               k = 0;
               cnt++;
               writer.WriteStartElement(dt.TableName);
               foreach(DataRow dr in dt.Select("", "Count desc")) {
                  k++;
                  // The table position decides the row element name: 1 gives word, 2 bigram, 3
                  // trigram.
                  writer.WriteStartElement(GetRowElementName(cnt));
                  writer.WriteElementString("token", dr[0].ToString());
                  writer.WriteElementString("frequency", dr[1].ToString());
                  writer.WriteEndElement();
                  // A limit of zero or less still writes one row per table, because the check runs
                  // after each row is written.
                  if(k >= limit) {
                     break;
                  }
               }
               writer.WriteEndElement();
            }


            // Write summary.
            writer.WriteElementString("summary", summary);
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Flush();
            // The writer must be flushed before rewinding, or the reader sees a partial document.
            mem.Seek(0, SeekOrigin.Begin);
            out_str = reader.ReadToEnd();
         } finally {
            reader.Close();
            writer.Close();
            mem.Close();
         }

         return out_str;
      }

      private string GetRowElementName(int i) {
         string retstr = string.Empty;
         switch(i) {
            case 1:
               retstr = "word";
               break;
            case 2:
               retstr = "bigram";
               break;
            case 3:
               retstr = "trigram";
               break;
            default:
               retstr = "ngram";
               break;
         }
         return retstr;
      }


      private bool IsHtmlEntity(string s) {
         // Check if a word looks like the HTML equivalent of an unprintable character.
         // Such words should not be looked at as potential keywords.
         s.Trim();
         if(s[0] == '&' && s[s.Length - 1] == ';') {
            return true;
         } else {
            return false;
         }
      }

      private bool isword(string word, ArrayList stopWords) {
         // Eliminate delimiter characters and words that are too short or too long. 
         // Also look at how many digits are in a word. A word cannot have many digits.
         // Avoid words with high number of digits and words that are too long or too
         // short. Also, avoid HTML entities that represent a non-printed character.
         if(word.Trim().Length > 2 && word.Trim().Length < 31 && stopWords.IndexOf(word) 
            == -1 && !IsHtmlEntity(word)) {
            int x = CountDigits(word.Trim());
            if(x < (word.Trim().Length / 2)) {
               return true;
            } else {
               return false;
            }
         } else {
            return false;
         }
      }

      private int CountDigits(string word) {
         // Count number of digits in a word.
         int retVal = 0;
         char c;
         for(int i = 0; i < word.Length; i++) {
            c = word[i];
            // Counts only the ASCII digits '0' to '9'.
            if(c >= '0' && c <= '9') {
               retVal++;
            }
         }
         return retVal;
      }

      /// <summary>
      /// Linear scan for each word, so counting is quadratic in the number of distinct n-grams.
      /// Comparison is ordinal and case-sensitive.
      /// </summary>
      private void IncrementCount(DataTable dt, string word) {
         // Raise the count of times a certain string is looked up.
         bool found = false;
         foreach(DataRow rw in dt.Rows) {
            if(rw[0].ToString() == word) {
               rw[1] = (int)rw[1] + 1;
               found = true;
               break;
            }
         }
         if(found == false) {
            dt.Rows.Add(new object[] { word, 1 });
         }
      }
      private ArrayList LoadStopWords() {
         // List of stopwords. 
         // Stopwords differ per language.
         ArrayList v = new ArrayList();
         v.Add("I");
         v.Add("a");
         v.Add("about");
         v.Add("also");
         v.Add("am");
         v.Add("an");
         v.Add("and");
         v.Add("any");
         v.Add("are");
         v.Add("as");
         v.Add("at");
         v.Add("be");
         v.Add("but");
         v.Add("by");
         v.Add("can");
         v.Add("com");
         v.Add("en");
         v.Add("for");
         v.Add("from");
         v.Add("had");
         v.Add("has");
         v.Add("have");
         v.Add("he");
         v.Add("her");
         v.Add("his");
         v.Add("how");
         v.Add("if");
         v.Add("in");
         v.Add("is");
         v.Add("it");
         v.Add("its");
         v.Add("la");
         v.Add("me");
         v.Add("Ms");
         v.Add("not");
         v.Add("of");
         v.Add("on");
         v.Add("once");
         v.Add("or");
         v.Add("our");
         v.Add("said");
         v.Add("say");
         v.Add("she");
         v.Add("that");
         v.Add("the");
         v.Add("the");
         v.Add("their");
         v.Add("this");
         v.Add("to");
         v.Add("und");
         v.Add("us");
         v.Add("used");
         v.Add("was");
         v.Add("we");
         v.Add("were");
         v.Add("what");
         v.Add("when");
         v.Add("where");
         v.Add("which");
         v.Add("who");
         v.Add("will");
         v.Add("with");
         v.Add("www");
         v.Add("you");
         v.Add("your");
         v.Add("&nbsp");
         v.Add("&nbsp;");
         return v;
      }
   }
}
