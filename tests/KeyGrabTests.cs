/*
 * Checks KeyGrab.LookupKeywords by parsing its string result as XML and asserting on the count,
 * the words, bigrams and trigrams tables and the summary, then checks how TokensCollection splits
 * text. Tokens reads a table's token values in document order, so index checks test ranking.
 */
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Xunit;
namespace HQKeywordsGrabber {
   public class KeyGrabTests {
      /// <summary>
      /// The value 13.5 holds a dot that the expected summary keeps inside its sentence.
      /// </summary>
      private const string solarText = "Solar panels power homes and solar panels cut costs today. "
         + "The weather was mild and calm all day long here. "
         + "Solar panels cost 13.5 dollars per watt for solar panels power homes. "
         + "Solar panels power cars and solar panels power boats on lakes. "
         + "Solar energy rises as solar panels power more homes.";
      /// <summary>
      /// Its dotted address must not be taken as sentence ends.
      /// </summary>
      private const string shopSentence = "Solar panels and solar power are sold at shop.example.com for "
         + "homes with solar panels and solar power needs.";
      private const string shopText = shopSentence
         + "\nSolar energy is growing fast. Solar panels convert sunlight into solar power for homes.";

      private static XElement Run(string text, int limit, int summaryKeywordsRequired, int partKeywordsRequired) {
         return XElement.Parse(new KeyGrab().LookupKeywords(text, limit, summaryKeywordsRequired,
            partKeywordsRequired));
      }
      private static string[] Tokens(XElement results, string table) {
         return results.Element(table).Elements().Select(e => e.Element("token").Value).ToArray();
      }

      [Fact]
      public void KeywordsAreCountedOrderedByFrequencyAndCutAtLimit() {
         // Limit 2 cuts the words table to solar (3 times) and panels (2).
         XElement r = Run("Solar panels power homes. Solar panels cut costs. Solar energy rises.", 2, 2, 4);
         // 8 words, 7 bigrams and 5 trigrams: none spans the end of a sentence.
         Assert.Equal("20", r.Element("count").Value);
         Assert.Equal(new[] { "solar", "panels" }, Tokens(r, "words"));
         Assert.Equal(new[] { "3", "2" }, r.Element("words").Elements("word").Select(e => e.Element("frequency").Value));
         Assert.Equal("solar panels", Tokens(r, "bigrams")[0]);
         Assert.Equal(2, Tokens(r, "trigrams").Length);
      }

      [Fact]
      public void WordsNeedThreeToThirtyLettersNoStopwordAndFewerThanHalfDigits() {
         string thirty = new string('x', 30);
         // Ab is too short, the is a stopword and the 31-letter run is too long, while thirty x's
         // is kept.
         XElement r = Run("Ab the solar 12345 r2d2x ab1cd &amp; " + thirty + " " + thirty + "x", 10, 2, 4);
         Assert.Equal(new[] { "ab1cd", "solar", thirty }, Tokens(r, "words").OrderBy(s => s));
         // An n-gram needs each of its words accepted.
         Assert.Empty(Tokens(r, "bigrams"));
      }

      [Fact]
      public void SummaryTakesUpToThreeRichestSentencesInInputOrder() {
         // Fixes the culture so results don't vary by machine.
         CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
         // The weather and cars sentences are dropped, and the kept three are joined with no
         // separator.
         Assert.Equal("Solar panels power homes and solar panels cut costs today."
            + "Solar panels cost 13.5 dollars per watt for solar panels power homes."
            + "Solar energy rises as solar panels power more homes.", Run(solarText, 5, 2, 4).Element("summary").Value);
      }

      [Fact]
      public void SummaryRetriesWithLowerRequirementsAndIsEmptyForEmptyText() {
         // No sentence holds 20 keywords, yet the test expects the first sentence, so the
         // requirements must be lowered.
         Assert.Equal("Solar panels power homes and solar panels cut costs today.",
            Run(solarText, 5, 20, 20).Element("summary").Value);
         // Empty input gives a count of 0 and an empty summary rather than an error.
         XElement r = Run("", 3, 2, 4);
         Assert.Equal("0", r.Element("count").Value);
         Assert.Equal("", r.Element("summary").Value);
      }

      [Fact]
      public void SummaryKeepsDottedAddressesWhole() {
         // Contains, not Equal, because other sentences of shopText may also be chosen.
         Assert.Contains(shopSentence, Run(shopText, 3, 2, 4).Element("summary").Value);
         // Past ten excluded tokens, the placeholders tmpword1 and tmpword10 must not mix.
         string links = "Links a0.org a1.org a2.org a3.org a4.org a5.org a6.org a7.org a8.org a9.org here.\n";
         Assert.Contains(shopSentence, Run(links + shopText, 3, 2, 4).Element("summary").Value);
      }
   }

   public class TokensCollectionTests {
      [Fact]
      public void SplitsOnGivenDelimitersKeepingEmptyTokens() {
         // Two adjacent semicolons yield one empty token between two and three.
         TokensCollection t = new TokensCollection("one,two;;three", new[] { ',', ';' });
         Assert.Equal(new[] { "one", "two", "", "three" }, t.Cast<string>());
         Assert.Equal("three", t[3]);
         // Index 4 is past the last token, yet it returns an empty string instead of throwing.
         Assert.Equal("", t[4]);
      }

      [Fact]
      public void DefaultDelimitersSplitOnSpaceAndPunctuation() {
         // Comma then space, space then parenthesis, and the closing parenthesis each leave an
         // empty token.
         Assert.Equal(new[] { "Hi", "", "there", "", "you", "" }, new TokensCollection("Hi, there (you)").Cast<string>());
      }
   }
}
