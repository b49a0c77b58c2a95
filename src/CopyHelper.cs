/*
 * Adds a DeepCopy extension that copies any object by binary-serializing it into a memory stream
 * and reading it back.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

public static class CopyHelper
{
    /// <summary>
    /// 直列化を使用したディープコピー
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="src">コピー元オブジェクト</param>
    /// <returns>コピー先オブジェクト</returns>
    public static T DeepCopy<T>(this T src)
    {
        using (MemoryStream ms = new MemoryStream())
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(ms, src);
            // Rewinds the stream so Deserialize reads the bytes just written from their start.
            ms.Position = 0;

            return (T) formatter.Deserialize(ms);
        }
    }
}
