using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using Xunit;

namespace UchuujinTranslateBox
{
    public class FormTests
    {
        static T Field<T>(Form form, string name)
        {
            return (T)typeof(Form).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void StartLoadsTablesAndShowsBox()
        {
            using (Form form = new Form())
            {
                Assert.Equal(0x41, Field<Dictionary<char, int>>(form, "table")['A']);
                Assert.Equal(16, Field<Dictionary<int, int>>(form, "widthFont")[0x4D]);
                Image shown = Field<NichiBox>(form, "nichiBox").Image;
                Assert.Same(Field<Image>(form, "boxImg"), shown);
                Assert.Equal(new Size(372, 74), shown.Size);
            }
        }
    }
}
