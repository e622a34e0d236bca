/*
 * Checks ConvTime's conversions between time strings and seconds; each test builds its own
 * instance. The expected values show hms2sec reading the colon fields before the parenthesis, and
 * sec2hms dropping the hour field below one hour.
 */
using TestUtil;
using NUnit.Framework;
using Util;

namespace TestUtil
{
    /// <summary>
    /// ConvTimeクラスをテストするクラス
    /// </summary>
    [TestFixture()]
    public class TestConvTime
    {
        [Test()]
        public void Testコンスト()
        {
            ConvTime convTime = new ConvTime();

            Assert.AreEqual(3, convTime.hms2sec("00:03 (3 sec)"));
        }

        [Test()]
        public void Test秒に変換()
        {
            ConvTime convTime = new ConvTime();

            Assert.AreEqual(3,    convTime.hms2sec("00:03 (3 sec)"));
            // Expected 3781 is 1*3600 + 3*60 + 1 from the colon fields, so the differing figure in
            // parentheses is not used.
            Assert.AreEqual(3781, convTime.hms2sec("01:03:01 (3663 sec)"));
            Assert.AreEqual(63,   convTime.hms2sec("01:03 (63 sec)"));
            // Four colon fields are expected to give 0 rather than an exception.
            Assert.AreEqual(0,    convTime.hms2sec("01:02:03:04 (XX)"));
        }

        [Test()]
        public void Test時間文字列をカッコ抜きに()
        {
            ConvTime convTime = new ConvTime();

            Assert.AreEqual("00:03", convTime.TimeRemovParen("00:03 (3 sec)"));
        }

        [Test()]
        public void Test秒をHMSに変換()
        {
            ConvTime convTime = new ConvTime();

            Assert.AreEqual("01:00:10", convTime.sec2hms(3610));
            Assert.AreEqual("00:10", convTime.sec2hms(10));
            Assert.AreEqual("01:05", convTime.sec2hms(65));
        }



    }
}
