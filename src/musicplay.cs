/*
 * Plays an MP3 from a URL on its own thread: the whole file is downloaded into memory, decoded to
 * floats, converted to 16-bit PCM, wrapped in a WAV header and played to the end.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Media;
using System.Threading;
using NLayer;

namespace 快点翻译
{
    public class musicplay
    {
        //下载mp3，用NLayer解码成16位PCM的WAV，再用SoundPlayer播放
        public static void PlayMusic(string url)
        {
            new Thread(() =>
            {
                // Any failure in downloading, decoding or playback ends the thread without
                // reaching the caller.
                try
                {
                    MpegFile mp3 = new MpegFile(new MemoryStream(new WebClient().DownloadData(url)));
                    MemoryStream pcm = new MemoryStream();
                    float[] samples = new float[4096];
                    int count;
                    while ((count = mp3.ReadSamples(samples, 0, samples.Length)) > 0)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            // Samples are clamped to [-1, 1], scaled and written low byte first;
                            // for example 0.5 becomes 16383, written as 0xFF then 0x3F.
                            short sample = (short)(Math.Max(-1f, Math.Min(1f, samples[i])) * short.MaxValue);
                            pcm.WriteByte((byte)sample);
                            pcm.WriteByte((byte)(sample >> 8));
                        }
                    }

                    MemoryStream wav = new MemoryStream();
                    BinaryWriter writer = new BinaryWriter(wav);
                    writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                    // The RIFF size counts everything after this field: the 36 header bytes still
                    // to come plus the PCM data.
                    writer.Write(36 + (int)pcm.Length);
                    writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                    writer.Write(16);
                    writer.Write((short)1);
                    writer.Write((short)mp3.Channels);
                    writer.Write(mp3.SampleRate);
                    // Byte rate and block align assume two bytes per sample; a 44100 Hz stereo
                    // file gives 176400 bytes per second and blocks of 4.
                    writer.Write(mp3.SampleRate * mp3.Channels * 2);
                    writer.Write((short)(mp3.Channels * 2));
                    writer.Write((short)16);
                    writer.Write(Encoding.ASCII.GetBytes("data"));
                    writer.Write((int)pcm.Length);
                    pcm.WriteTo(wav);
                    wav.Position = 0;

                    new SoundPlayer(wav).PlaySync();
                }
                catch (Exception) { }
            }).Start();
        }
    }
}
