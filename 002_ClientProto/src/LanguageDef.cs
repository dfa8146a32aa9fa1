/// <summary>
/// 语言表的一行：与启动文字表（InitialLanguageDef）同样的列，从字节数组读出。
/// </summary>
public class LanguageDef : InitialLanguageDef
{
    /// <summary>
    /// Fields are read back to back in InitialLanguageDef's order: a 32-byte key, then each
    /// language's text in 512 bytes.
    /// </summary>
    public void Read(byte[] bytes, ref int readIndex)
    {
        // Each read moves readIndex past its field, so the caller's index ends where the next row
        // starts; with one key and 17 texts, a row spans 32 + 17 × 512 = 8736 bytes.
        LocId = ByteUtil.ReadUTFByte(bytes, 32, ref readIndex);

        // These reads must keep the columns' order in the bytes; swapping two lines would store
        // one language's text in another language's field.
        ChineseText = ByteUtil.ReadUTFByte(bytes, 512, ref readIndex);
        EnglishText = ByteUtil.ReadUTFByte(bytes, 512, ref readIndex);

        RussiaText = ByteUtil.ReadUTFByte(bytes, 512, ref readIndex);
        ThailandText = ByteUtil.ReadUTFByte(bytes, 512, ref readIndex);
        VietnamText = ByteUtil.ReadUTFByte(bytes, 512, ref readIndex);
        KoreaText = ByteUtil.ReadUTFByte(bytes, 512, ref readIndex);

        JapanText = ByteUtil.ReadUTFByte(bytes, 512, ref readIndex);
        TurkishText = ByteUtil.ReadUTFByte(bytes, 512, ref readIndex);
        MalaysiaText = ByteUtil.ReadUTFByte(bytes, 512, ref readIndex);
        IndonesiaText = ByteUtil.ReadUTFByte(bytes, 512, ref readIndex);

        // A new language needs its 512-byte read at its column's place, or every field after it is
        // read from the wrong offset.
        PhilippinesText = ByteUtil.ReadUTFByte(bytes, 512, ref readIndex);
        HongKongText = ByteUtil.ReadUTFByte(bytes, 512, ref readIndex);
        GermanyText = ByteUtil.ReadUTFByte(bytes, 512, ref readIndex);
        FranceText = ByteUtil.ReadUTFByte(bytes, 512, ref readIndex);

        PortugalText = ByteUtil.ReadUTFByte(bytes, 512, ref readIndex);
        SpainText = ByteUtil.ReadUTFByte(bytes, 512, ref readIndex);
        ItalianText = ByteUtil.ReadUTFByte(bytes, 512, ref readIndex);
    }
}
