/*
 * NUnit tests that build DataGather over the shared TestData.Dir folder and check the file counts,
 * paths and MP3 titles it reports. Passing true raises the count from 5 to 8 and lists a file
 * under sub1, so that flag brings in subfolder files.
 */
using System;
using TagView;
using NUnit.Framework;
using Util;

namespace TestTagView
{
    [TestFixture()]
    public class TestDataGather
    {
        /// <summary>
        /// Replaced with a fresh instance by setup before every test.
        /// </summary>
        private DataGather list;

        [SetUp]
        public void setup()
        {
            list = new DataGather(TestData.Dir + "/");
        }

        [Test]
        public void testコンスト()
        {
            DataGather list = new DataGather(TestData.Dir + "/");
            // Without the flag the count matches the explicit false case below.
            Assert.AreEqual(5, list.getTagFileLength);

            DataGather list2 = new DataGather(TestData.Dir, true);
            Assert.AreEqual(8, list2.getTagFileLength);

            DataGather list3 = new DataGather(TestData.Dir + "/", false);
            Assert.AreEqual(5, list3.getTagFileLength);

            // Pointing at one file in the folder still reports 5, the same as the folder itself.
            DataGather list4 = new DataGather(TestData.Dir + "/artist01 - title01.MP3", false);
            Assert.AreEqual(5, list4.getTagFileLength);

            // A folder that does not exist gives zero rather than throwing.
            DataGather list5 = new DataGather(TestData.Dir + "/_NoWhere/", false);
            Assert.AreEqual(0, list5.getTagFileLength);
        }

        [Test]
        public void 対象ファイル()
        {
            DataGather list = new DataGather(TestData.Dir + "/", true);
            string[] data = list.getTargetFiles;

            Assert.Contains(TestData.Dir + "/artist01 - title01.MP3", data);
            Assert.Contains(TestData.Dir + "/sub1/sub01 - TITLE-sub01.mp3", data);
        }

        [Test]
        public void MP3コンテンツ取得()
        {
            DataGather list = new DataGather(TestData.Dir + "/", false);
            var data = list.GatherMP3Data();
            Assert.AreEqual(5, data.Count);
            // The index checks fix the order of the results as well as their content.
            Assert.AreEqual("title01", data[0].title);
            Assert.AreEqual("title03", data[1].title);
        }
    }
}
