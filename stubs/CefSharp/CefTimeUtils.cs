// Stand-in for CefSharp (not served): the time converter hook. The converter is kept; the stand-in's cookies hold
// DateTime values directly, so it is not called.
using System;

namespace CefSharp.Internals
{
    public interface IBaseTimeConverter
    {
        DateTime FromBaseTimeToDateTime(long val);

        long FromDateTimeToBaseTime(DateTime dateTime);
    }

    public static class CefTimeUtils
    {
        internal static IBaseTimeConverter? Converter { get; private set; }

        public static void UseBaseTimeConveter(IBaseTimeConverter converter) => Converter = converter;
    }
}
