/*
 * These tests read small XML files, written to the test profile, with XmlParser. They cover a
 * scaled range record shown in an mTextBox, code 4 for an unparsable field, list records read
 * through get_array, selections written back with put_array_selected, and the changed flag. Read
 * wraps the records in an XM500 root and asserts that the read succeeds. Field returns one field
 * of a record.
 */
using System.IO;
using Xunit;

namespace XM500_Configurator.Tests
{
    public class XmlParserTests
    {
        private static XmlParser Read(string records)
        {
            string file = Path.Combine(Ui.Home, "parser.xml");
            File.WriteAllText(file, "<XM500>" + records + "</XM500>");
            XmlParser parser = new XmlParser();
            Assert.True(parser.read(file));
            return parser;
        }

        private static string Field(XmlParser parser, string tag, int field)
        {
            string data = "";
            parser.get(ref data, tag, 1, field);
            return data;
        }

        [Fact]
        public void RangeRecordWithDecimalsIsShownAndStoredScaled()
        {
            // Value 125 with 2 decimals gives 1.25. The limits 10 and 1000 become 0.1 and 10, each
            // divided by 100.
            XmlParser parser = Read("<S39>39,RATIO,0,0,0,125,2,10,1000</S39>");
            mTextBox ratio = new mTextBox();
            ratio.id = frmEnum.eId.e_magRatioTextBox;

            Assert.Equal(0, parser.init(ratio));
            // The expected text uses double.ToString, so the decimal separator follows the current
            // culture, as the form's own text does.
            Assert.Equal((1.25).ToString(), ratio.Text);
            Assert.Equal(0.1f, ratio.fMin);
            Assert.Equal(10f, ratio.fMax);

            ratio.Text = (2.5).ToString();
            // 2.5 is scaled back by 100, so field 6 stores 250.
            parser.put(ratio, "S39", 1, 6);
            Assert.Equal("250", Field(parser, "S39", 6));
        }

        [Fact]
        public void RangeRecordThatDoesNotParseStopsWithCode4()
        {
            // The minimum field is x, which does not parse.
            XmlParser parser = Read("<S39>39,RATIO,0,0,0,125,2,x,1000</S39>");
            mTextBox ratio = new mTextBox();
            ratio.id = frmEnum.eId.e_magRatioTextBox;

            int result = 0;
            // init shows a message box for the format error. With no answers given, WithDialogs
            // closes the box and records its text.
            var seen = Ui.WithDialogs(() => result = parser.init(ratio));

            Assert.Equal(4, result);
            Assert.Contains("Format Exception", seen[0]);
        }

        [Fact]
        public void ListRecordGivesItemsAndSelectedIndex()
        {
            // S3 stores index 5, which is past its two items.
            XmlParser parser = Read("<S0>0,ACTIVE,0,0,0,2,UNUSED,USED,1</S0><S3>3,ACTIVE,0,0,0,2,UNUSED,USED,5</S3>");
            object[] items;
            string selected = "";
            bool spn;

            Assert.Equal(0, parser.get_array(out items, "S0", ref selected, out spn));
            Assert.Equal(new object[] { "UNUSED", "USED" }, items);
            Assert.Equal("USED", selected);
            // An index past the list falls back to the first item.
            parser.get_array(out items, "S3", ref selected, out spn);
            Assert.Equal("UNUSED", selected);
            // A tag that is not in the file gives result 3.
            Assert.Equal(3, parser.get_array(out items, "S9", ref selected, out spn));
        }

        [Fact]
        public void PutArraySelectedWritesTheIndexOfTheShownItem()
        {
            XmlParser parser = Read("<S0>0,ACTIVE,0,0,0,2,UNUSED,USED,1</S0>" +
                "<M2>2,SPEED UNITS,0,0,0,2,ENGLISH,METRIC,0</M2>" +
                "<S2>2,DIG IN 1 SPN,0,0,0,3,NONE,701,702,0</S2>");
            object[] items;
            string selected = "";
            bool spn;

            parser.put_array_selected("S0", "UNUSED");
            parser.get_array(out items, "S0", ref selected, out spn);
            Assert.Equal("UNUSED", selected);

            // Shown texts are translated back to the stored items.
            parser.put_array_selected("M2", "METRIC (KPH)");
            Assert.Equal("1", Field(parser, "M2", 9));
            parser.get_array(out items, "S2", ref selected, out spn);
            // The S2 record is reported as an SPN list. The shown text of items[2] is stored back
            // as index 2.
            Assert.True(spn);
            parser.put_array_selected("S2", (string)items[2]);
            Assert.Equal("2", Field(parser, "S2", 10));

            // A text that is no item stores nothing.
            parser.put_array_selected("S0", "MAYBE");
            // S0 keeps the 0 written by the first put_array_selected.
            Assert.Equal("0", Field(parser, "S0", 9));
        }

        [Fact]
        public void DataChangedOnlyWhenAStoredValueDiffers()
        {
            XmlParser parser = Read("<S38>38,TEETH,0,0,0,100,0,1,500</S38>");
            Assert.False(parser.data_changed());

            parser.put("100", "S38", 1, 6);
            // Writing the value that is already stored does not count as a change.
            Assert.False(parser.data_changed());

            parser.put("120", "S38", 1, 6);
            Assert.True(parser.data_changed());

            // Saving clears the changed flag.
            Assert.True(parser.save(Path.Combine(Ui.Home, "saved.xml")));
            Assert.False(parser.data_changed());
        }
    }
}
