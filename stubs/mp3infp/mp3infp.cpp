// mp3infp.dll（Windows専用のネイティブライブラリ）の代役。
// Util.TaginfGet が [DllImport] で呼ぶ mp3infp_Load と mp3infp_GetValue だけを出す。
// タグと再生時間の読込は TagLib にまかせる。Mono は mp3infp.dll を libmp3infp.so として探す。
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <map>
#include <string>
#include <taglib/mpegfile.h>
#include <taglib/id3v2tag.h>

static std::map<std::string, std::string> values;

// ID3v2フレームの文字列（無ければ空）
static std::string frameText(TagLib::ID3v2::Tag *tag, const char *id)
{
    const TagLib::ID3v2::FrameList &frames = tag->frameList(id);
    return frames.isEmpty() ? "" : frames.front()->toString().to8Bit(true);
}

// ファイルを読んで値を覚える。読めなければ0以外を返す
extern "C" unsigned int mp3infp_Load(void *hWnd, const char *szFileName)
{
    values.clear();
    TagLib::MPEG::File file(szFileName);
    if (!file.isValid())
        return 1;

    TagLib::ID3v2::Tag *tag = file.ID3v2Tag();
    if (tag != NULL)
    {
        values["INAM_v2"] = tag->title().to8Bit(true);
        values["IART_v2"] = tag->artist().to8Bit(true);
        values["IPRD_v2"] = tag->album().to8Bit(true);
        values["ICMT_v2"] = tag->comment().to8Bit(true);
        values["ICRD_v2"] = frameText(tag, "TDRC");
        values["IGNR_v2"] = tag->genre().to8Bit(true);
        values["TRACK_v2"] = frameText(tag, "TRCK");
    }

    // 再生時間 mm:ss (N sec)、1時間からは h:mm:ss (N sec)
    int sec = file.audioProperties() ? file.audioProperties()->lengthInSeconds() : 0;
    char time[64];
    if (sec >= 3600)
        snprintf(time, sizeof(time), "%d:%02d:%02d (%d sec)", sec / 3600, sec / 60 % 60, sec % 60, sec);
    else
        snprintf(time, sizeof(time), "%02d:%02d (%d sec)", sec / 60, sec % 60, sec);
    values["TIME"] = time;
    return 0;
}

// 名前の値をUTF-8で返す。無い値は空文字。*bufはmallocした複写にする（Monoが解放する）
extern "C" int mp3infp_GetValue(const char *szValueName, char **buf)
{
    std::map<std::string, std::string>::const_iterator it = values.find(szValueName);
    free(*buf);
    *buf = strdup(it != values.end() ? it->second.c_str() : "");
    return it != values.end();
}
