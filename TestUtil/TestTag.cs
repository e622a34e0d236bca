/*
 * Checks that TaginfGet reads file facts and tag fields from one sample MP3 in the TestData
 * directory into an MP3Data. SetUp runs before every test and rebuilds path and tagData from that
 * file, so the tests share no results and need no order.
 */
using TestUtil;
using System;
using NUnit.Framework;
using Util;

namespace TestUtil
{
    /// <summary>
    /// TaginfGetクラスをテストするクラス
    /// </summary>
    [TestFixture()]
    public class TestTag
    {
        MP3Data tagData;
        string path;

        [SetUp()]
        public void setup()
        {
            path = TestData.Dir + "/" + "artist04 - title04.mp3";
            TaginfGet taginf = new TaginfGet(path);

            tagData = taginf.mp3data;
        }

        [Test()]
        public void Testコンスト()
        {
            path = TestData.Dir + "/" + "artist04 - title04.mp3";
            TaginfGet taginf = new TaginfGet(path);

            MP3Data mp3data = taginf.mp3data;

            Assert.AreEqual("title04", mp3data.title);
            Assert.AreEqual("artist04", mp3data.artist);
        }

        [Test()]
        public void ファイル関係()
        {
            Assert.AreEqual(path,                   tagData.fullPath);
            // The expected name drops both the directory and the .mp3 extension.
            Assert.AreEqual(@"artist04 - title04",  tagData.fileName);
            // fileSize must equal the byte length the file system reports.
            Assert.AreEqual(new System.IO.FileInfo(path).Length, tagData.fileSize);

            DateTime day = DateTime.Parse("2008/07/22 11:36:42");
        }

        [Test()]
        public void Tag関係()
        {
            Assert.AreEqual("title04",  tagData.title);
            Assert.AreEqual("artist04", tagData.artist);
            Assert.AreEqual("Root",     tagData.album);
            // Tag fields with no value in the sample are expected as empty strings, not null.
            Assert.AreEqual("",         tagData.coment);
            Assert.AreEqual("",         tagData.credit);
            Assert.AreEqual("",         tagData.genr);
            Assert.AreEqual("04",       tagData.track);
            Assert.AreEqual("00:04",    tagData.playTime);
        }

    }
}
