/*
 * Builds a throwaway folder of eight small ID3v2.4-tagged mp3 files, five at the top and three in
 * sub1, before any test in the assembly runs, and deletes it after all have finished. MakeMP3
 * gathers the text frames in memory so the tag size is known before the header is written, then
 * appends silent MPEG frames to give each file a 4 second play time.
 */
using System;
using System.IO;
using System.Text;
using NUnit.Framework;

/// <summary>
/// テスト用のmp3（ID3v2タグと4秒分のMPEGフレーム）を一時フォルダに作って、終わったら消す
/// </summary>
[SetUpFixture]
public class TestData
{
    //作ったフォルダ（F:\_TestDATA の代わり）
    public static string Dir;

    [OneTimeSetUp]
    public void MakeFiles()
    {
        // A GUID in the name keeps separate runs from sharing a folder.
        Dir = Path.Combine(Path.GetTempPath(), "_TestDATA" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Dir + "/sub1");
        // The first file has an upper-case extension and its track is "1/5", the number/total
        // form.
        MakeMP3("artist01 - title01.MP3", "title01", "artist01", "1/5");
        MakeMP3("artist02 - title02.mp3", "title02", "artist02", "3");
        MakeMP3("artist03 - title03.mp3", "title03", "artist03", "2");
        MakeMP3("artist04 - title04.mp3", "title04", "artist04", "4");
        MakeMP3("artist05 - title05.mp3", "title05", "artist05", "5");
        MakeMP3("sub1/sub01 - TITLE-sub01.mp3", "TITLE-sub01", "sub01", "1");
        MakeMP3("sub1/sub02 - さくら.mp3", "さくら", "サブ02", "2");
        MakeMP3("sub1/sub03 - title-sub03.mp3", "title-sub03", "sub03", "3");
    }

    [OneTimeTearDown]
    public void RemoveFiles()
    {
        Directory.Delete(Dir, true);
    }

    private static void MakeMP3(string name, string title, string artist, string track)
    {
        MemoryStream tag = new MemoryStream();
        WriteFrame(tag, "TIT2", title);
        WriteFrame(tag, "TPE1", artist);
        // Album is Sub1 for files under sub1 and Root otherwise, which the CSV test expects in its
        // first row.
        WriteFrame(tag, "TALB", name.StartsWith("sub1") ? "Sub1" : "Root");
        WriteFrame(tag, "TRCK", track);

        using (FileStream fs = File.Create(Dir + "/" + name))
        {
            //ID3v2.4 ヘッダ
            fs.Write(Encoding.ASCII.GetBytes("ID3"), 0, 3);
            // Version bytes 4 and 0, then a zero flags byte.
            fs.Write(new byte[] { 4, 0, 0 }, 0, 3);
            fs.Write(SyncSafe((int)tag.Length), 0, 4);
            tag.WriteTo(fs);
            //MPEG1 レイヤー3 32kbps 44.1kHz の無音フレーム(104バイト、26ms)を4秒分
            byte[] frame = new byte[104];
            // Only the header bytes are set and the rest of each frame stays zero; 154 frames × 26
            // ms ≈ 4.0 s.
            frame[0] = 0xFF; frame[1] = 0xFB; frame[2] = 0x10;
            for (int i = 0; i < 154; i++)
                fs.Write(frame, 0, frame.Length);
        }
    }

    //テキストフレーム（UTF-8）
    private static void WriteFrame(Stream s, string id, string text)
    {
        byte[] data = Encoding.UTF8.GetBytes(text);
        // Frame layout: four-byte id, sync-safe size counting the text plus one encoding byte, two
        // zero flag bytes, then encoding 3 for UTF-8; no terminator is written.
        s.Write(Encoding.ASCII.GetBytes(id), 0, 4);
        s.Write(SyncSafe(data.Length + 1), 0, 4);
        s.Write(new byte[] { 0, 0, 3 }, 0, 3);
        s.Write(data, 0, data.Length);
    }

    private static byte[] SyncSafe(int n)
    {
        // Seven bits per byte with the top bit clear, high part first; 200 becomes 0, 0, 1, 72.
        return new byte[] { (byte)(n >> 21 & 0x7F), (byte)(n >> 14 & 0x7F), (byte)(n >> 7 & 0x7F), (byte)(n & 0x7F) };
    }
}
