// Stands in for the iTextSharp 5 names of BaseColor's colours (BaseColor.BLACK, .WHITE, ...),
// which the served iTextSharp.LGPLv2.Core calls BaseColor.Black, .White, ... It sits in the
// global namespace so that a fully qualified iTextSharp.text.BaseColor.BLACK finds it too.
using iTextSharp.text;

public static class BaseColorNames
{
    extension(BaseColor)
    {
        public static BaseColor BLACK => BaseColor.Black;
        public static BaseColor WHITE => BaseColor.White;
        public static BaseColor RED => BaseColor.Red;
        public static BaseColor GREEN => BaseColor.Green;
        public static BaseColor BLUE => BaseColor.Blue;
        public static BaseColor LIGHT_GRAY => BaseColor.LightGray;
    }
}
