/*
 * Pairs a display string with a flag marking whether the entry is highlighted, and the constructor
 * sets both.
 */
using System;

namespace BELRINIX.Controls
{
    public class ListItem
    {
        private string text;
        private bool highlight;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public bool Highlight
        {
            get { return highlight; }
            set { highlight = value; }
        }

        public ListItem(String text, bool highlight)
        {
            Text = text;
            Highlight = highlight;
        }
    }
}
