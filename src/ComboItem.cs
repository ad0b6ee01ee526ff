/*
 * Pairs a display text with a value for combo boxes. ToString returns Text, so a list shows Text
 * while code reads Value.
 */
namespace SelreTor
{
    public class ComboItem
    {
        public string Text { get; set; }
        public string Value { get; set; }

        public ComboItem(string text, string value)
        {
            Text = text;
            Value = value;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
