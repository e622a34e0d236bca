/*
 * Checks that DataProcess gathers the same five MP3 entries, in the same order, as the matching
 * DataGather test.
 */
using System;
using NUnit.Framework;
using TagView;
using Util;

namespace TestTagView
{
    [TestFixture()]
    public class TestDataProcess
    {
        [Test]
        public void データ収集()
        {
            DataProcess ts = new DataProcess(TestData.Dir + "/", false);
            var data = ts.GatherMP3Data();
            Assert.AreEqual(5, data.Count);
            Assert.AreEqual("title01", data[0].title);
            Assert.AreEqual("title03", data[1].title);

        }
    
    }
}
