/*
 * Shortens dot-separated text one level at a time. Each level first cuts the next part longer than
 * one character down to its first letter, from left to right. Levels left over after the leading
 * parts are used up remove characters from the last part. Empty parts from doubled, leading or
 * trailing dots are dropped, so those dots disappear from the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elnolin.Converters
{
    /// <summary>
    /// String shortener that abbreviates the dot separated parts of a text.
    /// </summary>
    public class PointBasedTextShortener : ITextShortener
    {
        /// <inheritdoc />
        public string Shorten(string text, int level)
        {
            if (level == 0 || level < 0 || string.IsNullOrEmpty(text)) return text;
            List<string> tails = GetTextTails(text);

            // With "System.Collections.Generic" and level 3, this step yields "S.C.Generic" and
            // reports 2 used. SetEndTail then spends the remaining 1 to give "S.C.Gener…".
            int usedLevel = SetStartTails(level, tails);

            if (level - usedLevel > 0)
                SetEndTail(level - usedLevel, tails);

            return GetText(tails);
        }

        /// <inheritdoc />
        public int GetMaxLevel(string text)
        {
            int count = 0;
            if (string.IsNullOrEmpty(text) || text.Length <= 2)
                return 0;
            List<string> tails = GetTextTails(text);

            if (tails != null && tails.Count > 0)
            {
                for (int i = 0; i < tails.Count - 1; i++)
                {
                    if (tails[i].Length > 1)
                    {
                        count++;
                    }
                }
                string last = tails[tails.Count - 1];
                if (last.Length > 2)
                    count += last.Length - 2;
            }

            // The extra count for several parts lets the level reach the point where SetEndTail
            // collapses the text. For "System.Collections.Generic" the count is 2 + 5 + 1 = 8.
            if (tails != null && tails.Count > 1)
                count++;

            return count;
        }

        private List<string> GetTextTails(string text)
        {
            var originalSplits = text.Split('.');
            // Dropping empty parts means "a..b" is treated as "a.b".
            var tails = originalSplits.Where(originalSplit => !originalSplit.Equals(string.Empty)).ToList();
            return tails;
        }

        private string GetText(List<string> tails)
        {
            string resultText = string.Empty;

            for (int i = 0; i < tails.Count; i++)
            {
                resultText += tails[i] + (i != tails.Count - 1 ? "." : string.Empty);
            }

            return resultText;
        }

        private void SetEndTail(int shortener, List<string> tails)
        {
            string last = tails[tails.Count - 1];
            // One more than the level is cut because the ellipsis takes a character's place. For
            // "Generic" with 1 remaining level, 5 letters are kept.
            int shortenAmount = last.Length - shortener - 1;
            // When fewer than two characters would remain, the whole text collapses to the last
            // part alone. It is cut to two characters plus an ellipsis, and the abbreviated
            // leading parts are discarded.
            if (shortenAmount < 2)
            {
                tails.Clear();
                tails.Add(last.Length > 2 ? last.Substring(0, 2) + "…" : last);
                return;
            }
            tails[tails.Count - 1] = last.Substring(0, Math.Max(1, shortenAmount)) + "…";
        }

        private int SetStartTails(int level, List<string> tails)
        {
            int resultShortener = 0;
            {
                // There are at most as many iterations as parts before the last, and never more
                // than the level.
                int amount = tails.Count - 1 > level ? level : tails.Count - 1;
                for (int i = 0; i < amount; i++)
                {
                    int currentIndex = GetCurrentIndex(i, tails);
                    // The last index is reached only when no earlier part longer than one
                    // character remains. The last part is then cut by two characters and given an
                    // ellipsis.
                    if (currentIndex != tails.Count - 1)
                    {
                        var currentTail = tails[currentIndex];
                        tails[currentIndex] = currentTail.Substring(0, 1);
                        resultShortener++;
                    }
                    else
                    {
                        string currentTail = tails[tails.Count - 1];
                        tails[tails.Count - 1] = currentTail.Substring(0, Math.Max(1, currentTail.Length - 2)) + "…";
                        resultShortener++;
                    }
                    // Moves the loop index onto the part just shortened, so the increment makes
                    // the next search start after it.
                    i = currentIndex;
                }
            }
            return resultShortener;
        }

        /// <summary>
        /// Returns the first index from the given one whose part is longer than one character,
        /// falling back to the last index.
        /// </summary>
        private int GetCurrentIndex(int index, List<string> tails)
        {
            for (int i = index; i < tails.Count; i++)
            {
                if (tails[i].Length > 1)
                    return i;
            }
            return tails.Count - 1;
        }
    }
}
