using System;
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;

namespace Norviren.Typhon.GigaNewsPlugin.HtmlParser
{
    public class HtmlParser
    {
        public string GetSearchedElementHtmlFromFullHtml(string html,
            string element, string action, string checkString, string selectElement)
        {
            if (html.Equals(string.Empty) || html.Contains("ESITIKLER"))
            {
                return string.Empty;
            }
            var doc = new HtmlAgilityPack.HtmlDocument();
            HtmlNode.ElementsFlags.Remove("form");
            doc.LoadHtml(html);
            if (element != null)
            {
                var searchedNode = doc.DocumentNode.SelectNodes(element);
                if (searchedNode != null)
                {
                    var linksWithPost = searchedNode.Where(x => checkString != null && x?.Attributes?[action] != null && x.Attributes[action].Value != null && x.Attributes[action].Value.Contains(checkString)).ToList();
                    var children = linksWithPost
                        .SelectMany(htmlNode => htmlNode.ChildNodes, (htmlNode, child) => new {htmlNode, child})
                        .Where(c => c.child.Name.Equals(selectElement))
                        .Select(c => c.child.OuterHtml)
                        .FirstOrDefault();
                    return children;
                }
            }
            return string.Empty;
        }

        public List<string> GetElements(string tableHtml, string searchElement)
        {
            List<HtmlNode> nodes = GetNodes(tableHtml, searchElement);
            if (nodes == null)
            {
                return null;
            }
            var finalStrings = new List<string>();
            var filteredNodes = nodes.ToList().Where(htmlNode => htmlNode.Name.Contains("td"));
            string text;
            foreach (HtmlNode node in filteredNodes)
            {
                text = GetText(node.InnerHtml);
                finalStrings.Add(text);
            }
            return finalStrings;
        }

        public double GetRadius(List<string> elements)
        {
            if (elements == null)
            {
                return 0.0;
            }
            double startRadius = 0.0;
            double endRadius = 0.0;
            string startRadiusText, endRadiusText;
            foreach (string element in elements)
            {
                if (element.ToLower().Contains("başlangıç"))
                {
                    startRadiusText = element.Replace("\r", string.Empty).ToArray().Where(ch => Char.IsNumber(ch) || Char.IsPunctuation(ch)).Aggregate(string.Empty, (current, ch) => current + ch);
                    Double.TryParse(startRadiusText, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out startRadius);
                }
                if (element.ToLower().Contains("bitiş"))
                {
                    endRadiusText = element.Replace("\r", string.Empty).ToArray().Where(ch => Char.IsNumber(ch) || Char.IsPunctuation(ch)).Aggregate(string.Empty, (current, ch) => current + ch);
                    Double.TryParse(endRadiusText, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out endRadius);
                }
            }
            double finalRadius = 0.0;
            if (startRadius != 0.0 && endRadius != 0.0)
            {
                finalRadius = startRadius - endRadius;
            }
            return finalRadius;
        }

        /// <summary>
        /// Such as GetElements only this method gets html nodes
        /// but this methods returns all nodes.
        /// </summary>
        public List<HtmlNode> GetNodes(string html, string element)
        {
            if (html != null && !html.Equals(string.Empty))
            {
                _childNodes = new List<HtmlNode>();
                var doc = new HtmlAgilityPack.HtmlDocument
                {
                    OptionFixNestedTags = true,
                    OptionAutoCloseOnEnd = true
                };
                doc.LoadHtml(html);
                if (doc.DocumentNode != null)
                {
                    var nodes = doc.DocumentNode.SelectNodes(element);
                    if (nodes != null)
                    {
                        foreach (HtmlNode node in nodes)
                        {
                            GetChildren(node);
                        }
                    }
                }
                return _childNodes;
            }
            return null;
        }

        private static void GetChildren(HtmlNode node)
        {
            if (!node.HasChildNodes)
            {
                return;
            }
            foreach (HtmlNode child in node.ChildNodes)
            {
                _childNodes.Add(child);
                if (node.HasChildNodes)
                {
                    GetChildren(child);
                }
            }
        }

        private static string GetText(string text)
        {
            return text.Replace("\n", string.Empty)
                .Replace("\r", string.Empty)
                .ToArray().Where(ch => !ch.Equals('\t'))
                .Where(ch => !ch.Equals('\r'))
                .Where(ch => !ch.Equals('\n'))
                .Where(ch => Char.IsNumber(ch) || Char.IsLetter(ch) || Char.IsWhiteSpace(ch) || Char.IsPunctuation(ch))
                .Aggregate(string.Empty, (current, ch) => current + ch);
        }

        private static List<HtmlNode> _childNodes = new List<HtmlNode>();
    }
}
